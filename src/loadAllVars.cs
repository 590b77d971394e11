/*
 * Single entry point that hands all variable loading to Vars.allVar.Make.
 */
using System.Windows.Forms;

namespace MaxTool
{
    public class loadAllVars
    {
        public static void Load()
        {
            Vars.allVar.Make();
        }
    }
}
