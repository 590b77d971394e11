/*
 * Lists and looks up the first 24 TempOmsVars entries by group and name, resolving each entry's
 * Group byte as an index into GroepTypeVars to get its group name. All three methods skip entries
 * whose Group is 255. Matching is by group name, so different indices that share a name act as one
 * group.
 */
using System.Collections.Generic;

namespace MaxTool.MaxTemp.code
{
    class back
    {
        public static List<string> GetGroepen()
        {
            List<string> groepen = new List<string>();

            for (int i = 0; i < 24; i++)
            {
                if (datas.TempOmsVars[i].Group != 255)
                {
                    string groep = datas.GroepTypeVars[datas.TempOmsVars[i].Group].Name;
                    // Keeps only the first occurrence, so each name comes back once, in first-seen
                    // order.
                    if (!groepen.Exists(x => x == groep)) groepen.Add(groep);
                }
            }
            return groepen;
        }
        public static List<string> GetRuimtes(string groepNaam)
        {
            List<string> ruimtes = new List<string>();

            for (int i = 0; i < 24; i++)
            {
                if (datas.TempOmsVars[i].Group != 255)
                {
                    string groep = datas.GroepTypeVars[datas.TempOmsVars[i].Group].Name;
                    if (groep == groepNaam)
                    {
                        // Duplicate names are kept, unlike in GetGroepen.
                        ruimtes.Add(datas.TempOmsVars[i].Name);
                    }
                }
            }

            return ruimtes;
        }
        public static int GetRuimte(string groepNaam, string ruimteNaam)
        {
            for (int i = 0; i < 24; i++)
            {
                if (datas.TempOmsVars[i].Group != 255)
                {
                    string groep = datas.GroepTypeVars[datas.TempOmsVars[i].Group].Name;

                    if (groep == groepNaam && datas.TempOmsVars[i].Name == ruimteNaam)
                    {
                        // The first match wins, and the returned index addresses TempOmsVars
                        // directly; the -1 below means nothing matched.
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
