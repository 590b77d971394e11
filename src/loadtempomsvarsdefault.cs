/*
 * Resets datas.TempOmsVars to MaxNumberOfTempZones visible entries named "-" with group 255. Their
 * IDs step by 16 from 15744, so zone 2 gets 15776.
 */
namespace MaxTool
{
    public class loadTempOmsVarsDefault
    {
        public static void Load()
        {
            datas.TempOmsVars.Clear();

            for (int a = 0; a < datas.MaxNumberOfTempZones; a++)
            {
                tempOmsVar tempOmsVar = new tempOmsVar() { Name = "-", Group = 255, Sort = 0, ID = 15744 + a * 16, Visible = true };
                datas.TempOmsVars.Add(tempOmsVar);
            }

        }

    }
}
