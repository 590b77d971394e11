/*
 * Holds one program line of 32 bytes: a start (_S) and end (_P) part, each with address, output,
 * action, time and condition fields, plus date, weekday and mode bytes. The byte constructor and
 * ToBytes convert the first 23 bytes to and from this form, passing time and date bytes through
 * Converteer on read and datas.ConversieVars on write. The ToString methods turn the fields into
 * display text, using 25 as an unset hour, 255 as an unset address or condition and translated
 * texts for weekdays and control modes.
 */
using System;
using System.Linq;
using MaxTool.Classes;
using MaxTool.Data.Action;

namespace MaxTool
{
    public class progVar
    {
        byte intNr;
        byte intAdres_S;
        byte intUitgang_S;
        byte intActie_S;
        byte intH_S;
        byte intM_S;
        byte intLm_S;
        byte intLp_S;
        byte intTot;
        byte intDay;
        byte intMo;
        byte intYear;
        byte intAdres_P;
        byte intUitgang_P;
        byte intActie_P;
        byte intH_P;
        byte intM_P;
        byte intLm_P;
        byte intLp_P;
        byte intDW;
        byte intOn;
        byte intCond_S;
        byte intCond_P;
        byte int24;
        byte int25;
        byte int26;
        byte int27;
        byte int28;
        byte int29;
        byte int30;
        byte int31;
        byte int32;

        public byte Nr { get { return intNr; } set { intNr = value; } }
        public byte Adres_S { get { return intAdres_S; } set { intAdres_S = value; } }
        public byte Uitgang_S { get { return intUitgang_S; } set { intUitgang_S = value; } }
        public byte Actie_S { get { return intActie_S; } set { intActie_S = value; } }
        public byte H_S { get { return intH_S; } set { intH_S = value; } }
        public byte M_S { get { return intM_S; } set { intM_S = value; } }
        public byte Lm_S { get { return intLm_S; } set { intLm_S = value; } }
        public byte Lp_S { get { return intLp_S; } set { intLp_S = value; } }
        public byte Tot { get { return intTot; } set { intTot = value; } }
        public byte Day { get { return intDay; } set { intDay = value; } }
        public byte Mo { get { return intMo; } set { intMo = value; } }
        public byte Year { get { return intYear; } set { intYear = value; } }
        public byte Adres_P { get { return intAdres_P; } set { intAdres_P = value; } }
        public byte Uitgang_P { get { return intUitgang_P; } set { intUitgang_P = value; } }
        public byte Actie_P { get { return intActie_P; } set { intActie_P = value; } }
        public byte H_P { get { return intH_P; } set { intH_P = value; } }
        public byte M_P { get { return intM_P; } set { intM_P = value; } }
        public byte Lm_P { get { return intLm_P; } set { intLm_P = value; } }
        public byte Lp_P { get { return intLp_P; } set { intLp_P = value; } }
        public byte DW { get { return intDW; } set { intDW = value; } }
        public byte On { get { return intOn; } set { intOn = value; } }
        public byte Cond_S { get { return intCond_S; } set { intCond_S = value; } }
        public byte Cond_P { get { return intCond_P; } set { intCond_P = value; } }
        public byte _24 { get { return int24; } set { int24 = value; } }
        public byte _25 { get { return int25; } set { int25 = value; } }
        public byte _26 { get { return int26; } set { int26 = value; } }
        public byte _27 { get { return int27; } set { int27 = value; } }
        public byte _28 { get { return int28; } set { int28 = value; } }
        public byte _29 { get { return int29; } set { int29 = value; } }
        public byte _30 { get { return int30; } set { int30 = value; } }
        public byte _31 { get { return int31; } set { int31 = value; } }
        public byte _32 { get { return int32; } set { int32 = value; } }

        public progVar() { }

        /// <summary>
        /// Reads indices 0 to 22 only, so input needs at least 23 bytes, and the _24 to _32
        /// properties stay zero. Hour, minute, day, month and year bytes go through
        /// Globals.glForm1.Converteer, while the rest are copied as they are.
        /// </summary>
        public progVar(byte[] input)
        {
            Nr = input[0];
            Adres_S = input[1];
            Uitgang_S = input[2];
            Actie_S = input[3];
            H_S = Globals.glForm1.Converteer(input[4]);
            M_S = Globals.glForm1.Converteer(input[5]);
            Lm_S = input[6];
            Lp_S = input[7];
            Tot = input[8];
            Day = Globals.glForm1.Converteer(input[9]);
            Mo = Globals.glForm1.Converteer(input[10]);
            Year = Globals.glForm1.Converteer(input[11]);
            Adres_P = input[12];
            Uitgang_P = input[13];
            Actie_P = input[14];
            H_P = Globals.glForm1.Converteer(input[15]);
            M_P = Globals.glForm1.Converteer(input[16]);
            Lm_P = input[17];
            Lp_P = input[18];
            DW = input[19];
            On = input[20];
            Cond_S = input[21];
            Cond_P = input[22];
        }

        /// <summary>
        /// Returns a new 32-byte array with the first 23 bytes taken from the properties; bytes 23
        /// to 31 keep the 255 fill and do not come from _24 to _32.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] bytes = Enumerable.Repeat<byte>(255, 32).ToArray();

