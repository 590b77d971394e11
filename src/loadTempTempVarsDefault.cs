/*
 * Resets datas.TempTempVars to MaxNumberOfTempZones * 7 * 5 default entries, with every T value
 * set to 100 and every airco value set to 130. For example, 24 zones give 840 entries.
 */
using System.Windows.Forms;

namespace MaxTool
{
    public class loadTempTempVarsDefault
    {
        public static void Load()
        {
            // The list is cleared first, so calling this again replaces the defaults instead of
            // appending a second set.
            datas.TempTempVars.Clear();

            for (int i = 0; i < datas.MaxNumberOfTempZones * 7 * 5; i++)
            {
                tempTempVar TempTempVarTemp = new tempTempVar();
                TempTempVarTemp.T1 = 100;
                TempTempVarTemp.T2 = 100;
                TempTempVarTemp.T3 = 100;
                TempTempVarTemp.T4 = 100;
                TempTempVarTemp.T5 = 100;
                TempTempVarTemp.T6 = 100;
                TempTempVarTemp.T1Airco = 130;
                TempTempVarTemp.T2Airco = 130;
                TempTempVarTemp.T3Airco = 130;
                TempTempVarTemp.T4Airco = 130;
                TempTempVarTemp.T5Airco = 130;
                TempTempVarTemp.T6Airco = 130;
                datas.TempTempVars.Add(TempTempVarTemp);
            }
        }
    }
}
