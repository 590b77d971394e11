/*
 * Represents one channel of a module and converts its settings to and from fixed-size byte
 * records. The record layout depends on Type: relay records hold two simple actions, a pulse byte
 * and lock bytes, dimmer records hold timing and levels, and input records hold the input type.
 * Each of these records is 16 bytes, filled with 0xff wherever no value is written. Names travel
 * in separate 32-byte records made of 30 bytes of text, then the icon and the group. Parent,
 * OutputID and Address are not stored but derived from the object's position in the shared
 * datas.UitgangVars list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MaxTool.Classes;
using MaxTool.Data;
using MaxTool.Data.Action;
using MaxTool.Data.Structs;

namespace MaxTool
{
	public class outputVar
	{
		#region Enums

		public enum IconValues
		{
			Light = 0,
			Plug = 1,
			Fan = 2,
			Up = 3,
			Down = 4
		}

		public enum InputActionByte
		{
			Value = 0,
			Action = 1
		}

		public enum InputTypes
		{
			Analog = 0,
			Digital = 1,
			PulseFrequency = 2
		}

		public enum OutputDimByte
		{
			T1 = 0,
			StartTime_High = 1,
			StartTime_Low = 2,
			T3 = 3,
			StopTime_High = 4,
			StopTime_Low = 5,
			StopJump = 6,
			StartLevel = 7,
			MinimumLevel = 8,
			Runspeed = 9,
			MaximumLevel = 10,
			SyncOutput = 11
        }

		public enum OutputInputByte
		{
			Enabled = 0,
			InputType = 1
		}

		public enum OutputRelaisByte
		{
			OnAction = 0,
			OffAction = 5,
			Pulse = 10,
			Lock1 = 11,
			Lock2 = 12
		}

		#endregion

        #region Logic

        public static Dictionary<byte, string> IconOptions
        {
            get
            {
                var res = new Dictionary<byte, string>();
				res[(byte)IconValues.Light] = Translator.Translate("txtLight");
				res[(byte)IconValues.Plug] = Translator.Translate("txtPlug");
				res[(byte)IconValues.Fan] = Translator.Translate("txtFan");
				res[(byte)IconValues.Up] = Translator.Translate("txtUp");
				res[(byte)IconValues.Down] = Translator.Translate("txtDown");
				return res;
            }
        }

		public static Dictionary<byte, string> TypeOptions
		{
			get
			{
				var res = new Dictionary<byte, string>();
				res[(byte)InputTypes.Analog] = Translator.Translate("txtInputAnalog");
				res[(byte)InputTypes.Digital] = Translator.Translate("txtInputDigital");
				res[(byte)InputTypes.PulseFrequency] = Translator.Translate("txtInputPulseFrequency");
				return res;
			}
		}

		public Dictionary<int, string> DaliOptions
		{
			get
			{
				var res = new Dictionary<int, string>();
				for(int i = 0; i < 64; i++)
				{
					// Keys step by two: address i maps to key 2i (0 to 126), group i to 128 + 2i,
					// and 254 selects all.
					res[i * 2] = $"{Translator.Translate("txtAddress")} {i}";
				}
				for(int i = 0; i < 16; i++)
				{
					res[128 + i * 2] = $"{Translator.Translate("txtGroup")} {i}";
				}
				res[254] = Translator.Translate("txtAll");
				return res;
			}
		}

        public string Name { get; set; }
		public string DisplayName
		{
			get
            {
				// Shows the output number 1-based, so OutputID 0 on address 3 reads "(3.1)".
				return $"{Name} ({Address}.{OutputID + 1})";
            }
		}
        public int Locks { get; set; }
        public int Locks2 { get; set; }

        public int Icon { get; set; }
        public byte Group { get; set; }
        public string GlobalName { get; set; }
        public bool Visible { get; set; }

        public int Type { get; set; }
        public int Sort { get; set; }
        public int ID { get; set; }
        public int LinkedID { get; set; }
        public int CustomGroupID { get; set; }
        public int GlobalSort { get; set; }

        public configVar Parent
        {
			get
			{
				// Integer division of the list position by MaxNumberOfOutputs selects the owning
				// entry in datas.ConfigVars.
				var res = datas.UitgangVars.IndexOf(this) / datas.MaxNumberOfOutputs;
				if (res != -1)
				{
					return datas.ConfigVars[res];
				}
				else
				{
					return null;
				}
			}
		}
		public byte OutputID
		{
			get
			{
				// The remainder of the list position gives the channel number within its module.
				return (byte)(datas.UitgangVars.IndexOf(this) % datas.MaxNumberOfOutputs);
			}
		}
		public byte Address
		{
			get { return Parent.Adres; }
		}

		//Relais
		public ActionSimple OnAction { get; set; }
		public ActionSimple OffAction { get; set; }
		public byte Pulse { get; set; }

		//Dimmer
		public int Runspeed { get; set; }
		public int MinimumLevel { get; set; }
		public int MaximumLevel { get; set; }

		public int StartLevel { get; set; }
		public int StartTime { get; set; }

		public int StopJump { get; set; }
		public int StopTime { get; set; }

		public int SyncOutput { get; set; }

        //Input
        public int[] InputValues { get; set; }
        public ActionExtended[] InputActions { get; set; }
		public byte InputType { get; set; }

        #endregion


        #region Init

        public outputVar()
        {
			Group = 255;
            Locks = 0;
            Locks2 = 0;
            Icon = 0;
			GlobalName = "";
            Visible = true;
			// -1 matches no board type, so ToBytes returns an all-0xff record until Type is set.
			Type = -1;
            Sort = 0;
            LinkedID = 0;
            CustomGroupID = 0;
            GlobalSort = 0;

            OnAction = null;
			OffAction = null;
			Pulse = 255;

			Runspeed = 1;
			MinimumLevel = 0;
			MaximumLevel = 100;
			
			StartLevel = 0;
			StartTime = 1;

			StopJump = 20;
			StopTime = 1;

			SyncOutput = 255;

			// Both arrays are sized MaxNumberOfInputActions; slots left null are sent as all-0xff
			// records.
			InputValues = new int[datas.MaxNumberOfInputActions];
			InputActions = new ActionExtended[datas.MaxNumberOfInputActions];

			InputType = 1;
		}

		public outputVar(int address, int output) : this()
		{
			Name = datas.GetDefaultOutputName(address, output);
			// Each output gets a block of 16 IDs; address 2, output 3 gives (12 + 3) * 16 = 240.
			ID = ((address - 1) * 12 + output) * 16;
		}

		#endregion

		#region ToBytes

		public byte[] ToBytes()
        {
			switch (Type)
			{
				case configVar.BoardTypeValues.Relais:
					return ToBytesRelais();
				case configVar.BoardTypeValues.Dimmer:
				case configVar.BoardTypeValues.DimmerMultiCh:
				case configVar.BoardTypeValues.Dalidim:
					return ToBytesDimmer();
				case configVar.BoardTypeValues.Input:
					return ToBytesInput();
			}

			return Enumerable.Repeat<byte>(0xff, 16).ToArray();
		}

		private byte[] ToBytesRelais()
		{
			var res = Enumerable.Repeat<byte>(0xff, 16).ToArray();

			if(OnAction != null)
			{
				// The on action occupies bytes 0 to 4 and the off action begins at 5; a missing
				// action leaves its bytes at 0xff.
				Array.Copy(OnAction.ToBytes(), 0, res, 0, ActionSimple.ActionSimpleLength);
			}
			if (OffAction != null)
			{
				Array.Copy(OffAction.ToBytes(), 0, res, 5, ActionSimple.ActionSimpleLength);
			}

			res[(int)OutputRelaisByte.Pulse] = Pulse;
			// Locks is kept one higher than the wire value, with 0 meaning no lock. A lock of 3 is
			// sent as 2, and no lock leaves 0xff.
			if (Locks != 0)
			{
				res[(int)OutputRelaisByte.Lock1] = (byte)(Locks - 1);
			}
			if (Locks2 != 0)
			{
				res[(int)OutputRelaisByte.Lock2] = (byte)(Locks2 - 1);
			}

			return res;
		}

		private byte[] ToBytesDimmer()
        {
			var res = Enumerable.Repeat<byte>(0xff, 16).ToArray();

			// T1 and T3 are always sent as zero and never read back.
			res[(int)OutputDimByte.T1] = 0;
			// Times are split big-endian into two bytes, so 300 is sent as 1 and 44.
			res[(int)OutputDimByte.StartTime_High] = (byte)(StartTime >> 8);
			res[(int)OutputDimByte.StartTime_Low] = (byte)StartTime;
			res[(int)OutputDimByte.T3] = 0;
			res[(int)OutputDimByte.StopTime_High] = (byte)(StopTime >> 8);
			res[(int)OutputDimByte.StopTime_Low] = (byte)StopTime;
			res[(int)OutputDimByte.StopJump] = (byte)StopJump;
			res[(int)OutputDimByte.StartLevel] = (byte)StartLevel;
			res[(int)OutputDimByte.MinimumLevel] = (byte)MinimumLevel;
			res[(int)OutputDimByte.Runspeed] = (byte)Runspeed;
			res[(int)OutputDimByte.MaximumLevel] = (byte)MaximumLevel;
			res[(int)OutputDimByte.SyncOutput] = (byte)SyncOutput;

			return res;
		}

		private byte[] ToBytesInput()
		{
			var res = Enumerable.Repeat<byte>(0xff, 16).ToArray();

			// Only the input type is written; the Enabled byte stays 0xff.
			res[(int)OutputInputByte.InputType] = InputType;

			return res;
		}

		public List<byte[]> InputActionsToBytes()
        {
			var res = new List<byte[]>();

			for(int i = 0; i < InputActions.Length; i++)
            {
				var current = Enumerable.Repeat<byte>(0xff, 16).ToArray();

				if(InputActions[i] != null)
                {
					// The value is cut to one byte, and the extended action follows from offset 1.
					current[(int)InputActionByte.Value] = (byte)InputValues[i];
					Array.Copy(InputActions[i].ToBytes(), 0, current, 1, ActionExtended.ActionExtendedLength);
                }
			
				res.Add(current);
			}

			return res;
        }

        public byte[] NameToBytes()
        {
			// The text area is padded with spaces, and UTF-8 names longer than 30 bytes are cut at
			// 30 bytes.
			var res = Enumerable.Repeat<byte>(0x20, 32).ToArray();

            var nameBytes = Encoding.UTF8.GetBytes(Name);
            Array.Copy(nameBytes, res, Math.Min(30, nameBytes.Length));

			res[30] = (byte)Icon;
			res[31] = Group;

			return res;
        }

        #endregion

        #region FromBytes

		public void UpdateName(byte[] input)
        {
			// An icon byte outside the known icon options falls back to 0, Light.
			if (input[30] >= 0 && input[30] < IconOptions.Count)
			{
				Icon = input[30];
			}
			else
			{
				Icon = 0;
			}
			// A group byte at or above MaxNumberOfGroups is stored as 255.
			if (input[31] >= 0 && input[31] < datas.MaxNumberOfGroups)
			{
				Group = input[31];
			}
			else
			{
				Group = 255;
			}

			//Niet updaten als de data ongeldig is.
			if (input[0] != 0xff)
            {
				// Trim removes the space padding that NameToBytes adds.
				Name = Encoding.UTF8.GetString(input.Take(30).ToArray()).Trim();
			}
        }

		public void UpdateConfig(byte[] input)
		{
			OnAction = new ActionSimple(input.Skip((int)OutputRelaisByte.OnAction).Take(ActionSimple.ActionSimpleLength).ToArray());
			OffAction = new ActionSimple(input.Skip((int)OutputRelaisByte.OffAction).Take(ActionSimple.ActionSimpleLength).ToArray());

			Pulse = input[(int)OutputRelaisByte.Pulse];

			// A 0xff lock byte leaves the current lock value unchanged instead of clearing it.
			if (input[(int)OutputRelaisByte.Lock1] != 0xff)
			{
				Locks = input[(int)OutputRelaisByte.Lock1] + 1;
			}
			if (input[(int)OutputRelaisByte.Lock2] != 0xff)
			{
				Locks2 = input[(int)OutputRelaisByte.Lock2] + 1;
			}
		}

		public void UpdateConfigDimmer(byte[] input)
		{
			// Reverses the big-endian split, so bytes 1 and 44 give 300.
			StartTime = input[(int)OutputDimByte.StartTime_High] * 256 + input[(int)OutputDimByte.StartTime_Low];
			StopTime = input[(int)OutputDimByte.StopTime_High] * 256 + input[(int)OutputDimByte.StopTime_Low];
			StopJump = input[(int)OutputDimByte.StopJump];
			StartLevel = input[(int)OutputDimByte.StartLevel];
			MinimumLevel = input[(int)OutputDimByte.MinimumLevel];
			Runspeed = input[(int)OutputDimByte.Runspeed];
			MaximumLevel = input[(int)OutputDimByte.MaximumLevel];

			// An unset maximum of 0xff is read as 100, the constructor default.
			if(MaximumLevel == 255)
			{
				MaximumLevel = 100;
			}

			SyncOutput = input[(int)OutputDimByte.SyncOutput];

			//Invalid SyncOutputs correct.
			if(Type != configVar.BoardTypeValues.Dalidim)
			{
				if(SyncOutput > 4)
				{
					SyncOutput = 0xff;
				}
			}
		}

		public void UpdateConfigInput(byte[] input)
        {
			InputType = input[(int)OutputInputByte.InputType];
		}

		public void UpdateInputAction(int index, byte[] input)
        {
			InputValues[index] = input[(int)InputActionByte.Value];
			// Byte 0 is the value, and the action is read from the bytes that follow it.
			InputActions[index] = new ActionExtended(input.Skip((int)InputActionByte.Action).Take(ActionExtended.ActionExtendedLength).ToArray());
		}

        #endregion
	}
}
