/*
 * Extends the simple action record with a dimmer or volume level, a soft-dim byte, a condition
 * byte and an RGB triple, and maps it to and from an 11-byte array. Update lets the base class
 * read its leading bytes, then takes positions 5 to 7. ToBytes copies the base bytes and writes
 * the same three positions back, leaving every other byte at 255, and yields all 255s when Address
 * is 255. ExtraToString and CondToString turn the extra bytes into display text, looking up module
 * data, audio sources and named conditions in the shared datas tables.
 */
using System;
using System.Linq;
using MaxTool.Classes;

namespace MaxTool.Data.Action
{
    public class ActionExtended : ActionSimple
    {
        public static int ActionExtendedLength = 11;

        public byte DimmerValue { get; set; }
        /// <summary>
        /// 255 means none. On dimmers it scales the ramp times in RealSoftDim. On audio zones it
        /// picks a source (0–9), a preset of source 0 (10–19) or a preset of source 1 (20 and up).
        /// </summary>
        public byte SoftDim { get; set; }

        /// <summary>
        /// Ramp times in seconds, at SoftDim × 0.02 s per percent of level. Example: SoftDim 50,
        /// DimmerValue 100 and StartLevel 10 give 50 × 0.02 × 90 = 90 s up. With StopJump 20 and
        /// MinimumLevel 5 the span down is 100 − 20 − 5 = 75, giving 75 s. Negative spans are
        /// clamped to 0. Address must be 1 or more, since the lookups index from Address − 1.
        /// </summary>
        public string RealSoftDim
        {
            get
            {
                if (datas.ConfigVars[Address - 1].Type == 16 || datas.ConfigVars[Address - 1].Type == 24 || datas.ConfigVars[Address - 1].Type == 4)
                {
                    // Each module has 12 output entries, so Address 3, Output 2 reads entry 26.
                    var output = datas.UitgangVars[(Address - 1) * 12 + Output];
                    int dimmerValue = Math.Min((int)DimmerValue, 100);
                    decimal timeUp = Math.Max(0m, SoftDim * 0.02m * (dimmerValue - output.StartLevel));
                    decimal timeDown = Math.Max(0m, SoftDim * 0.02m * (dimmerValue - dimmerValue * output.StopJump / 100 - output.MinimumLevel));
                    return "0 -> 100% : " + timeUp + "s  |  100% -> 0 : " + timeDown + "s";
                }
                else
                    return "not a dimmer";
            }
        }

        public byte[] RGB { get; set; }
        public byte Cond { get; set; }

        public ActionExtended()
        {
            Reset();
        }

        public ActionExtended(byte[] input) : this()
        {
            Update(input);
        }

        public ActionExtended(byte address, byte output, byte action) : this()
        {
            Address = address;
            Output = output;
            Action = action;
        }

        public ActionExtended(ActionSimple action) : this(action.Address, action.Output, action.Action)
        {
            DelayOn = action.DelayOn;
            DelayOff = action.DelayOff;
        }

        public ActionExtended(string groupName, string outputName, string actionName) : base(groupName, outputName, actionName)
        {
            if (IsAudio())
            {
                DimmerValue = 0;
            }
        }

        public override void Reset()
        {
            base.Reset();
            DimmerValue = 100;
            SoftDim = 255;
            RGB = new byte[]{255, 255, 255};
            Cond = 255;
        }

        /// <summary>
        /// input needs at least 8 bytes. A stored level of 180 is read as 100, and a 255 byte also
        /// becomes 100 here.
        /// </summary>
        public override void Update(byte[] input)
        {
            base.Update(input);
            DimmerValue = Math.Min(input[5], (byte)100);
            SoftDim = input[6];
            Cond = input[7];
        }

        public override string ExtraToString()
        {
            var res = "";

            if (Address <= 82)
            {
                // DIMMER
                var module = GetModule();
                if (module.Type == 16 || module.Type == 24 || module.Type == 4)
                {
                    if (Action != 0 && DimmerValue != 255)
                        res += Translator.Translate("txtDimmerValue") + ": " + DimmerValue + "%";

                    if (SoftDim != 255)
                    {
                        if (res != "")
                        {
                            res += " (" + RealSoftDim + ")";
                        }
                        else
                            res += RealSoftDim;
                    }
                }
            }
            else
            {
                // Audio zones sit at 160 onward, one address per zone: with 4 zones, addresses 160
                // to 163.
                if(Address >= 160 && Address < (160 + audio.Zones))
                {
                    // audio
                    if (DimmerValue != 0 && DimmerValue != 255)
                        res += Translator.Translate("txtVolume") + ": " + DimmerValue + "%";

                    if(SoftDim != 255)
                    {
                        string name = "";
                        // An out-of-range source or preset throws before name is assigned, so name
                        // stays empty. SoftDim 23, for instance, reads preset 3 of source 1.
                        try
                        {
                            if(SoftDim<10)
                                name = datas.AudioSourceVars[SoftDim].Name;
                            else if (SoftDim >= 10 && SoftDim < 20)
                                name = datas.AudioSourceVars[0].Name + ": " + datas.AudioSourceVars[0].Presets[SoftDim - 10];
                            else if (SoftDim >= 20)
                                name = datas.AudioSourceVars[1].Name + ": " + datas.AudioSourceVars[1].Presets[SoftDim - 20];
                        }
                        catch { }
                        if (res != "")
                        {
                            res += " (" + name + ")";
                        }
                        else
                            res += name;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 0 and 255 mean no condition, and 1–100 is a light threshold in percent. Anything above
        /// 100 selects a named condition, so 103 reads ConditionVars[2]; an index past the list
        /// gives an empty string.
        /// </summary>
        public override string CondToString()
        {
            var res = "";
            if (Cond != 0 && Cond != 255)
            {
                if (Cond <= 100)
                {
                    res = Translator.Translate("txtLightCondition") + " < " + Cond + " %";
                }
                else
                {
                    var cond = Cond - 101;
                    if (cond >= 0 && cond < datas.ConditionVars.Count)
                        res = datas.ConditionVars[cond].Name;
                }
            }
            return res;
        }

        public override byte[] ToBytes()
        {
            // Prefilled with 255, so positions that aren't written, including 8 to 10, read as
            // unset.
            var res = Enumerable.Repeat<byte>((byte)255, ActionExtendedLength).ToArray();
            if(Address != 255)
            {
                var bytes = base.ToBytes();
                Array.Copy(bytes, res, ActionSimpleLength);
                res[(byte)ActionExtendedByte.StartValue] = DimmerValue;
                res[(byte)ActionExtendedByte.SoftDim] = SoftDim;
                res[(byte)ActionExtendedByte.Cond] = Cond;
            }
            return res;
        }

        /// <summary>
        /// Support for dimmers as action 10,20,..,90
        /// </summary>
        public void CheckAction()
        {
            // Any nonzero multiple of 10 is moved into DimmerValue and Action becomes 1. For
            // example, Action 30 gives DimmerValue 30 and Action 1.
            if(Action != 0 && Action % 10 == 0) //10% .. 90%
            {
                DimmerValue = Action;
                Action = 1;
            }
        }

        /// <summary>
        /// Byte positions in the array. Update and ToBytes use 5 to 7 directly; the earlier ones go
        /// through the base class.
        /// </summary>
        public enum ActionExtendedByte
        {
            Address = 0,
            Output = 1,
            Action = 2,
            DelayOn = 3,
            DelayOff = 4,
            StartValue = 5,
            SoftDim = 6,
            Cond = 7,
            Red = 8,
            Green = 9,
            Blue = 10
        }
    }
}
