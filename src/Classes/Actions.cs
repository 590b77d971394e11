/*
 * Builds the list of selectable actions (display text plus numeric code) for a chosen group and
 * output description, and looks texts up by code. MaakActies clears and refills the shared static
 * list Acties. It uses fixed entries for the audio, mood, program and regime groups. For any other
 * group it uses the type of the module that owns the named output, which ZoekUitgang locates.
 * GetActie reads the same list, so it only finds codes added by the most recent MaakActies call.
 */
using System;
using System.Collections.Generic;

namespace MaxTool.Classes
{
    public class Actions
    {
        /// <summary>
        /// Shared by every caller and rebuilt on each MaakActies call; GetActie searches it.
        /// </summary>
        public static List<Actions> Acties = new List<Actions>();
        /// <summary>
        /// Scratch reference reused while building; a new instance is created before each Add, so
        /// the list items are distinct objects.
        /// </summary>
        private static Actions actie;
        private string m_actie;
        public string Actie { get { return m_actie; } set { m_actie = value; } }
        private int m_code;
        public int Code { get { return m_code; } set { m_code = value; } }

        /// <summary>
        /// Returns the text of the first entry whose Code equals code, or an empty string if none
        /// matches. For example, code 3 after building the audio list gives "Volume+".
        /// </summary>
        public static string GetActie(int code)
        {
            foreach (Actions a in MaxTool.Classes.Actions.Acties)
            {
                if (a.Code == code) return a.Actie;
            }
            return "";
        }

        /// <summary>
        /// groep is compared with translated group names, so it must be the text in the current
        /// language; omschr is only used in the final branch.
        /// </summary>
        public static void MaakActies(string groep, string omschr)
        {
            // Maak lijst met acties
            Acties.Clear();

            int[] zoek = new int[4];
            int adres = 0;
            int uitgang = 0;

            if (groep == MaxTool.Classes.Translator.Translate("txtAudio"))
            {
                actie = new Actions();
                actie.Actie = "Toggle";
                actie.Code = 2;
                Acties.Add(actie);

                actie = new Actions();
                actie.Actie = "Volume+";
                actie.Code = 3;
                Acties.Add(actie);

                actie = new Actions();
                actie.Actie = "Volume-";
                actie.Code = 4;
                Acties.Add(actie);

                actie = new Actions();
                actie.Actie = "Source+";
                actie.Code = 5;
                Acties.Add(actie);
            }
            else if (groep == MaxTool.Classes.Translator.Translate("txtMoods"))
            {
                actie = new Actions();
                actie.Actie = MaxTool.Classes.Translator.Translate("txtExecute");
                actie.Code = 2;
                Acties.Add(actie);
            }
            else if (groep == MaxTool.Classes.Translator.Translate("txtTempMoods") || groep == MaxTool.Classes.Translator.Translate("txtPrograms") || groep == MaxTool.Classes.Translator.Translate("txtTempMoods"))
            {
                // Temporary moods and programs share the off/on/toggle set with codes 0, 1 and 2.
                actie = new Actions();
                actie.Actie = MaxTool.Classes.Translator.Translate("txtOff");
                actie.Code = 0;
                Acties.Add(actie);

                actie = new Actions();
                actie.Actie = MaxTool.Classes.Translator.Translate("txtOn");
                actie.Code = 1;
                Acties.Add(actie);

                actie = new Actions();
                actie.Actie = "Toggle";
                actie.Code = 2;
                Acties.Add(actie);
            }
            else if (groep == MaxTool.Classes.Translator.Translate("txtRegime"))
            {
                // One entry per regime, codes 0 to 4, each named from TempRegimeVars at the same
                // index.
                for (int X = 0; X < 5; X++)
                {
                    actie = new Actions();
                    actie.Actie = datas.TempRegimeVars[X].Name;
                    actie.Code = X;
                    Acties.Add(actie);
                }
            }
            else
            {
                // Without an output description nothing can be located; the list was already
                // cleared, so the caller gets an empty list.
                if (omschr == "") return;

                // Looks for the output in each group whose name matches; the first group that
                // yields a hit ends the search.
                for (int X = 0; X < datas.MaxNumberOfGroups; X++)
                {
                    if (datas.GroepTypeVars[X].Name == groep)
                    {
                        int[] adresEnUitgang = new int[2];
                        adresEnUitgang = ZoekUitgang(X, omschr);
                        if (adresEnUitgang != null)
                        {
                            adres = adresEnUitgang[0];
                            uitgang = adresEnUitgang[1];
                            break;
                        }
                    }
                }

                // Adds actions for every module whose address equals the found one; the set
                // depends on the module type byte, and unlisted types add nothing.
                for (int X = 0; X < datas.MaxNumberOfModules; X++)
                {
                    if (System.Convert.ToInt16(datas.ConfigVars[X].Adres) == adres)
                    {
                        switch (datas.ConfigVars[X].Type)
                        {
                            case 0x08: // Relais
                                actie = new Actions();
                                actie.Actie = MaxTool.Classes.Translator.Translate("txtOff");
                                actie.Code = 0;
                                Acties.Add(actie);

                                actie = new Actions();
                                actie.Actie = MaxTool.Classes.Translator.Translate("txtOn");
                                actie.Code = 1;
                                Acties.Add(actie);

                                actie = new Actions();
                                actie.Actie = "Toggle";
                                actie.Code = 2;
                                Acties.Add(actie);
                                break;

                            case 0x04: // Dimmer
                            case 0x10:
                            case 0x18:
                                actie = new Actions();
                                actie.Actie = MaxTool.Classes.Translator.Translate("txtOff");
                                actie.Code = 0;
                                Acties.Add(actie);

                                actie = new Actions();
                                actie.Actie = MaxTool.Classes.Translator.Translate("txtOn");
                                actie.Code = 1;
                                Acties.Add(actie);

                                actie = new Actions();
                                actie.Actie = "Toggle";
                                actie.Code = 2;
                                Acties.Add(actie);

                                // Outputs numbered above 7 get only off/on/toggle; outputs 0 to 7
                                // also get dim levels.
                                if (uitgang > 7)
                                {
                                    break;
                                }

                                // Nine levels: Y = 3 gives "Dim 30%" with code 30, so dim codes 10
                                // to 90 never collide with 0, 1 and 2.
                                for (int Y = 1; Y < 10; Y++)
                                {
                                    actie = new Actions();
                                    actie.Actie = "Dim " + Y * 10 + "%";
                                    actie.Code = Y * 10;
                                    Acties.Add(actie);
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the flat output table for the given display name in group i and converts the index
        /// to a module address and an output, counting 12 outputs per module. For example, index 25
        /// gives address 25 / 12 + 1 = 3 and output 25 - 2 * 12 = 1. Returns null when nothing
        /// matches.
        /// </summary>
        public static int[] ZoekUitgang(int i, string omschr)
        {
            int[] adres = new int[2];
            for (int z = 0; z < (datas.MaxNumberOfModules * datas.MaxNumberOfOutputs); z++)
            {
                if (datas.UitgangVars[z].DisplayName == omschr && datas.UitgangVars[z].Group == i)
                {
                    adres[0] = z / 12 + 1;
                    adres[1] = z - (adres[0] - 1) * 12;
                    return adres;
                }
            }
            return null;
        }
    }
}
