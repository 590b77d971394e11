/*
 * Rebuilds datas.GroepTypeVars from nine translated default group names followed by "-"
 * placeholders. Each entry gets its list position as Sort and zero for ID and TypeGroupID.
 */
using MaxTool.Classes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadGroepTypeVarsDefault
    {
        public static void Load()
        {
            datas.GroepTypeVars.Clear();
            List<String> groups = new List<string>();

            // Names are translated once here, in the language active at the time of the call.
            groups.Add(Translator.Translate("txtGroupsLightsDownstairs"));
            groups.Add(Translator.Translate("txtGroupsLightsUpstairs"));
            groups.Add(Translator.Translate("txtGroupsLightsOutside"));
            groups.Add(Translator.Translate("txtGroupsPlugs"));
            groups.Add(Translator.Translate("txtGroupsVentilation"));
            groups.Add(Translator.Translate("txtGroupsShuttersScreens"));
            groups.Add(Translator.Translate("txtGroupsHeating"));
            groups.Add(Translator.Translate("txtGroupsTemperatureDownstairs"));
            groups.Add(Translator.Translate("txtGroupsTemperatureUpstairs"));

            // Pads up to MaxNumberOfGroups: a limit of 16 adds seven "-" entries, while a limit of
            // nine or less adds none and never trims the nine names.
            for (int i = groups.Count; i < datas.MaxNumberOfGroups; i++)
                groups.Add("-");

            int j = 0;
            int groupNr = 0;

            for (int b = 0; b < groups.Count; b++)
            {
                groupTypeVar t = new groupTypeVar()
                {
                    Name = groups[b],
                    Sort = groupNr,
                    ID = 0,
                    TypeGroupID = 0
                };
                datas.GroepTypeVars.Add(t);
                groupNr++;
                j++;
            }            
        }
    }
}
