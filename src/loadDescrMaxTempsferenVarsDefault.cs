/*
 * Resets datas.DescriptionMaxTempsferenVars to MaxNumberOfTempSferen entries, each named "-" with
 * Sort equal to its index, so the entries sort as 0, 1, 2 and so on.
 */
using System.Windows.Forms;

namespace MaxTool
{
    public class loadDescrMaxTempsferenVarsDefault
    {
        public static void Load()
        {
            datas.DescriptionMaxTempsferenVars.Clear();

            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
            {
                descriptionMaxTempsferenVar t = new descriptionMaxTempsferenVar()
                {
                    Name = "-",
                    Sort = i
                };
                datas.DescriptionMaxTempsferenVars.Add(t);
            }
        }
    }
}
