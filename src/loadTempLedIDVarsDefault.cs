/*
 * Rebuilds the LED temperature ID list with one entry per temperature zone, setting the eight ID
 * bytes, Ch and Pio to 0xFF.
 */
namespace MaxTool
{
    public class loadTempLedIDVarsDefault
    {
        public static void Load()
        {
            // Clearing first keeps one entry per zone when Load runs more than once.
            datas.TempLedIDVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++)
            {
                tempLedIDVar t = new tempLedIDVar();

                t.ID1 = 0xFF;
                t.ID2 = 0xFF;
                t.ID3 = 0xFF;
                t.ID4 = 0xFF;
                t.ID5 = 0xFF;
                t.ID6 = 0xFF;
                t.ID7 = 0xFF;
                t.ID8 = 0xFF;
                t.Ch = 0xFF;
                t.Pio = 0xFF;

                datas.TempLedIDVars.Add(t);
            }
        }
    }
}
