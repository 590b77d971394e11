using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MaxTool.Data.Action;

namespace MaxTool
{
    /// <summary>
    /// One key button: its 16-hex-digit ID, a name and two actions. On the controller a button is a
    /// 32-byte record (8 ID bytes, then both actions of ActionExtendedLength bytes, the rest 255)
    /// and a 32-byte name. An ID of all F is an empty slot; BLANK_ID is a slot in use whose key is
    /// not scanned yet.
    /// </summary>
    public class dallasButtonVar
    {
        public const string EMPTY_ID = "FFFFFFFFFFFFFFFF";
        public const string BLANK_ID = "FF00000000000000";
        private const int ButtonLength = 32;
        private const int IDLength = 8;

        public string ID { get; set; }
        public string Name { get; set; }
        public ActionExtended FirstAction { get; set; }
        public ActionExtended SecondAction { get; set; }

        public dallasButtonVar()
        {
            ID = EMPTY_ID;
            Name = "-";
            FirstAction = new ActionExtended();
            SecondAction = new ActionExtended();
        }

        /// <summary>
        /// input holds the 32-byte record followed by the 32-byte name.
        /// </summary>
        public dallasButtonVar(byte[] input) : this()
        {
            ID = "";
            for (int i = 0; i < IDLength; i++)
            {
                ID += input[i].ToString("X2");
            }
            FirstAction = new ActionExtended(input.Skip(IDLength).Take(ActionExtended.ActionExtendedLength).ToArray());
            SecondAction = new ActionExtended(input.Skip(IDLength + ActionExtended.ActionExtendedLength).Take(ActionExtended.ActionExtendedLength).ToArray());
            Name = System.Text.Encoding.UTF8.GetString(input, ButtonLength, ButtonLength).Trim();
        }

        public bool IsEmpty()
        {
            return ID == EMPTY_ID;
        }

        public bool IsBlank()
        {
            return ID == BLANK_ID;
        }

        public byte[] ToBytes()
        {
            byte[] res = Enumerable.Repeat<byte>(255, ButtonLength).ToArray();
            for (int i = 0; i < IDLength; i++)
            {
                res[i] = Convert.ToByte(ID.Substring(i * 2, 2), 16);
            }
            Array.Copy(FirstAction.ToBytes(), 0, res, IDLength, ActionExtended.ActionExtendedLength);
            Array.Copy(SecondAction.ToBytes(), 0, res, IDLength + ActionExtended.ActionExtendedLength, ActionExtended.ActionExtendedLength);
            return res;
        }

        public byte[] NameToBytes()
        {
            return datas.NameToBytes(Name);
        }

        /// <summary>
        /// Empties every slot from index start on.
        /// </summary>
        public static void ClearItems(List<dallasButtonVar> buttons, int start)
        {
            for (int i = start; i < buttons.Count; i++)
            {
                buttons[i] = new dallasButtonVar();
            }
        }
    }
}
