/*
 * Sets all 1024 ModGegevens entries to 255 for each module index from 0 up to
 * datas.MaxNumberOfModules - 1.
 */
using System.Net.NetworkInformation;

namespace MaxTool
{
    public class loadDrukknopModDefault
    {
        public static void Load()
        {
            for (int dg = 0; dg < datas.MaxNumberOfModules; dg++)
            {
                for (int ad = 0; ad < 1024; ad++)
                {
                    datas.ModGegevens[dg, ad] = 255;
                }
            }
        }
    }
}
