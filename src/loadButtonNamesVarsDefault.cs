/*
 * Resets datas.NameButtonVars to twenty placeholder entries whose Max field and lettered fields A
 * through R all read "-".
 */
using System.Windows.Forms;

namespace MaxTool
{
    public class loadButtonNamesVarsDefault
    {
        public static void Load()
        {
            // Clearing first keeps repeated calls at exactly twenty entries instead of appending
            // more.
            datas.NameButtonVars.Clear();

            // The count is a fixed 20, not a datas limit.
            for (int i = 0; i < 20; i++)
            {
                nameButton t = new nameButton()
                {
                    Max = "-",
                    A = "-",
                    B = "-",
                    C = "-",
                    D = "-",
                    E = "-",
                    F = "-",
                    G = "-",
                    H = "-",
                    I = "-",
                    J = "-",
                    K = "-",
                    L = "-",
                    M = "-",
                    N = "-",
                    O = "-",
                    P = "-",
                    Q = "-",
                    R = "-"
                };
                datas.NameButtonVars.Add(t);
            }
        }
    }
}
