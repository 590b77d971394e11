/*
 * Resets datas.TempRegimeVars to MaxNumberOfRegimes entries with one-based names, so index 0 is
 * "Regime 1".
 */
namespace MaxTool
{
    public class loadTempRegimeVarsDefault
    {
        public static void Load()
        {
            datas.TempRegimeVars.Clear();

            for (int a = 0; a < datas.MaxNumberOfRegimes; a++)
            {
                tempRegimeVar tempRegimeVar = new tempRegimeVar() { Name = "Regime " + (a+1) };
                datas.TempRegimeVars.Add(tempRegimeVar);
            }

        }
    }
}
