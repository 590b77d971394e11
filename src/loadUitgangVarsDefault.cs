/*
 * Replaces datas.UitgangVars with 12 outputs per module; for each module, numbered from 1, the
 * outputs are numbered 0 to 11.
 */
using MaxTool.Classes;

namespace MaxTool
{
    public class loadUitgangVarsDefault
    {
        public static void Load()
        {      
            datas.UitgangVars.Clear();

            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                for (int j = 0; j < 12; j++)
            {
                    int adres = i + 1;
                    outputVar uitgangV = new outputVar(adres, j);
                datas.UitgangVars.Add(uitgangV);
            }
        }
    }
    }
}
