/*
 * Holds the five action bytes, all 255 after construction, then filled from a byte array or from
 * the names shown in the widgets. Update and ToBytes read and write the same five-byte order, so
 * an action can be read back from the bytes it wrote. The string methods pick the action list by
 * address: audio zones from 160, the regime address, and otherwise the plain output actions.
 * ExtraToString and CondToString return "" here and are virtual, so a subclass can add text to
 * ToString in parentheses or brackets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool.Data.Action
{
    /// <summary>
    /// One action: address, output, action and the on/off delays, serialised as ActionSimpleLength
    /// bytes in that order. Address 255 marks an empty action.
    /// </summary>
    public class ActionSimple
    {
        /// <summary>
        /// Equals the number of bytes read by Update and written by ToBytes.
        /// </summary>
        public static int ActionSimpleLength = 5;

        public enum aActions
        {
            Off = 0,
            On = 1,
            Tg = 2
        }

        public enum outActions
        {
            Off = 0,
            On = 1,
            Tg = 2
        }

        public byte Address { get; set; }
        public byte Output { get; set; }
        public byte Action { get; set; }
        public byte DelayOn { get; set; }
        public byte DelayOff { get; set; }

        public ActionSimple()
        {
            Reset();
        }

        /// <summary>
        /// The array must hold at least five bytes; only the first five are read.
        /// </summary>
        public ActionSimple(byte[] input) : this()
        {
            Update(input);
        }

        /// <summary>
        /// Looks the names up as the action widgets show them: group and output through OutputAll,
        /// the action through the audio, regime or output action lists. What does not resolve stays
        /// 255.
        /// </summary>
        public ActionSimple(string groupName, string outputName, string actionName) : this()
        {
            Address = (byte)OutputAll.GetAdres(groupName, outputName);
            // An unresolved group and output leaves every field at 255 from Reset, which marks an
            // empty action.
            if (Address == 255)
                return;
            Output = (byte)OutputAll.GetNr(groupName, outputName);
            // IsAudio and IsRegime test the Address just set, so the address decides which list
            // resolves actionName.
            if (IsAudio())
            {
                if (datas.AudioActionIDOptions.ContainsValue(actionName))
                    Action = datas.AudioActionStringToId(actionName);
            }
            else if (IsRegime())
            {
                // A regime action is the position of the first regime with that name in
                // TempRegimeVars.
                int index = datas.TempRegimeVars.FindIndex(r => r.Name == actionName);
                if (index != -1)
                    Action = (byte)index;
            }
            else if (datas.ActionIDOptions.ContainsValue(actionName))
            {
                Action = datas.ActionStringToId(actionName);
            }
        }

        /// <summary>
        /// 255 means unset for every field, but only Address is checked to treat the action as
        /// empty.
        /// </summary>
        public virtual void Reset()
        {
            Address = 255;
            Output = 255;
            Action = 255;
            DelayOn = 255;
            DelayOff = 255;
        }

        public virtual void Update(byte[] input)
        {
            Address = input[0];
            Output = input[1];
            Action = input[2];
            DelayOn = input[3];
            DelayOff = input[4];
        }

        public virtual string ExtraToString()
        {
            return "";
        }

        public virtual string CondToString()
        {
            return "";
        }

        public virtual byte[] ToBytes()
        {
            return new byte[] { Address, Output, Action, DelayOn, DelayOff };
        }

        public bool IsAudio()
        {
            // Audio addresses are 160 to 160 + audio.Zones - 1, so with four zones 160 to 163.
            return Address >= 160 && Address < (160 + audio.Zones);
        }

        public bool IsMood()
        {
            return Address == (byte)datas.ActionAddress.Sfeer;
        }

        public bool IsRegime()
        {
            return Address == (byte)datas.ActionAddress.Regime;
        }

        /// <summary>
        /// The module of a module address (1 to MaxNumberOfModules).
        /// </summary>
        public configVar GetModule()
        {
            // Address 1 gives ConfigVars[0].
            return datas.ConfigVars[Address - 1];
        }

        public string GroupToString()
        {
            return OutputAll.GetGroep(Address, Output);
        }

        public string OutputToString()
        {
            return OutputAll.GetNaam(Address, Output);
        }

        public string ActionToString()
        {
            if (IsAudio())
                return datas.AudioActionIdToString(Action);
            if (IsRegime())
                return Action < datas.TempRegimeVars.Count ? datas.TempRegimeVars[Action].Name : "";
            return datas.ActionIdToString(Action);
        }

        public string GroupOutputToString()
        {
            if (Address == 255)
                return "";
            return GroupToString() + " - " + OutputToString();
        }

        /// <summary>
        /// The action followed by the delays that are set (255 is none).
        /// </summary>
        public string ActionTimingToString()
        {
            if (Address == 255)
                return "";
            string res = ActionToString();
            // Both 0 and 255 mean no delay, so neither adds text.
            if (DelayOn != 255 && DelayOn != 0)
                res += ", " + Translator.Translate("txtDelayOn") + " " + DelayToString(DelayOn);
            if (DelayOff != 255 && DelayOff != 0)
                res += ", " + Translator.Translate("txtDelayOff") + " " + DelayToString(DelayOff);
            return res;
        }

        private static string DelayToString(byte delay)
        {
            // ByteToTime's result is read as unit then value: a unit of 1 is shown as minutes, any
            // other as seconds; {1, 5} gives "5" followed by the translated minutes word.
            int[] time = datas.ByteToTime(delay);
            return time[1] + " " + Translator.Translate(time[0] == 1 ? "txtMinutes" : "txtSeconds");
        }

        public override string ToString()
        {
            if (Address == 255)
                return Translator.Translate("txtNoAction");
            // Gives, for example, "Group - Output: On, <delay on> 10 <seconds>", then " (extra)"
            // and " [cond]" only when a subclass returns text for them.
            string res = GroupOutputToString() + ": " + ActionTimingToString();
            string extra = ExtraToString();
            if (extra != "")
                res += " (" + extra + ")";
            string cond = CondToString();
            if (cond != "")
                res += " [" + cond + "]";
            return res;
        }
    }
}
