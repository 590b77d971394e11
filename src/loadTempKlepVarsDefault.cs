/*
 * Resets the shared datas.TempKlepVars list to a fixed table of 32 entries, all with Adres 255 and
 * Uitgang 0 except index 27, which has Adres 5 and Uitgang 5.
 */
namespace MaxTool
{
    public class loadTempKlepVarsDefault
    {
        public static void Load()
        {
            datas.TempKlepVars.Clear();
            for (int loop1 = 0; loop1 < 27; loop1++)
            {
                tempKlepVar temp = new tempKlepVar()
                {
                    Adres = 255,
                    Uitgang = 0
                };
                datas.TempKlepVars.Add(temp);
            }
            // This entry lands at index 27 only because exactly 27 entries precede it; changing
            // the first loop count moves it.
            tempKlepVar temp1 = new tempKlepVar()
            {
                Adres = 5,
                Uitgang = 5
            };
            datas.TempKlepVars.Add(temp1);
            for (int loop1 = 0; loop1 < 4; loop1++)
            {
                tempKlepVar temp = new tempKlepVar()
                {
                    Adres = 255,
                    Uitgang = 0
                };
                datas.TempKlepVars.Add(temp);
            }
        }
        
    }
}
