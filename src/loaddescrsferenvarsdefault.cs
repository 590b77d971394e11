/*
 * Resets datas.DescriptionSferenVars to MaxNumberOfMoods new entries, each built from its
 * zero-based index. Whatever the list held before is discarded.
 */
using System.Windows.Forms;

namespace MaxTool
{
    public class loadDescrSferenVarsDefault
    {
        public static void Load()
        {
            datas.DescriptionSferenVars.Clear();

            for (int a = 0; a < datas.MaxNumberOfMoods; a++)
            {
                descriptionSferenVar descriptionSferenVar = new descriptionSferenVar(a);
                datas.DescriptionSferenVars.Add(descriptionSferenVar);
            }

        }
    }
}
