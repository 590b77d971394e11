/*
 * Builds default dallasButtonVar lists. Load clears and refills the shared datas.DallasButtonVars
 * with MaxNumberOfButtons entries. LoadModule returns a new list of MaxNumberOfModuleButtons
 * entries and leaves shared state untouched.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadDallasButtonVarsDefault
    {
        public static void Load()
        {
            datas.DallasButtonVars.Clear();

            for (int i = 0; i < datas.MaxNumberOfButtons; i++)
            {
                dallasButtonVar t = new dallasButtonVar();
                datas.DallasButtonVars.Add(t);
            }
        }

        public static List<dallasButtonVar> LoadModule()
        {
            List<dallasButtonVar> buttons = new List<dallasButtonVar>();

            for (int i = 0; i < datas.MaxNumberOfModuleButtons; i++)
            {
                dallasButtonVar t = new dallasButtonVar();
                buttons.Add(t);
            }

            return buttons;
        }
    }
}
