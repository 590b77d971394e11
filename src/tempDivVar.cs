namespace MaxTool
{
    /// <summary>
    /// Further settings of a temperature zone: pump use, allowed reduction (Afw), the airco valve
    /// and ventilator outputs (address 0xFF is none), the delta T and the ventilator delay.
    /// </summary>
    public class tempDivVar
    {
        private byte m_Pomp;
        public byte Pomp { get { return m_Pomp; } set { m_Pomp = value; } }
        private byte m_Afw;
        public byte Afw { get { return m_Afw; } set { m_Afw = value; } }
        private byte m_AddressAircoVentiel;
        public byte AddressAircoVentiel { get { return m_AddressAircoVentiel; } set { m_AddressAircoVentiel = value; } }
        private byte m_OutputAircoVentiel;
        public byte OutputAircoVentiel { get { return m_OutputAircoVentiel; } set { m_OutputAircoVentiel = value; } }
        private byte m_DeltaT;
        public byte DeltaT { get { return m_DeltaT; } set { m_DeltaT = value; } }
        private byte m_AddressAircoVentilator;
        public byte AddressAircoVentilator { get { return m_AddressAircoVentilator; } set { m_AddressAircoVentilator = value; } }
        private byte m_OutputAircoVentilator;
        public byte OutputAircoVentilator { get { return m_OutputAircoVentilator; } set { m_OutputAircoVentilator = value; } }
        private byte m_AircoVentilatorDelay;
        public byte AircoVentilatorDelay { get { return m_AircoVentilatorDelay; } set { m_AircoVentilatorDelay = value; } }
    }
}
