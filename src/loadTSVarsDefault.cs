/*
 * Resets datas.TSVars to exactly one entry, in which every colour text is "-" and every numeric
 * setting is 0.
 */
namespace MaxTool
{
    public class loadTSVarsDefault
    {
        /// <summary>
        /// Replaces TSVars with the one entry saveTSVars writes: "-" texts and 0 numbers, as the
        /// other defaults fill unset values.
        /// </summary>
        public static void Load()
        {
            // Clearing first means callers get a single entry whatever the list held before.
            datas.TSVars.Clear();

            // Only the listed properties are set; any other tsVar members keep their own initial
            // values.
            tsVar ts = new tsVar
            {
                ButBackColor = "-",
                ButBackColorTo = "-",
                ButBackFillType = 0,
                ButBorderColor = "-",
                ButBackColorDown = "-",
                ButForeColor = "-",
                ButForeColorOver = "-",
                ButPicPosition = 0,
                ButTextPosition = 0,
                ButTextBold = 0,
                ButTextSize = 0,
                ButVisible = 0,
                FormBackColor = "-",
                BarBackColor = "-",
                BarBackColorTo = "-",
                BarBackFillType = 0,
                BarItemBackColor = "-",
                BarItemBackColorTo = "-",
                BarItemBackFillType = 0,
                BarItemBackColorSelect = "-",
                BarItemBorderColorSelect = "-",
                BarItemBorderTypeSelect = 0,
                BarBorderColor = "-",
                BarListBackColor = "-",
                BarListBackColorTo = "-",
                BarListBackFillType = 0,
                BarListBackColorSelect = "-",
                BarListBackColorSelectTo = "-"
            };
            datas.TSVars.Add(ts);
        }
    }
}
