using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    /// <summary>
    /// One status LED: the LED's ID (ID1 to ID8, channel, pio), the output it shows (Adres,
    /// Uitgang), how it shows it (Status 0 inverse, 1 logical), spare bytes _1 to _4 and a name.
    /// </summary>
    public class statusLedVar
    {
        private byte m_ID1;
        public byte ID1 { get { return m_ID1; } set { m_ID1 = value; } }
        private byte m_ID2;
        public byte ID2 { get { return m_ID2; } set { m_ID2 = value; } }
        private byte m_ID3;
        public byte ID3 { get { return m_ID3; } set { m_ID3 = value; } }
        private byte m_ID4;
        public byte ID4 { get { return m_ID4; } set { m_ID4 = value; } }
        private byte m_ID5;
        public byte ID5 { get { return m_ID5; } set { m_ID5 = value; } }
        private byte m_ID6;
        public byte ID6 { get { return m_ID6; } set { m_ID6 = value; } }
        private byte m_ID7;
        public byte ID7 { get { return m_ID7; } set { m_ID7 = value; } }
        private byte m_ID8;
        public byte ID8 { get { return m_ID8; } set { m_ID8 = value; } }
        private byte m_Ch;
        public byte Ch { get { return m_Ch; } set { m_Ch = value; } }
        private byte m_Pio;
        public byte Pio { get { return m_Pio; } set { m_Pio = value; } }
        private byte m_Adres;
        public byte Adres { get { return m_Adres; } set { m_Adres = value; } }
        private byte m_Uitgang;
        public byte Uitgang { get { return m_Uitgang; } set { m_Uitgang = value; } }
        private byte m_Status;
        public byte Status { get { return m_Status; } set { m_Status = value; } }
        private byte m_1;
        public byte _1 { get { return m_1; } set { m_1 = value; } }
        private byte m_2;
        public byte _2 { get { return m_2; } set { m_2 = value; } }
        private byte m_3;
        public byte _3 { get { return m_3; } set { m_3 = value; } }
        private byte m_4;
        public byte _4 { get { return m_4; } set { m_4 = value; } }
        private string m_Name;
        public string Name { get { return m_Name; } set { m_Name = value; } }

        /// <summary>
        /// The status as the status LED screen lists it: 0 inverse, 1 logical, anything else "".
        /// </summary>
        public string StatusToString()
        {
            if (Status == 0) return Translator.Translate("txtInverse");
            if (Status == 1) return Translator.Translate("txtLogical");
            return "";
        }
    }
}
