namespace MaxTool
{
    /// <summary>
    /// Sensor identifier of a temperature zone: ID1 to ID8 and the channel Ch; ID1 0xFF is none.
    /// </summary>
    public class tempIDVar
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

        /// <summary>
        /// The channel as the ID dialog shows it, e.g. "Ch2".
        /// </summary>
        public string ChannelName
        {
            get { return "Ch" + Ch; }
        }
    }
}
