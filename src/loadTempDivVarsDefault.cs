namespace MaxTool
{
    public class loadTempDivVarsDefault
    {
        /// <summary>
        /// Replaces the list with one default entry per temperature zone.
        /// </summary>
        public static void Load()
        {
            datas.TempDivVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++)
            {
                tempDivVar t = new tempDivVar();

                t.Pomp = 0; // 0x01 = in gebruik
                // Afw is a percentage here: heating may be reduced by 30% in favour of the hot
                // water boiler.
                t.Afw = 30; // de verwarming mag met 30% afgezet worden ten voordele van sanitair water boiler 
                t.AddressAircoVentiel = 0xFF;
                t.OutputAircoVentiel = 0x00;
                t.DeltaT = 40;
                t.AddressAircoVentilator = 0xFF;
                t.OutputAircoVentilator = 0x00;
                t.AircoVentilatorDelay = 60; // standard 60 seconden
                datas.TempDivVars.Add(t);
            }
        }
    }
}