            bytes[0] = Nr;
            bytes[1] = Adres_S;
            bytes[2] = Uitgang_S;
            bytes[3] = Actie_S;
            // Each time and date value is used as an index into datas.ConversieVars and replaced
            // by that entry's To, so the list must hold an entry at every such value, for example
            // at index 25 when H_S is 25.
            bytes[4] = (byte)datas.ConversieVars[H_S].To;
            bytes[5] = (byte)datas.ConversieVars[M_S].To;
            bytes[6] = Lm_S;
            bytes[7] = Lp_S;
            bytes[8] = Tot;
            bytes[9] = (byte)datas.ConversieVars[Day].To;
            bytes[10] = (byte)datas.ConversieVars[Mo].To;
            bytes[11] = (byte)datas.ConversieVars[Year].To;
            bytes[12] = Adres_P;
            bytes[13] = Uitgang_P;
            bytes[14] = Actie_P;
            bytes[15] = (byte)datas.ConversieVars[H_P].To;
            bytes[16] = (byte)datas.ConversieVars[M_P].To;
            bytes[17] = Lm_P;
            bytes[18] = Lp_P;
            bytes[19] = DW;
            bytes[20] = On;
            bytes[21] = Cond_S;
            bytes[22] = Cond_P;

            return bytes;
        }

        /// <summary>
        /// Adding 100 and taking two characters zero-pads the numbers: H_S 7 and M_S 5 give 107 and
        /// 105, shown as 07:05. An hour of 25 means no start time and gives a dash.
        /// </summary>
        public string StartTimeToString()
        {
            if (H_S == 25) return "-";
            else if (H_S != 25) return Convert.ToString(H_S + 100).Substring(1, 2) + ":" + Convert.ToString(M_S + 100).Substring(1, 2);
            else return "-";
        }

        /// <summary>
        /// Same format as StartTimeToString, using H_P and M_P.
        /// </summary>
        public string EndTimeToString()
        {
            if (H_P == 25) return "-";
            else if (H_P != 25) return Convert.ToString(H_P + 100).Substring(1, 2) + ":" + Convert.ToString(M_P + 100).Substring(1, 2);
            else return "-";
        }

        /// <summary>
        /// A nonzero Day gives a dd-mm-yy date, for example Day 3, Mo 12, Year 24 gives 03-12-24;
        /// with Day 0, DW 0 to 9 selects a translated every-day, single weekday, weekdays or
        /// weekend text, and other DW values give a dash.
        /// </summary>
        public string DateToString()
        {
            if (Day != 0) return Convert.ToString(Day + 100).Substring(1, 2) + "-" + Convert.ToString(Mo + 100).Substring(1, 2) + "-" + Convert.ToString(Year + 100).Substring(1, 2);
            else if (DW == 0) return Translator.Translate("txtEveryDay");
            else if (DW == 1) return Translator.Translate("txtSunday");
            else if (DW == 2) return Translator.Translate("txtMonday");
            else if (DW == 3) return Translator.Translate("txtTuesday");
            else if (DW == 4) return Translator.Translate("txtWednesday");
            else if (DW == 5) return Translator.Translate("txtThursday");
            else if (DW == 6) return Translator.Translate("txtFriday");
            else if (DW == 7) return Translator.Translate("txtSaturday");
            else if (DW == 8) return Translator.Translate("txtWeekdays");
            else if (DW == 9) return Translator.Translate("txtWeekend");
            else return "-";
        }

        /// <summary>
        /// An address of 255 means no start action; otherwise the address, output and action are
        /// formatted by ActionSimple.
        /// </summary>
        public string StartActionToString()
        {
            if (Adres_S == 255) return "-";
            else
            {
                string dummy = new ActionSimple()
                {
                    Address = Adres_S,
                    Output = Uitgang_S,
                    Action = Actie_S,
                }.ToString();
                return dummy;
            }
        }

        /// <summary>
        /// Char 60 is '&lt;' and 62 is '&gt;', so Lm_S 30 gives "&lt; 30%". Lm_S wins over Lp_S,
        /// and both win over Cond_S, which is a 1-based index into datas.ConditionVars with 0 and
        /// 255 meaning none.
        /// </summary>
        public string StartConditionToString()
        {
            if (Lm_S != 0) return Convert.ToChar(60) + " " + Lm_S + "%";
            else if (Lp_S != 0) return Convert.ToChar(62) + " " + Lp_S + "%";
            else if (Cond_S != 0 && Cond_S != 255) return datas.ConditionVars[Cond_S - 1].Name;
            else return "-";
        }

        /// <summary>
        /// Mirrors StartActionToString for the end address, output and action.
        /// </summary>
        public string EndActionToString()
        {
            if (Adres_P == 255) return "-";
            else
            {
                string dummy = new ActionSimple()
                {
                    Address = Adres_P,
                    Output = Uitgang_P,
                    Action = Actie_P,
                }.ToString();
                return dummy;
            }
        }

        /// <summary>
        /// Same order and formatting as StartConditionToString, applied to Lm_P, Lp_P and Cond_P.
        /// </summary>
        public string EndConditionToString()
        {
            if (Lm_P != 0) return Convert.ToChar(60) + " " + Lm_P + "%";
            else if (Lp_P != 0) return Convert.ToChar(62) + " " + Lp_P + "%";
            else if (Cond_P != 0 && Cond_P != 255) return datas.ConditionVars[Cond_P - 1].Name;
            else return "-";
        }

        /// <summary>
        /// Since &amp;&amp; binds tighter than ||, the check reads: an end hour is set and the
        /// start has a less-than level, a greater-than level or a named condition; otherwise the
        /// text is empty. Tot then picks the mode, with 1 and 2 giving the two continuous texts and
        /// any other value the one-time text.
        /// </summary>
        public string ControlToString()
        {
            if (H_P != 25 && (Lm_S != 0 || Lp_S != 0 || Cond_S != 0 && Cond_S != 255))
            {
                if (Tot == 1)
                {
                    return Translator.Translate("txtProgControlContMultiExec");
                }
                else if (Tot == 2)
                {
                    return Translator.Translate("txtProgControlContOneExec");
                }
                else
                {
                    return Translator.Translate("txtProgControlOneTime");
                }
            }
            else return "";
        }
    }
}
