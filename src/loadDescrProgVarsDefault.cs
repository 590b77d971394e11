/*
 * Replaces every entry of datas.DescriptionProgVars with one default per program group, named "-",
 * visible and sorted by its index, so entry 3 gets Sort 3.
 */
using System.Windows.Forms;


namespace MaxTool
{
    public class loadDescrProgVarsDefault
    {
        public static void Load()
        {
            datas.DescriptionProgVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfProgramGroups; i++)
            {
                // maak programVar aan
                descriptionProgVar programVar = new descriptionProgVar();
                programVar.Name = "-";
                programVar.Sort = i;
                programVar.Visible = true;

                datas.DescriptionProgVars.Add(programVar);
            }
        }
    }
}
