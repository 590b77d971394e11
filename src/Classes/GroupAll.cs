/*
 * Builds the static Groepen list of (group name, output type) pairs from the shared datas tables,
 * in an order the caller chooses. MaakGroepen first collects pairs for outputs with no group under
 * a translated default name, then pairs for outputs in each numbered group, then pairs for grouped
 * temperature entries. It drops repeated pairs and appends fixed translated entries. It then
 * copies into Groepen only the types listed in its argument, in that list's order, and removes
 * some fixed entries when their data slots are empty.
 */
using System;
using System.Collections.Generic;

namespace MaxTool.Classes
{
    public class GroupAll
    {
        string groep;
        int type;

        /// <summary>
        /// Holds the result of the last MaakGroepen call; it is cleared and filled in place on each
        /// call, so any holder of the reference sees the rebuild.
        /// </summary>
        public static List<GroupAll> Groepen = new List<GroupAll>();        

        public GroupAll()
        {
        }

        public string Groep
        {
            get { return groep; }
            set { groep = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// x lists the wanted output types in display order: a pair is kept only if its Type occurs
        /// in x, and pairs end up bunched by the position of their type in x.
        /// </summary>
        public static void MaakGroepen(int[] x)
        {
            GroupAll groepAllType = null;
            List<GroupAll> lijstAll = new List<GroupAll>();
            List<GroupAll> lijstNoDupl = new List<GroupAll>();

            Groepen.Clear();

            // niet-gegroepeerde on/off functies
            #region
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                MaxTool.configVar configVar = datas.ConfigVars[i];

                // A module address of 255 marks an unused module slot, so its outputs are skipped
                // here and again in the group pass.
                if (configVar.Adres != 255)
                {
                    for (int j = 0; j < datas.MaxNumberOfOutputs; j++)
                    {
                        outputVar uitgangVar = datas.UitgangVars[configVar.StartIndex + j];

                        // Group 255 means the output belongs to no group; outputs with Type -1 are
                        // left out of this pass.
                        if (uitgangVar.Group == 255 && uitgangVar.Type != -1)
                        {
                            groepAllType = new GroupAll()
                            {
                                Groep = Translator.Translate("txtDefaultGroup"),
                                Type = uitgangVar.Type,
                            };
                            lijstAll.Add(groepAllType);
                        }
                    }
                }
            }
            #endregion

            // alle functies
            #region
            for (int y = 0; y < datas.MaxNumberOfGroups; y++)
            {
                // With groups in the outer loop, pairs come out in group-number order, which
                // decides their order within one type after the final ordering step.
                for (int i = 0; i < datas.MaxNumberOfModules; i++)
                {
                    MaxTool.configVar configVar = datas.ConfigVars[i];

                    if (configVar.Adres != 255)
                    {
                        for (int j = 0; j < datas.MaxNumberOfOutputs; j++)
                        {
                            outputVar uitgangVar = datas.UitgangVars[configVar.StartIndex + j];

                            if (uitgangVar.Group == y)
                            {
                                groepAllType = new GroupAll()
                                {
                                    Groep = datas.GroepTypeVars[y].Name,
                                    Type = uitgangVar.Type,
                                };
                                lijstAll.Add(groepAllType);
                            }
                        }
                    }
                }
            } 
            #endregion

            // temperatuurmodules
            #region
            for (int y = 0; y < 24; y++)
            {
                // Only the first 24 TempOmsVars entries are read, and each one with a group adds a
                // Type 20 pair under that group's name.
                if (datas.TempOmsVars[y].Group != 255)
                {
                    groepAllType = new GroupAll()
                    {
                        Groep = datas.GroepTypeVars[Convert.ToInt16(datas.TempOmsVars[y].Group)].Name,
                        Type = 20,
                    };
                    lijstAll.Add(groepAllType);
                }
            }
            #endregion

            // verwijder de dubbels
            for (int i = 0; i < lijstAll.Count; i++)
            {
                // Pairs match on both name and type, so the first occurrence wins: two ungrouped
                // outputs of Type 3 leave one default-group pair.
                if (lijstNoDupl.Exists(xx => xx.Groep == lijstAll[i].Groep && xx.Type == lijstAll[i].Type))
                    continue;
                else
                    lijstNoDupl.Add(lijstAll[i]);
            }

            // voeg de mood en andere toe
            #region
            groepAllType = new GroupAll()
            {
                Groep = Translator.Translate("txtMoods"),
                Type = 12,
            };
            lijstNoDupl.Add(groepAllType);

            groepAllType = new GroupAll()
            {
                Groep = Translator.Translate("txtPrograms"),
                Type = 14,
            };
            lijstNoDupl.Add(groepAllType);

            if (audio.Type != 0)
            {
                groepAllType = new GroupAll()
                {
                    Groep = Translator.Translate("txtAudio"),
                    Type = 15,
                };
                lijstNoDupl.Add(groepAllType);
            }

            groepAllType = new GroupAll()
            {
                Groep = Translator.Translate("txtTempMoods"),
                Type = 19,
            };
            lijstNoDupl.Add(groepAllType);

            groepAllType = new GroupAll()
            {
                Groep = Translator.Translate("txtRegime"),
                Type = 21,
            };
            lijstNoDupl.Add(groepAllType);

            groepAllType = new GroupAll()
            {
                Groep = Translator.Translate("txtNoAction"),
                Type = 255,
            };
            lijstNoDupl.Add(groepAllType); 
            #endregion

            // toevoegen volgens volgorde
            for (int i = 0; i < x.Length; i++)
            {
                // FindAll keeps list order, so x = {20, 3} puts all Type 20 pairs first and then
                // all Type 3 pairs; a type repeated in x adds its pairs twice.
                Groepen.AddRange(lijstNoDupl.FindAll(t => t.Type == x[i]));
            }

            // Entries are found again by translated name, so this depends on Translate giving the
            // same text as when the entries were built.
            if (datas.installationCountMoods() == 0)
            {
                var bb = Groepen.Find(g => g.Groep == Translator.Translate("txtMoods"));
                Groepen.Remove(bb);
            }

            // A Nr of 255 in the first program or temperature-mood slot is read as none defined,
            // so the matching entry is removed.
            if (datas.ProgVars[0].Nr == 255)
            {
                var bb = Groepen.Find(g => g.Groep == Translator.Translate("txtPrograms"));
                Groepen.Remove(bb);
            }

            if (datas.MaxTempsferenVars[0].Nr == 255)
            {
                var bb = Groepen.Find(g => g.Groep == Translator.Translate("txtTempMoods"));
                Groepen.Remove(bb);
            }
        }
    }
}
