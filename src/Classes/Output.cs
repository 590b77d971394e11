/*
 * Builds and queries a shared static list of selectable outputs for one group at a time, using the
 * global datas tables. MaakUitgangen clears UitgangenGroep and refills it depending on which
 * translated group name it receives. MaakUitgangenBepaaldType filters module outputs by group,
 * type and position range, and can append without clearing. MaakUitgangenZonderType rebuilds
 * through MaakUitgangen and then strips the given types. The static Get methods scan whatever the
 * last build left, matching either groep and naam or adres and nr, so they only see entries from
 * the most recent build.
 */
using System;
using System.Collections.Generic;

namespace MaxTool.Classes
{
    public class Output
    {
        /// <summary>
        /// Shared by every caller: each Maak method writes into it and each Get method reads from
        /// it, so a later build replaces or extends what earlier lookups saw.
        /// </summary>
        public static List<Output> UitgangenGroep = new List<Output>();

        /// <summary>
        /// Scratch reference reused by the builders; each new item is assigned here and then added,
        /// so after a build it holds the last item added.
        /// </summary>
        static Output output;

        private string naam;            //Omschrijving
        private string groep;           //Omschrijving van de groep
        private int nr;                 //Nr van de uitgang/het scenario/programma
        private int type;               //Type
        private int adres;              //Adres van de module
        private bool sort;              //Sorteren op naam of niet
        private int unity;              //Flag om eenheid te tonen

        /// <summary>
        /// Returns the Type of the first entry whose Groep and Naam both match, or 255 when none
        /// does; GetAdres and GetNr below use the same linear scan and the same 255 fallback.
        /// </summary>
        public static int GetType(string groep, string naam)
        {
            foreach (Output o in UitgangenGroep)
            {
                if (o.Groep == groep && o.Naam == naam) return o.Type;
            }
            return 255;
        }

        public static int GetAdres(string groep, string naam)
        {
            foreach (Output o in UitgangenGroep)
            {
                if (o.Groep == groep && o.Naam == naam) return o.Adres;
            }
            return 255;
        }

        public static int GetNr(string groep, string naam)
        {
            foreach (Output o in UitgangenGroep)
            {
                if (o.Groep == groep && o.Naam == naam) return o.Nr;
            }
            return 255;
        }

        /// <summary>
        /// Reverse lookup by module address and number: the first entry with both Adres and Nr
        /// equal wins, and an empty string comes back when nothing matches; GetNaam works the same
        /// way.
        /// </summary>
        public static string GetGroep(int adres, int nr)
        {
            foreach (Output o in UitgangenGroep)
            {
                if (o.Adres == adres && o.Nr == nr) return o.Groep;
            }
            return "";
        }

        public static string GetNaam(int adres, int nr)
        {
            foreach (Output o in UitgangenGroep)
            {
                if (o.Adres == adres && o.Nr == nr) return o.Naam;
            }
            return "";
        }

        /// <summary>
        /// Falls back to true when no entry matches, so an unknown output counts as sorted by name.
        /// </summary>
        public static bool GetSort(int adres, int nr)
        {
            foreach (Output o in UitgangenGroep)
            {
                if (o.Adres == adres && o.Nr == nr) return o.Sort;
            }
            return true;
        }

        /// <summary>
        /// An unknown groep and naam pair yields 0; only analog entries (copied from AnalogMaxVars)
        /// and thermostat entries (fixed 2) are built with a Unity that can be nonzero.
        /// </summary>
        public static int GetUnity(string groep, string naam)
        {
            foreach (Output o in UitgangenGroep)
            {
                if (o.Groep == groep && o.Naam == naam) return o.Unity;
            }
            return 0;
        }

        public string Naam
        {
            get { return naam; }
            set { naam = value; }
        }

        public string Groep
        {
            get { return groep; }
            set { groep = value; }
        }

