/*
 * Holds one condition record: a logic operator, a light threshold, a time window, a day or date
 * rule, up to three device status checks and up to three references to other conditions. The
 * byte[] constructor decodes the record from a fixed byte layout and ToBytes encodes it back, both
 * using ConditionByte as offsets and 255 as the marker for an unused field. Comparison operators
 * have no bytes of their own; they are folded into the value bytes as offsets of 100 or 200 and
 * split off again on decode. The name travels separately as 32 space-padded UTF-8 bytes through
 * UpdateName and NameToBytes. ToString builds a translated, readable summary and looks up names in
 * the shared datas tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Media;
using System.Timers;
using System.Text;
using System.Windows.Forms;
using MaxTool.Classes;


namespace MaxTool

{
    public class conditionVar
    {
        /// <summary>
        /// Stored in Op1 to Op3 and packed into the matching Output byte as an offset of 0, 100 or
        /// 200 by StatusConditionGetOutput.
        /// </summary>
        public enum CompareOperators : int
        {
            Equal = 0,
            BiggerThan = 1,
            SmallerThan = 2
        }

        /// <summary>
        /// Used for Operator, which joins the parts of this condition. The Cond1Op to Cond3Op
        /// fields are compared against these values too, where And (0) is shown as false and Or (1)
        /// as true.
        /// </summary>
        public enum LogicOperators : int
        {
            And = 0,
            Or = 1
        }

        /// <summary>
        /// Byte offsets in the encoded buffer. There is no offset for LightOp, Op1 to Op3 or
        /// Cond1Op to Cond3Op because those are packed into the Light, Output and Cond bytes.
        /// ToBytes leaves offsets 22 to 31 at 255.
        /// </summary>
        public enum ConditionByte : int
        {
            Operator = 0,
            Light = 1,
            StartHour = 2,
            StartMin = 3,
            EndHour = 4,
            EndMin = 5,
            DateOp = 6,
            Day = 7,
            Month = 8,
            Year = 9,
            Address1 = 10,
            Output1 = 11,
            Value1 = 12,
            Address2 = 13,
            Output2 = 14,
            Value2 = 15,
            Address3 = 16,
            Output3 = 17,
            Value3 = 18,
            Cond1 = 19,
            Cond2 = 20,
            Cond3 = 21
        }

        /// <summary>
        /// Packed into the Light byte: BiggerThan keeps the raw percentage, SmallerThan adds 100.
        /// </summary>
        public enum LightOperators : int
        {
            BiggerThan = 0,
            SmallerThan = 1
        }

        /// <summary>
        /// The numeric values double as indexes into GetDayOptionValues, so the two lists must keep
        /// the same order. From ExactDate upward the record also carries day, month and year.
        /// </summary>
        public enum DayOptions : int
        {
            EveryDay = 0,
            Sunday = 1,
            Monday = 2,
            Tuesday = 3,
            Wednesday = 4,
            Thursday = 5,
            Friday = 6,
            Saturday = 7,
            Weekdays = 8,
            Weekend = 9,
            ExactDate = 10,
            AfterDate = 11,
            BeforeDate = 12,
        }

        /// <summary>
        /// DateToString indexes this list by DateOp, so its order must match DayOptions exactly. A
        /// DateOp above 12 that is not 255 would index past the end and throw.
        /// </summary>
        public static List<string> GetDayOptionValues()
        {
            return new List<string>
            {
            Translator.Translate("txtEveryDay"),
            Translator.Translate("txtSunday"),
            Translator.Translate("txtMonday"),
            Translator.Translate("txtTuesday"),
            Translator.Translate("txtWednesday"),
            Translator.Translate("txtThursday"),
            Translator.Translate("txtFriday"),
            Translator.Translate("txtSaturday"),
            Translator.Translate("txtWeekdays"),
            Translator.Translate("txtWeekend"),
            Translator.Translate("txtExactDate"),
            Translator.Translate("txtAfterDate"),
            Translator.Translate("txtBeforeDate")
            };
        }


        private string varName;
        /// <summary>
        /// When this is 255 the whole condition counts as unused: the decoder reads nothing else,
        /// the encoder writes nothing else and ToString returns an empty string.
        /// </summary>
        private byte operatorVarOf254;
        private byte lightVar;
        /// <summary>
        /// Has no byte of its own; it is derived from whether the stored Light byte is above 100.
        /// </summary>
        private byte lightOpVar;
        private byte startHourVar;
        private byte startMinVar;
        private byte endHourVar;
        private byte endMinVar;
        private byte dateOpVar;
        private byte dayVar;
        private byte monthVar;
        private byte yearVar;
        private byte address1Var;
        private byte output1Var;
        /// <summary>
        /// Op1 to Op3 hold CompareOperators values taken from the hundreds part of the matching
        /// Output byte.
        /// </summary>
        private byte op1Var;
        private byte value1Var;
        private byte address2Var;
        private byte output2Var;
        private byte op2Var;
        private byte value2Var;
        private byte address3Var;
        private byte output3Var;
        private byte op3Var;
        private byte value3Var;
        private byte cond1Var;
        /// <summary>
        /// Cond1Op to Cond3Op come from the Cond bytes: 1 when the stored byte is below 100, 0 when
        /// 100 has been subtracted.
        /// </summary>
        private byte cond1OpVar;
        private byte cond2Var;
        private byte cond2OpVar;
        private byte cond3Var;
        private byte cond3OpVar;

        public string Name { get { return varName; } set { varName = value; } }
        public byte Operator { get { return operatorVarOf254; } set { operatorVarOf254 = value; } }
        public byte Light { get { return lightVar; } set { lightVar = value; } }
        public byte LightOp { get { return lightOpVar; } set { lightOpVar = value; } }
        public byte StartHour { get { return startHourVar; } set { startHourVar = value; } }
        public byte StartMin { get { return startMinVar; } set { startMinVar = value; } }
        public byte EndHour { get { return endHourVar; } set { endHourVar = value; } }
        public byte EndMin { get { return endMinVar; } set { endMinVar = value; } }
        public byte DateOp { get { return dateOpVar; } set { dateOpVar = value; } }
        public byte Day { get { return dayVar; } set { dayVar = value; } }
        public byte Month { get { return monthVar; } set { monthVar = value; } }
        public byte Year { get { return yearVar; } set { yearVar = value; } }
        public byte Address1 { get { return address1Var; } set { address1Var = value; } }
        public byte Output1 { get { return output1Var; } set { output1Var = value; } }
        public byte Op1 { get { return op1Var; } set { op1Var = value; } }
        public byte Value1 { get { return value1Var; } set { value1Var = value; } }
        public byte Address2 { get { return address2Var; } set { address2Var = value; } }
        public byte Output2 { get { return output2Var; } set { output2Var = value; } }
        public byte Op2 { get { return op2Var; } set { op2Var = value; } }
        public byte Value2 { get { return value2Var; } set { value2Var = value; } }
        public byte Address3 { get { return address3Var; } set { address3Var = value; } }
        public byte Output3 { get { return output3Var; } set { output3Var = value; } }
        public byte Op3 { get { return op3Var; } set { op3Var = value; } }
        public byte Value3 { get { return value3Var; } set { value3Var = value; } }
        public byte Cond1 { get { return cond1Var; } set { cond1Var = value; } }
        public byte Cond1Op { get { return cond1OpVar; } set { cond1OpVar = value; } }
        public byte Cond2 { get { return cond2Var; } set { cond2Var = value; } }
        public byte Cond2Op { get { return cond2OpVar; } set { cond2OpVar = value; } }
        public byte Cond3 { get { return cond3Var; } set { cond3Var = value; } }
        public byte Cond3Op { get { return cond3OpVar; } set { cond3OpVar = value; } }

        /// <summary>
        /// Every field starts at 255, the unused marker. The decoding constructor runs this first,
        /// so any field it skips keeps 255.
        /// </summary>
        public conditionVar()
        {
            Name = "-";
            Operator = 255;
            Light = 255;
            LightOp = 255;
            StartHour = 255;
            StartMin = 255;
            EndHour = 255;
            EndMin = 255;
            DateOp = 255;
            Day = 255;
            Month = 255;
            Year = 255;
            Address1 = 255;
            Output1 = 255;
            Op1 = 255;
            Value1 = 255;
            Address2 = 255;
            Output2 = 255;
            Op2 = 255;
            Value2 = 255;
            Address3 = 255;
            Output3 = 255;
            Op3 = 255;
            Value3 = 255;
            Cond1 = 255;
            Cond1Op = 255;
            Cond2 = 255;
            Cond2Op = 255;
            Cond3 = 255;
            Cond3Op = 255;
        }

        /// <summary>
        /// The input needs at least 22 bytes, because Cond3 at offset 21 is read. A shorter array
        /// throws IndexOutOfRangeException. When the Operator byte is 255, every other field keeps
        /// its default.
        /// </summary>
        public conditionVar(byte[] input) : this()
        {
            Operator = input[(int)conditionVar.ConditionByte.Operator];
            if (Operator != 255)
            {
                Light = input[(int)conditionVar.ConditionByte.Light];
                if (Light != 255)
                {
                    // A stored light above 100 means smaller-than. For example, 130 gives Light 30
                    // and LightOp 1, while 100 itself stays bigger-than 100.
                    LightOp = 0; //0=BiggerThan
                    if (Light > 100)
                    {
                        Light -= 100;
                        LightOp = 1; //1=SmallerThan
                    }
                }

                StartHour = input[(int)conditionVar.ConditionByte.StartHour];
                StartMin = input[(int)conditionVar.ConditionByte.StartMin];
                EndHour = input[(int)conditionVar.ConditionByte.EndHour];
                EndMin = input[(int)conditionVar.ConditionByte.EndMin];

                DateOp = input[(int)conditionVar.ConditionByte.DateOp];
                // Only date options from ExactDate upward read the day, month and year bytes.
                // Lower options reset them to 255 so stale values are not shown.
                if (DateOp >= (byte)conditionVar.DayOptions.ExactDate)
                {
                    Day = input[(int)conditionVar.ConditionByte.Day];
                    Month = input[(int)conditionVar.ConditionByte.Month];
                    Year = input[(int)conditionVar.ConditionByte.Year];
                }
                else
                {
                    Day = 255;
                    Month = 255;
                    Year = 255;
                }

                // An Address of 255 marks the status slot as unused, so Output, Value and Op keep
                // 255.
                Address1 = input[(int)conditionVar.ConditionByte.Address1];
                if (Address1 != 255)
                {
                    Output1 = input[(int)conditionVar.ConditionByte.Output1];
                    Value1 = input[(int)conditionVar.ConditionByte.Value1];
                    Op1 = 0; //0=Equal
                    // The 200 test must come first, because any byte of 200 or more is also at
                    // least 100. For example, 205 gives output 5 with SmallerThan, 105 gives
                    // output 5 with BiggerThan, and 5 gives output 5 with Equal.
                    if (Output1 >= 200)
                    {
                        Output1 -= 200;
                        Op1 = 2; //2=SmallerThan
                    }
                    else if (Output1 >= 100)
                    {
                        Output1 -= 100;
                        Op1 = 1; //1=BiggerThan
                    }
                }

                // Same packing as slot 1: the Output byte carries the operator in its hundreds.
                Address2 = input[(int)conditionVar.ConditionByte.Address2];
                if (Address2 != 255)
                {
                    Output2 = input[(int)conditionVar.ConditionByte.Output2];
                    Value2 = input[(int)conditionVar.ConditionByte.Value2];
                    Op2 = 0; //0=Equal
                    if (Output2 >= 200)
                    {
                        Output2 -= 200;
                        Op2 = 2; //2=SmallerThan
                    }
                    else if (Output2 >= 100)
                    {
                        Output2 -= 100;
                        Op2 = 1; //1=BiggerThan
                    }
                }

                // Same packing as slot 1 for the third status check.
                Address3 = input[(int)conditionVar.ConditionByte.Address3];
                if (Address3 != 255)
                {
                    Output3 = input[(int)conditionVar.ConditionByte.Output3];
                    Value3 = input[(int)conditionVar.ConditionByte.Value3];
                    Op3 = 0; //0=Equal
                    if (Output3 >= 200)
                    {
                        Output3 -= 200;
                        Op3 = 2; //2=SmallerThan
                    }
                    else if (Output3 >= 100)
                    {
                        Output3 -= 100;
                        Op3 = 1; //1=BiggerThan
                    }
                }

                // Cond1 is an index into datas.ConditionVars. A stored byte below 100 gives
                // Cond1Op 1, shown as true. A stored byte of 100 or more has 100 removed and gives
                // Cond1Op 0, shown as false. For example, 103 means condition 3 must be false.
                Cond1 = input[(int)conditionVar.ConditionByte.Cond1];
                if (Cond1 != 255)
                {
                    Cond1Op = 1;
                    if (Cond1 >= 100)
                    {
                        Cond1 -= 100;
                        Cond1Op = 0;
                    }
                }

                // Same encoding as Cond1.
                Cond2 = input[(int)conditionVar.ConditionByte.Cond2];
                if (Cond2 != 255)
                {
                    Cond2Op = 1;
                    if (Cond2 >= 100)
                    {
                        Cond2 -= 100;
                        Cond2Op = 0;
                    }
                }

                // Same encoding as Cond1.
                Cond3 = input[(int)conditionVar.ConditionByte.Cond3];
                if (Cond3 != 255)
                {
                    Cond3Op = 1;
                    if (Cond3 >= 100)
                    {
                        Cond3 -= 100;
                        Cond3Op = 0;
                    }
                }
            }
        }

        public bool OperatorIsSet()
        {
            return Operator != 255;
        }

        /// <summary>
        /// Trim removes the space padding that NameToBytes adds, so a name round-trips without
        /// trailing blanks.
        /// </summary>
        public void UpdateName(byte[] input)
        {
            Name = Encoding.UTF8.GetString(input).Trim();
        }

        /// <summary>
        /// The buffer is 32 bytes filled with 255, so every field left unwritten reads back as
        /// unused. That covers offsets 22 to 31, skipped date bytes, unused status outputs, and
        /// everything after offset 0 when Operator is unset. This method is the inverse of the
        /// byte[] constructor.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] buffer = Enumerable.Repeat((byte)255, 32).ToArray();
            if (Operator != 255)
            {
                buffer[(int)conditionVar.ConditionByte.Operator] = Operator;
                if (Light != 255)
                {
                    // LightOp 0 stores the percentage as is; any other value adds 100. For
                    // example, Light 30 with LightOp 1 is written as 130.
                    if (LightOp == 0)//0=BiggerThan
                    {
                        buffer[(int)conditionVar.ConditionByte.Light] = Light;
                    }
                    else
                    {
                        buffer[(int)conditionVar.ConditionByte.Light] = (byte)(Light + 100);
                    }
                }

                buffer[(int)conditionVar.ConditionByte.StartHour] = StartHour;
                buffer[(int)conditionVar.ConditionByte.StartMin] = StartMin;
                buffer[(int)conditionVar.ConditionByte.EndHour] = EndHour;
                buffer[(int)conditionVar.ConditionByte.EndMin] = EndMin;

                buffer[(int)conditionVar.ConditionByte.DateOp] = DateOp;
                // Date bytes are written only for these three options; for every other option they
                // stay 255 from the initial fill.
                if ((DateOp == (byte)conditionVar.DayOptions.ExactDate)
                    || (DateOp == (byte)conditionVar.DayOptions.BeforeDate)
                    || (DateOp == (byte)conditionVar.DayOptions.AfterDate))
                {
                    buffer[(int)conditionVar.ConditionByte.Day] = Day;
                    buffer[(int)conditionVar.ConditionByte.Month] = Month;
                    buffer[(int)conditionVar.ConditionByte.Year] = Year;
                }

                // Address and Value are copied even for an unused slot. Output is packed only when
                // the address is set, so it otherwise stays 255.
                buffer[(int)conditionVar.ConditionByte.Address1] = Address1;
                buffer[(int)conditionVar.ConditionByte.Value1] = Value1;
                if (Address1 != 255)
                {
                    buffer[(int)conditionVar.ConditionByte.Output1] = StatusConditionGetOutput(Op1, Output1);
                }

                buffer[(int)conditionVar.ConditionByte.Address2] = Address2;
                buffer[(int)conditionVar.ConditionByte.Value2] = Value2;
                if (Address2 != 255)
                {
                    buffer[(int)conditionVar.ConditionByte.Output2] = StatusConditionGetOutput(Op2, Output2);
                }

                buffer[(int)conditionVar.ConditionByte.Address3] = Address3;
                buffer[(int)conditionVar.ConditionByte.Value3] = Value3;
                if (Address3 != 255)
                {
                    buffer[(int)conditionVar.ConditionByte.Output3] = StatusConditionGetOutput(Op3, Output3);
                }

                // Cond1Op 1 is stored raw and any other value adds 100, mirroring the decoder. For
                // example, Cond1 3 with Cond1Op 0 is written as 103 and decodes back to 3 and 0.
                if (Cond1 != 255)
                {
                    if (Cond1Op == 1)
                    {
                        buffer[(int)conditionVar.ConditionByte.Cond1] = Cond1;
                    }
                    else
                    {
                        buffer[(int)conditionVar.ConditionByte.Cond1] = (byte)(Cond1 + 100);
                    }
                }

                if (Cond2 != 255)
                {
                    if (Cond2Op == 1)
                    {
                        buffer[(int)conditionVar.ConditionByte.Cond2] = Cond2;
                    }
                    else
                    {
                        buffer[(int)conditionVar.ConditionByte.Cond2] = (byte)(Cond2 + 100);
                    }
                }

                if (Cond3 != 255)
                {
                    if (Cond3Op == 1)
                    {
                        buffer[(int)conditionVar.ConditionByte.Cond3] = Cond3;
                    }
                    else
                    {
                        buffer[(int)conditionVar.ConditionByte.Cond3] = (byte)(Cond3 + 100);
                    }
                }
            }

            return buffer;
        }

        /// <summary>
        /// Adds 0, 100 or 200 for Equal, BiggerThan or SmallerThan. Any other op, such as the 255
        /// marker, returns the output unchanged. The decoder can recover only outputs below 100: an
        /// output of 150 with Equal is stored as 150 and reads back as output 50 with BiggerThan.
        /// </summary>
        private byte StatusConditionGetOutput(byte op, byte output)
        {

            switch (op)
            {
                case 0:
                    //Equal
                    break;
                case 1:
                    //Bigger than
                    output += 100;
                    break;
                case 2:
                    //Smaller than
                    output += 200;
                    break;
            }
            return output;
        }


        /// <summary>
        /// The buffer is pre-filled with spaces (byte 32), and the UTF-8 bytes of Name are copied
        /// over it, cut at 32. A cut can split a multi-byte character. UpdateName's Trim removes
        /// the padding on the way back.
        /// </summary>
        public byte[] NameToBytes()
        {
            byte[] buffer = Enumerable.Repeat((byte)32, 32).ToArray();
            byte[] tempBuffer = Encoding.UTF8.GetBytes(Name);
            Array.Copy(tempBuffer, buffer, Math.Min(32, tempBuffer.Length));
            return buffer;
        }

        /// <summary>
        /// Returns an empty string when Operator is unset. Otherwise it collects the non-empty
        /// parts in a fixed order: light, time, date, the three statuses, then the three linked
        /// conditions. Each helper is called twice, once to test and once to add.
        /// </summary>
        public string ToString()
        {
            if (!OperatorIsSet())
            {
                return "";
            }
            else
            {
                List<string> conditions = new List<string>();
                if (LightToString() != "") conditions.Add(LightToString());
                if (TimeToString() != "") conditions.Add(TimeToString());
                if (DateToString() != "") conditions.Add(DateToString());
                if (StatusToString(1) != "") conditions.Add(StatusToString(1));
                if (StatusToString(2) != "") conditions.Add(StatusToString(2));
                if (StatusToString(3) != "") conditions.Add(StatusToString(3));
                if (ConditionToString(1) != "") conditions.Add(ConditionToString(1));
                if (ConditionToString(2) != "") conditions.Add(ConditionToString(2));
                if (ConditionToString(3) != "") conditions.Add(ConditionToString(3));

                if (conditions.Count > 1)
                {
                    // With two or more parts, each is wrapped in parentheses and joined by the
                    // upper-cased operator word, for example "(A) AND (B) AND (C)". A single part
                    // is returned without parentheses.
                    return "(" + String.Join(") " + OperatorToString().ToUpper() + " (", conditions.ToArray()) + ")";
                }
                else return String.Join("", conditions.ToArray());
            }
        }

        /// <summary>
        /// Operator values other than And or Or give an empty string.
        /// </summary>
        public string OperatorToString()
        {
            switch (Operator)
            {
                case (byte)conditionVar.LogicOperators.And: return Translator.Translate("txtAnd");
                case (byte)conditionVar.LogicOperators.Or: return Translator.Translate("txtOr");
                default: return "";
            }
        }

        /// <summary>
        /// LightOp 0 shows "&gt;" and any other value shows "&lt;". For example, Light 30 with
        /// LightOp 1 shows the label, then " &lt; 30 %".
        /// </summary>
        private string LightToString()
        {
            string result = "";
            if (Light != 255)
            {
                result = Translator.Translate("txtLightCondition");
                if (LightOp == (byte)conditionVar.LightOperators.BiggerThan)
                {
                    result += " > ";
                }
                else
                {
                    result += " < ";
                }
                result += Light + " %";

            }
            return result;
        }

        /// <summary>
        /// Only StartHour is tested before formatting all four fields with two digits. For example,
        /// 7, 5, 18 and 30 give "07:05 - 18:30".
        /// </summary>
        private string TimeToString()
        {
            string result = "";
            if (StartHour != 255)
            {
                result += StartHour.ToString("00") + ":" + StartMin.ToString("00") + " - " + EndHour.ToString("00") + ":" + EndMin.ToString("00") ;
            }
            return result;
        }

        /// <summary>
        /// DateOp is used directly as the list index. The stored year is an offset from 2000, and
        /// day and month are not padded. For example, day 3, month 4 and year 25 give "(3/4/2025)".
        /// </summary>
        private string DateToString()
        {
            string result = "";
            if (DateOp != 255)
            {
                List<string> dayOptionValues = GetDayOptionValues();
                result = dayOptionValues[DateOp];
                if (DateOp >= (byte)conditionVar.DayOptions.ExactDate)
                {
                    result += " (" + Day + "/" + Month + "/" + (Year + 2000) + ")";
                }
            }
            return result;
        }

        /// <summary>
        /// i selects slot 1, 2 or 3. Any other i, or a slot whose Address is 255, gives an empty
        /// string.
        /// </summary>
        private string StatusToString(int i)
        {
            string result = "";
            if ((i == 1)&&(Address1!=255))
            {
                result = StatusXToString(Address1, Output1, Op1, Value1);
            }
            if ((i == 2) && (Address2 != 255))
            {
                result = StatusXToString(Address2, Output2, Op2, Value2);
            }
            if ((i == 3) && (Address3 != 255))
            {
                result = StatusXToString(Address3, Output3, Op3, Value3);
            }

            return result;
        }

        /// <summary>
        /// Address 94 treats output as an index into datas.TempRegimeVars and value as off (zero)
        /// or on, ignoring op. Other addresses start with the name from OutputAll.GetNaam, then the
        /// comparison sign, where an op outside 0 to 2 adds no sign. The value is then formatted
        /// according to the address.
        /// </summary>
        private string StatusXToString(byte address, byte output, byte op, byte value)
        {
            string result;

            if (address == 94) //Temp regime
            {
                result = datas.TempRegimeVars[output].Name;
                result += " = ";
                if (value == 0)
                {
                    result += Translator.Translate("txtOff");
                }
                else
                {
                    result += Translator.Translate("txtOn");
                }
            }
            else
            {
                result = OutputAll.GetNaam(address, output);

                if (op == (byte)conditionVar.CompareOperators.Equal)
                {
                    result += " = ";
                }
                else
                    if (op == (byte)conditionVar.CompareOperators.BiggerThan)
                {
                    result += " > ";
                }
                else
                    if (op == (byte)conditionVar.CompareOperators.SmallerThan)
                {
                    result += " < ";
                }

                // Address 91 shows the value as degrees Celsius, and address 87 shows it as off or
                // on.
                if (address == 91) //Temp
                {
                    result += value + "°C";
                }
                else
                    if (address == 87) //thermostaat
                {
                    if (value == 0)
                    {
                        result += Translator.Translate("txtOff");
                    }
                    else
                    {
                        result += Translator.Translate("txtOn");
                    }
                }
                else
                {
                    // Other addresses are 1-based indexes into datas.ConfigVars. The entry's
                    // StartIndex plus the output number locates the output in datas.UitgangVars.
                    // If the entry's Adres is 255, nothing is added after the comparison sign.
                    configVar config = datas.ConfigVars[address - 1];
                    if (config.Adres != 255)
                    {
                        outputVar output1 = datas.UitgangVars[config.StartIndex + output];
                        // Type 8 shows off or on. Type 1 with a digital input shows open or
                        // closed. Every other case shows the value as a percentage.
                        if (config.Type == 8) //Thermostat
                        {
                            if (value == 0)
                            {
                                result += Translator.Translate("txtOff");
                            }
                            else
                            {
                                result += Translator.Translate("txtOn");
                            }
                        }
                        else if ((config.Type == 1) && (output1.InputType == (byte)outputVar.InputTypes.Digital))
                        {
                            if (value == 0)
                            {
                                result += Translator.Translate("txtInputOpen");
                            }
                            else
                            {
                                result += Translator.Translate("txtInputClosed");
                            }
                        }
                        else
                        {
                            result +=  value + "%";
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Each Cond value indexes datas.ConditionVars for the quoted name. An op equal to And (0)
        /// shows false and any other value shows true, matching the decoder, where a stored byte of
        /// 100 or more gives op 0.
        /// </summary>
        private string ConditionToString(int i)
        {
            string result = "";
            if ((i == 1) && (Cond1 != 255))
            {
                result = "\"" + datas.ConditionVars[Cond1].Name + "\"";
                result+=" = ";
                if (Cond1Op == (byte)conditionVar.LogicOperators.And)
                {
                    result += Translator.Translate("txtFalse");
                }
                else
                {
                    result += Translator.Translate("txtTrue");
                }
            }
            if ((i == 2) && (Cond2 != 255))
            {
                result = "\"" + datas.ConditionVars[Cond2].Name + "\"";
                result += " = ";
                if (Cond2Op == (byte)conditionVar.LogicOperators.And)
                {
                    result += Translator.Translate("txtFalse");
                }
                else
                {
                    result += Translator.Translate("txtTrue");
                }
            }
            if ((i == 3) && (Cond3 != 255))
            {
                result = "\"" + datas.ConditionVars[Cond3].Name + "\"";
                result += " = ";
                if (Cond3Op == (byte)conditionVar.LogicOperators.And)
                {
                    result += Translator.Translate("txtFalse");
                }
                else
                {
                    result += Translator.Translate("txtTrue");
                }
            }
            return result;
        }


    }
}
