/*
 * Fills the shared datas.EditVars list with eight entries and gives each a label key, using the
 * enum's numeric values as list positions.
 */
namespace MaxTool
{
    public class loadEditVars
    {
        /// <summary>
        /// Member order fixes the list index (Config 0 through Conditions 7), so inserting or
        /// reordering members changes which entry each label below lands on.
        /// </summary>
        public enum EditVarsTypes
        {
            Config,
            Knoppen,
            Sferen,
            Programmaties,
            Temperaturen,
            Tempsferen,
            StatusLeds,
            Conditions
        };
                public static void Load()
        {
            string strDefaultMax = "";

            datas.EditVars.Clear();
            // The list is cleared and refilled with eight blank entries before any label is set,
            // because the indexed assignments below need every position to exist.
            for (int i = 0; i < 8; i++)
            {
                editVar temp = new editVar()
                {
                    Label = strDefaultMax,
                    Max = 0,
                    File = 0
                };
                datas.EditVars.Add(temp);
            }
            datas.EditVars[(int)EditVarsTypes.Config].Label = "txtConfiguration";
            datas.EditVars[(int)EditVarsTypes.Knoppen].Label = "txtButtons";
            datas.EditVars[(int)EditVarsTypes.Sferen].Label = "txtMoods";
            datas.EditVars[(int)EditVarsTypes.Programmaties].Label = "txtPrograms";
            datas.EditVars[(int)EditVarsTypes.Tempsferen].Label = "txtTempMoods";
            datas.EditVars[(int)EditVarsTypes.Temperaturen].Label = "txtTemperature";
            datas.EditVars[(int)EditVarsTypes.StatusLeds].Label = "txtStatusLeds";
            datas.EditVars[(int)EditVarsTypes.Conditions].Label = "txtConditions";
        }
    }
}
