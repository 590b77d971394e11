namespace MaxTool
{
    public class loadTempPeriodesVarsDefault
    {
        /// <summary>
        /// Replaces the list with one entry per zone, day and regime (zones × 7 × 5, as
        /// TempTempVars), every period at 00:00.
        /// </summary>
        public static void Load()
        {
            datas.TempPeriodesVars.Clear();

            for (int i = 0; i < datas.MaxNumberOfTempZones * 7 * 5; i++)
            {
                datas.TempPeriodesVars.Add(new tempPeriodesVar());
            }
        }
    }
}
