/*
 * Holds one module's configuration and converts it to and from the byte records exchanged with the
 * module. Update parses a 16-byte header at the offsets in ModuleByte, and ToBytes rebuilds it.
 * Per-output data is not stored here but in the shared datas.UitgangVars list. This module owns a
 * block of that list beginning at StartIndex, and OutputCount sets how many entries each
 * conversion touches. The Update methods check the record count first and return false without
 * writing anything when it does not match.
 */
using MaxTool.Classes;
using MaxTool.Data.Structs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MaxTool
{
    public partial class configVar
	{
		#region Enums

		/// <summary>
		/// Byte offsets inside the 16-byte module header record; offsets 0x05 to 0x0d are not
		/// mapped and are sent as 0xff.
		/// </summary>
		public enum ModuleByte
        {
			Address = 0x00,
            TimeSecondFunction = 0x01,
			Multi = 0x02,
			Regime = 0x03,
			CapInd = 0x04,
            Type = 0x0e,
			Version = 0x0f
        }

		/// <summary>
		/// Module type codes as stored in Type, usable as case labels.
		/// </summary>
		public static class BoardTypeValues
		{
			public const byte Input = 1;
			public const byte Dalidim = 4;
			public const byte Relais = 8;
			public const byte Dimmer = 16;
			public const byte DimmerMultiCh = 24;
		}

		#endregion

		#region Logic

		public byte Adres { get; set; }

		public byte Type { get; set; }
		public byte TimeSecondFunction { get; set; }
		public ByteFlags Multi { get; set; }
		public ByteFlags Regime { get; set; }
		public ByteFlags CapInd { get; set; }
		public byte Version { get; set; }

		public bool Master
        {
			get { return Multi.Flags[0]; }
			set { Multi.Flags[0] = value; }
        }
		public bool Evolution
        {
			get { return Multi.Flags[1]; }
			set { Multi.Flags[1] = value; }
        }

		/// <summary>
		/// Number of output records exchanged for this module: 4 for a dimmer, 8 for a
		/// multi-channel dimmer, 12 for every other type.
		/// </summary>
		public int OutputCount
        {
			get
            {
				switch(Type)
                {
					case configVar.BoardTypeValues.Relais:
						return 12;
					case configVar.BoardTypeValues.Dimmer:
						return 4;
					case configVar.BoardTypeValues.DimmerMultiCh:
						return 8;
					case configVar.BoardTypeValues.Input:
						return 12;
					case configVar.BoardTypeValues.Dalidim:
						return 12;
					default:
						return 12;
                }
            }
		}

		public int StartIndex
        {
			get
            {
				// First index of this module's block in datas.UitgangVars; the block is 12 wide
				// whatever the type, so address 3 starts at 24.
				return 12 * (Adres - 1);
            }
        }

        public List<dallasButtonVar> Buttons { get; set; }

		#endregion

		#region Init

		public configVar()
		{
            // Every constructor starts from the default button set, and the byte constructor then
            // overwrites only the header fields.
            Buttons = loadDallasButtonVarsDefault.LoadModule();
			Multi = new ByteFlags(true);
			Master = false;
			Evolution = true;
			Regime = new ByteFlags(true);
			CapInd = new ByteFlags(true);
		}

		public configVar(byte address, byte type, byte version)
		{
			Buttons = loadDallasButtonVarsDefault.LoadModule();
			Adres = address;
			Type = type;
			Version = version;
			TimeSecondFunction = 2;
			Multi = new ByteFlags(true);
			Master = false;
			Evolution = true;
			Regime = new ByteFlags(true);
			CapInd = new ByteFlags(true);
		}

		public configVar(byte[] input) : this() // Require parameterless constructor
		{
			Update(input);
		}

		public void Update(byte[] input)
        {
			//Evt. checksum, maar dit doen we al voor alle bytes met ChecksumValid.
			if (input[(int)ModuleByte.Address] > 0 && input[(int)ModuleByte.Address] <= datas.MaxNumberOfModules)
			{
				Adres = input[(int)ModuleByte.Address];
				Type = input[(int)ModuleByte.Type];
				Version = input[(int)ModuleByte.Version];
				// The device stores this value one higher than the model, so a byte of 3 becomes
				// 2; ToBytes adds the 1 back.
				TimeSecondFunction = (byte)(input[(int)ModuleByte.TimeSecondFunction] - 1);
				Multi = new ByteFlags(input[(int)ModuleByte.Multi]);
				Regime = new ByteFlags(input[(int)ModuleByte.Regime]);
				CapInd = new ByteFlags(input[(int)ModuleByte.CapInd]);
				// These flags are forced after Multi is rebuilt from the raw byte, so the received
				// bits 0 and 1 are discarded.
				Master = false;
				Evolution = true;

                if (Type == configVar.BoardTypeValues.Input)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // Input modules get their 12 shared entries renamed to the translated
                        // input label, numbered 1 to 12 and tagged with the module address.
                        datas.UitgangVars[StartIndex + i].Name = $"{Translator.Translate("txtInput")} {i + 1} ({Adres})";
                    }
                }

                if (Type == configVar.BoardTypeValues.Dalidim)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // Dalidim outputs get sync values 0, 2, ... 22, which are the DaliOptions
                        // keys for addresses 0 to 11.
                        datas.UitgangVars[StartIndex + i].SyncOutput = i * 2;
                    }
                }
            }
        }

		#endregion

		#region ToBytes

		public byte[] ToBytes()
        {
			// Bytes not set below keep 0xff.
			var res = Enumerable.Repeat<byte>(0xff, 16).ToArray();

			res[(int)ModuleByte.Address] = Adres;
			res[(int)ModuleByte.TimeSecondFunction] = (byte)(TimeSecondFunction + 1);
			res[(int)ModuleByte.Multi] = Multi.ToByte();
			res[(int)ModuleByte.Regime] = Regime.ToByte();
			res[(int)ModuleByte.CapInd] = CapInd.ToByte();

			res[(int)ModuleByte.Type] = Type;
			res[(int)ModuleByte.Version] = Version;

			return res;
		}

		public List<byte[]> OutputNamesToBytes()
        {
			var res = new List<byte[]>();
			for(int i = 0; i < OutputCount; i++)
            {
				var current = datas.UitgangVars[StartIndex + i];
				var next = current.NameToBytes();
				res.Add(next);
			}
			return res;
        }

		public bool UpdateOutputNames(List<byte[]> nameOutputs)
        {
			// The record count must equal OutputCount exactly; a dimmer therefore needs exactly 4
			// records.
			if (OutputCount == nameOutputs.Count)
			{
				for(int i = 0; i < nameOutputs.Count; i++)
                {
					var current = datas.UitgangVars[StartIndex + i];
					current.UpdateName(nameOutputs[i]);
				}
				return true;
			}
			else
			{
				//Error.
				return false;
			}
		}

		public List<byte[]> OutputsToBytes()
		{
			var res = new List<byte[]>();

			for (int i = 0; i < OutputCount; i++)
			{
				var current = datas.UitgangVars[StartIndex + i];
				var next = current.ToBytes();
				res.Add(next);
			}

			return res;
		}

		public bool UpdateOutputConfig(List<byte[]> configOutputs)
        {
			if (OutputCount == configOutputs.Count)
			{
                for (int i = 0; i < configOutputs.Count; i++)
                {
                    var current = datas.UitgangVars[StartIndex + i];
                    // Decoding follows the module type. For an unknown type no entry is changed,
                    // yet the method still returns true.
                    switch (Type)
                    {
                        case configVar.BoardTypeValues.Relais:
                        {
                            current.UpdateConfig(configOutputs[i]);
                            break;
                        }
							// if module is dimmer, or a units type dimmer
						case configVar.BoardTypeValues.Dimmer:
						case configVar.BoardTypeValues.DimmerMultiCh:
						case configVar.BoardTypeValues.Dalidim:
						{
                            current.UpdateConfigDimmer(configOutputs[i]);
                            break;
                        }
                        case configVar.BoardTypeValues.Input:
                        {
                            current.UpdateConfigInput(configOutputs[i]);
                            break;
                        }
                    }
                }
				return true;
			}
			else
            {
				//Error.
				return false;
			}
		}

		public List<byte[]> InputActionsToBytes()
        {
			var res = new List<byte[]>();

			for(int i = 0; i < OutputCount; i++)
            {
				var current = datas.UitgangVars[StartIndex + i];
				var next = current.InputActionsToBytes();
				// Records are flattened output by output, so each output's action records stay
				// contiguous.
				res.AddRange(next);
			}

			return res;
		}

		public bool UpdateInputActions(List<byte[]> inputActions)
        {
			// Expects one record per input action of every output, which is OutputCount times
			// MaxNumberOfInputActions records.
			if (OutputCount * datas.MaxNumberOfInputActions == inputActions.Count)
			{
				for (int i = 0; i < inputActions.Count; i++)
				{
					// The flat index is split into an output and an action slot; for example,
					// record 23 goes to output 2, slot 3.
					var outputIndex = Convert.ToInt16(i / 10);
					var actionIndex = Convert.ToInt16(i % 10);
					var current = datas.UitgangVars[StartIndex + outputIndex];
					current.UpdateInputAction(actionIndex, inputActions[i]);
				}
				return true;
			}
			else
			{
				//Error.
				return false;
			}
		}

		public List<byte[]> ButtonsToBytes()
        {
			var res = new List<byte[]>();

			for(int i = 0; i < Buttons.Count; i++)
            {
				var current = Buttons[i];
				// Empty buttons are left out, so the list holds only the buttons in use, followed
				// by the terminator.
				if(!current.IsEmpty())
                {
					var next = current.ToBytes();
					res.Add(next);
				}
			}

			// A 32-byte all-0xff record closes the list.
			var end = Enumerable.Repeat<byte>(0xff, 32).ToArray();
			res.Add(end);

			return res;
		}
		
		public List<byte[]> ButtonNamesToBytes()
		{
			var res = new List<byte[]>();

			for (int i = 0; i < Buttons.Count; i++)
			{
				var current = Buttons[i];
				if (!current.IsEmpty())
				{
					var next = current.NameToBytes();
					res.Add(next);
				}
			}

			var end = Enumerable.Repeat<byte>(0xff, 32).ToArray();
			res.Add(end);

			return res;
		}

        public override string ToString()
        {
			return $"{Translator.Translate("txtModule")} {Adres}";
        }

        #endregion
    }
}
