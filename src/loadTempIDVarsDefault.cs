/*
 * Replaces the temperature ID list with one entry per temperature zone, with every identifier byte
 * and the channel byte set to 0xFF.
 */
namespace MaxTool
{
    public class loadTempIDVarsDefault
    {
        public static void Load()
        {
            // Clearing first keeps the list length equal to MaxNumberOfTempZones instead of
            // appending to old entries.
            datas.TempIDVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfTempZones; i++)
            {
                tempIDVar t = new tempIDVar();

                t.ID1 = 0xFF;
                t.ID2 = 0xFF;
                t.ID3 = 0xFF;
                t.ID4 = 0xFF;
                t.ID5 = 0xFF;
                t.ID6 = 0xFF;
                t.ID7 = 0xFF;
                t.ID8 = 0xFF;
                t.Ch = 0xFF;

                datas.TempIDVars.Add(t);
            }
        }
    }
}