        public int Nr
        {
            get { return nr; }
            set { nr = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public int Adres
        {
            get { return adres; }
            set { adres = value; }
        }

        public bool Sort
        {
            get { return sort; }
            set { sort = value; }
        }

        public int Unity
        {
            get { return unity; }
            set { unity = value; }
        }


        /// <summary>
        /// Clears UitgangenGroep and rebuilds it for one group, chosen by comparing groep with
        /// translated names, so callers must pass the text Translator.Translate returns. The tests
        /// form three separate chains: the analog block alone, then audio through temp moods, then
        /// regime versus everything else. A name matched in an earlier chain is therefore still
        /// compared in the later ones.
        /// </summary>
        public static void MaakUitgangen(string groep)
        {
            UitgangenGroep.Clear();
            if (groep == Translator.Translate("txtAnalogMax"))
            {
                // All analog entries share Adres 86, so they are told apart only by the Nr taken
                // from AnalogMaxVars.
                for (int i = 0; i < datas.AnalogMaxVars.Count; i++)
                {
                    output = new Output()
                    {
                        Naam = datas.AnalogMaxVars[i].Name,
                        Nr = datas.AnalogMaxVars[i].Nr,
                        Groep = groep,
                        Type = (int)actionEnum.AnalogeMaxIngang,
                        Adres = 86,
                        Sort = true,
                        Unity = datas.AnalogMaxVars[i].Unity
                    };
                    UitgangenGroep.Add(output);
                }
            }

            if (groep == Translator.Translate("txtAudio"))
            {
                for (int i = 0; i < audio.Zones; i++)
                {
                    // Zones named "-" are left out; the zone index goes into the address instead
                    // of Nr, so zone 2 gets Adres 162 with Nr 0.
                    if (datas.AudioZoneVars[i].Name != "-")
                    {
                        output = new Output()
                        {
                            Naam = datas.AudioZoneVars[i].Name,
                            Nr = 0,
                            Groep = groep,
                            Type = (int)actionEnum.Audio,
                            Adres = 160 + i,
                            Sort = true,
                            Unity = 0
                        };
                        UitgangenGroep.Add(output);
                    }
                }
            }

            else if (groep == Translator.Translate("txtMoods"))
            {
                for (int i = 0; i < datas.MaxNumberOfMoods; i++)
                {
                    // Only moods with at least one action are listed; the label is 1-based while
                    // Nr stays 0-based, so slot 0 named A becomes "1 - A" with Nr 0.
                    if (datas.DescriptionSferenVars[i].Actions.Count > 0)
                    {
                        output = new Output()
                        {
                            Naam = (i + 1) + " - " + datas.DescriptionSferenVars[i].Name,
                            Nr = i,
                            Groep = groep,
                            Type = (int)actionEnum.Sfeer,
                            Adres = 83,
                            Sort = false,
                            Unity = 0
                        };
                        UitgangenGroep.Add(output);
                    }
                }
            }

            else if (groep == Translator.Translate("txtPrograms"))
            {
                // A program group is listed when any program slot has Nr equal to the group index;
                // its label comes from DescriptionProgVars at that group index.
                for (int i = 0; i < datas.MaxNumberOfProgramGroups; i++)
                {
                    for (int j = 0; j < datas.MaxNumberOfPrograms; j++)
                    {
                        if (datas.ProgVars[j].Nr == i)
                        {
                            output = new Output()
                            {
                                Naam = (i + 1) + " - " + datas.DescriptionProgVars[i].Name,
                                Nr = i,
                                Groep = groep,
                                Type = (int)actionEnum.Programma,
                                Adres = 87,
                                Sort = false,
                                Unity = 0
                            };
                            UitgangenGroep.Add(output);
                            // Leaves the inner scan after the first hit, so three programs in
                            // group 0 still give a single entry.
                            break;
                        }
                    }
                }
            }

            else if (groep == Translator.Translate("txtTempMoods"))
            {
                // Same once-per-index pattern as programs: temp mood i is listed when any
                // MaxTempsferenVars slot has Nr i, labelled from DescriptionMaxTempsferenVars[i].
                for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
                {
                    for (int j = 0; j < datas.MaxNumberOfTempSferen; j++)
                    {
                        if (datas.MaxTempsferenVars[j].Nr == i)
                        {
                            output = new Output()
                            {
                                Naam = (i + 1) + " - " + datas.DescriptionMaxTempsferenVars[i].Name,
                                Nr = i,
                                Groep = groep,
                                Type = (int)actionEnum.TempSfeer,
                                Adres = 85,
                                Sort = false,
                                Unity = 0
                            };
                            UitgangenGroep.Add(output);
                            break;
                        }
                    }
                }
            }


            // Reached for every groep, including those handled above; the regime group yields
            // exactly one fixed entry.
            if (groep == Translator.Translate("txtRegime"))
            {
                output = new Output()
                {
                    Naam = "Regime",
                    Nr = 0,
                    Groep = groep,
                    Type = (int)actionEnum.Regime,
                    Adres = 94,
                    Sort = true,
                    Unity = 0
                };
                UitgangenGroep.Add(output);
            }

            else if (groep != "" && groep != "-")
            {
                // Empty and "-" names produce nothing; the default group collects module outputs
                // with Group 255, and any other name is looked up in GroepTypeVars.
                if (groep == Translator.Translate("txtDefaultGroup"))
                {
                    for (int i = 0; i < datas.MaxNumberOfModules; i++)
                    {
                        configVar config = datas.ConfigVars[i];

                        // Modules with Adres 255 are skipped; each used module owns
                        // MaxNumberOfOutputs consecutive slots in UitgangVars starting at its
                        // StartIndex.
                        if (config.Adres != 255)
                        {
                            for (int j = 0; j < datas.MaxNumberOfOutputs; j++)
                            {
                                outputVar ingang = datas.UitgangVars[config.StartIndex + j];

                                // Outputs with Type -1 are left out even when ungrouped.
                                if (ingang.Group == 255 && ingang.Type != -1)
                                {
                                    output = new Output()
                                    {
                                        Naam = ingang.DisplayName,
                                        Nr = ingang.OutputID,
                                        Groep = groep,
                                        Type = ingang.Type,
                                        Adres = config.Adres,
                                        Sort = true,
                                        Unity = 0
                                    };
                                    UitgangenGroep.Add(output);
                                }
                            }
                        }
                    }
                }

                else
                {
                    for (int i = 0; i < datas.MaxNumberOfGroups; i++)
                    {
                        // The loop does not stop at the first match, so every GroepTypeVars index
                        // named groep is processed and duplicate names merge their outputs into
                        // one list.
                        if (datas.GroepTypeVars[i].Name == groep)
                        {
                            int g = i;

                            for (int j = 0; j < datas.MaxNumberOfModules; j++)
                            {
                                configVar config = datas.ConfigVars[j];

                                if (config.Adres != 255)
                                {
                                    for (int k = 0; k < datas.MaxNumberOfOutputs; k++)
                                    {
                                        outputVar ingang = datas.UitgangVars[config.StartIndex + k];

                                        // No Type filter applies here, unlike the default group,
                                        // so a Type -1 output in this group is listed.
                                        if (ingang.Group == g)
                                        {
                                            output = new Output()
                                            {
                                                Naam = ingang.DisplayName,
                                                Nr = ingang.OutputID,
                                                Groep = groep,
                                                Type = ingang.Type,
                                                Adres = config.Adres,
                                                Sort = true,
                                                Unity = 0
                                            };
                                            UitgangenGroep.Add(output);
                                        }
                                    }
                                }
                            }

                            // Thermostat zones with the same group index are appended after the
                            // module outputs, with Nr set to the zone index.
                            for (int j = 0; j < datas.MaxNumberOfTempZones; j++)
                            {
                                if (datas.TempOmsVars[j].Group == g)
                                {
                                    output = new Output()
                                    {
                                        Naam = datas.TempOmsVars[j].Name,
                                        Nr = j,
                                        Groep = groep,
                                        Type = (int)actionEnum.Thermostaat,
                                        Adres = 91,
                                        Sort = true,
                                        Unity = 2
                                    };
                                    UitgangenGroep.Add(output);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends module outputs of one group and one exact Type, limited to positions van through
        /// tot in each module (1-based and inclusive): van 1 and tot 8 scan offsets 0 to 7 from
        /// StartIndex. With clr false, results add to what UitgangenGroep already holds, so
        /// repeated calls can gather several types.
        /// </summary>
        public static void MaakUitgangenBepaaldType(string groep, int type, int van, int tot, bool clr)
        {
            // Empty or "-" groups return before clearing, so the list stays untouched even when
            // clr is true.
            if (groep == "" || groep == "-") return;

            if (clr) UitgangenGroep.Clear();

            // 999 marks a name that matched no group; 255 is the group index that default-group
            // outputs carry.
            int groepsIndex = 999;

            if (groep == Translator.Translate("txtDefaultGroup"))
            {
                groepsIndex = 255;  //Default groep
            }
            else
            {
                // The first matching name wins here, whereas MaakUitgangen processes every
                // duplicate.
                for (int i = 0; i < datas.MaxNumberOfGroups; i++)
                {
                    if (datas.GroepTypeVars[i].Name == groep)
                    {
                        groepsIndex = i; //Groepsindex
                        break;
                    }
                }
            }
            // An unknown name returns here, after the list may already have been cleared.
            if (groepsIndex == 999) return;

            for (int i = 0; i < datas.MaxNumberOfModules; i++) //Filter weg wat niet voor deze groep is
            {
                configVar config = datas.ConfigVars[i];

                if (config.Adres != 255)
                {
                    for (int j = van - 1; j < tot; j++)
                    {
                        outputVar ingang = datas.UitgangVars[config.StartIndex + j];

                        if (ingang.Group == groepsIndex && ingang.Type == type)
                        {
                            output = new Output()
                            {
                                Naam = ingang.DisplayName,
                                Nr = ingang.OutputID,
                                Groep = groep,
                                Type = ingang.Type,
                                Adres = config.Adres,
                                Sort = true,
                                Unity = 0
                            };
                            UitgangenGroep.Add(output);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the full list for groep through MaakUitgangen, then drops every entry whose Type
        /// appears in types; an empty types list leaves the build unchanged.
        /// </summary>
        public static void MaakUitgangenZonderType(string groep, List<int> types)
        {
            MaakUitgangen(groep);

            // Matches are collected first and removed afterwards; a type listed twice collects the
            // same items twice, and the extra Remove calls find nothing and return false.
            List<Output> itemsRemove = new List<Output>();

            for (int j = 0; j < types.Count; j++)
            {
                itemsRemove.AddRange(UitgangenGroep.FindAll(xx => xx.Type == types[j]));
            }

            for (int j = 0; j < itemsRemove.Count; j++)
            {
                UitgangenGroep.Remove(itemsRemove[j]);
            }
        }


    }
}
