/*
 * Replaces the shared module list with MaxNumberOfModules entries whose Adres and Type are both
 * 255; loadConfigVars calls this before overwriting slots by address.
 */
using System;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadConfigVarsDefault
    {
        public static void Load()
        {
            datas.ConfigVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                configVar configVar = new configVar
                {
                    Adres = 255,
                    Type = 255
                };
                datas.ConfigVars.Add(configVar);
            }
        }
    }
}
