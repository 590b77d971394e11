/*
 * Builds one flat, static list of every output the project can address, taken from the project
 * tables in datas, and looks entries up in it by name or by address. MaakUitgangen must run first:
 * it clears Uitgangen and refills it, and the Get methods only scan whatever it holds at that
 * moment. The forward lookups take a (Groep, Naam) pair and return Type, Adres or Nr, with 255
 * when nothing matches. The reverse lookups take an (Adres, Nr) pair and return Groep or Naam,
 * with an empty string when nothing matches. Every lookup is a linear scan, and the first matching
 * entry wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MaxTool.Classes
{
    public class OutputAll
    {
        /// <summary>
        /// Scratch reference to the entry MaakUitgangen is currently filling; after a rebuild it
        /// still points at the closing sentinel entry.
        /// </summary>
        private static OutputAll outputall;

        private string Naam_;
        public string Naam
        {
            get { return this.Naam_; }
            set { this.Naam_ = value; }
        }

        private string Groep_;
        public string Groep
        {
            get { return this.Groep_; }
            set { this.Groep_ = value; }
        }

        private int Nr_;
        public int Nr
        {
            get { return this.Nr_; }
            set { this.Nr_ = value; }
        }

        private int Type_;
        public int Type
        {
            get { return this.Type_; }
            set { this.Type_ = value; }
        }

        private int Adres_;
        public int Adres
        {
            get { return this.Adres_; }
            set { this.Adres_ = value; }
        }

        private int Unity_;
        public int Unity
        {
            get { return this.Unity_; }
            set { this.Unity_ = value; }
        }

        public OutputAll() { }

        /// <summary>
        /// Shared by all callers, and rebuilt in place by MaakUitgangen, so references held to it
        /// see each rebuild.
        /// </summary>
        public static List<OutputAll> Uitgangen = new List<OutputAll>();

        /// <summary>
        /// Returns the Type of the first entry whose Groep and Naam both match exactly. A missing
        /// pair gives 255, so a caller can't tell "not found" apart from an entry that stores 255.
        /// The closing sentinel stores 255 too, so GetType("", "") also gives 255.
        /// </summary>
        public static int GetType(string groep, string naam)
        {
            foreach (OutputAll uitgang in Uitgangen)
            {
                if ((uitgang.Groep == groep) && (uitgang.Naam == naam)) return uitgang.Type; 
            }

            return 255;
        }

        /// <summary>
        /// Same scan as GetType, returning Adres instead, with 255 when no (Groep, Naam) pair
        /// matches.
        /// </summary>
        public static int GetAdres(string groep, string naam)
        {
            foreach (OutputAll uitgang in Uitgangen)
            {
                if ((uitgang.Groep == groep) && (uitgang.Naam == naam)) return uitgang.Adres;
            }

            return 255;
        }

        /// <summary>
        /// Same scan as GetType, returning Nr instead, with 255 when no (Groep, Naam) pair matches.
        /// </summary>
        public static int GetNr(string groep, string naam)
        {
            foreach (OutputAll uitgang in Uitgangen)
            {
                if ((uitgang.Groep == groep) && (uitgang.Naam == naam)) return uitgang.Nr;
            }

            return 255;
        }

        /// <summary>
        /// Reverse lookup of an entry's Groep by address. MaakUitgangen gives each audio zone its
        /// own address of 160 plus its index, so inside that range only the address is compared and
        /// nr is ignored. With audio.Zones = 4, adres 162 matches zone 2 whatever nr is. Outside
        /// that range several entries share one address (every mood uses 83), so both the address
        /// and Nr must match.
        /// </summary>
        public static string GetGroep(int adres, int nr)
        {
            if (adres >= 160 && adres < 160 + audio.Zones)
            {
                foreach (OutputAll uitgang in Uitgangen)
                {
                    if (uitgang.Adres == adres) return uitgang.Groep;
                }
            }
            else
            {
                // For example adres 83 with nr 4 finds the fifth mood, provided that mood was
                // added to the list.
                foreach (OutputAll uitgang in Uitgangen)
                {
                    if ((uitgang.Adres == adres) && (uitgang.Nr == nr)) return uitgang.Groep;
                }
            }

            return "";
        }

        /// <summary>
        /// Same address and number matching as GetGroep, returning Naam instead.
        /// </summary>
        public static string GetNaam(int adres, int nr)
        {
            if (adres >= 160 && adres < 160 + audio.Zones)
            {
                foreach (OutputAll uitgang in Uitgangen)
                {
                    if (uitgang.Adres == adres) return uitgang.Naam;
                }
            }
            else
            {
                foreach (OutputAll uitgang in Uitgangen)
                {
                    if ((uitgang.Adres == adres) && (uitgang.Nr == nr)) return uitgang.Naam;
                }
            }

            return "";
        }

        public static void MaakUitgangen()
        {
            // Clearing first makes each call a full rebuild rather than an append, so calling it
            // twice never leaves duplicate entries.
            Uitgangen.Clear();

            int[] AnalogMaxUnity = new int[4];

            // One entry for each AnalogMaxVars item; these entries are the only ones that copy
            // Unity from their source.
            for (int i = 0; i < datas.AnalogMaxVars.Count; i++)
            {
                outputall = new OutputAll();
                outputall.Naam = datas.AnalogMaxVars[i].Name;
                outputall.Nr = datas.AnalogMaxVars[i].Nr;
                outputall.Groep = Translator.Translate("txtAnalogMax");
                outputall.Type = 22;
                outputall.Adres = 86;
                outputall.Unity = datas.AnalogMaxVars[i].Unity;

                Uitgangen.Add(outputall);
            }

            // A single fixed entry with Nr 0 and Unity 3.
            outputall = new OutputAll();
            outputall.Naam = "Regime";
            outputall.Nr = 0;
            outputall.Groep = Translator.Translate("txtRegime");
            outputall.Type = 21;
            outputall.Adres = 94;
            outputall.Unity = 3;
            Uitgangen.Add(outputall);

            // Audio zones named "-" are skipped, so Nr keeps the zone index and can have gaps.
            // Adres is 160 + i, which is the range GetGroep and GetNaam test for.
            for (int i = 0; i < audio.Zones; i++)
            {
                if (datas.AudioZoneVars[i].Name != "-")
                {
                    outputall = new OutputAll();
                    outputall.Naam = datas.AudioZoneVars[i].Name;
                    outputall.Nr = i;
                    outputall.Groep = Translator.Translate("txtAudio");
                    outputall.Type = 15;
                    outputall.Adres = 160 + i;
                    outputall.Unity = 0;
                    Uitgangen.Add(outputall);
                }
            }

            // Moods named "-" are skipped. Every mood shares Adres 83 and is told apart by Nr, the
            // 0-based index.
            for (int i = 0; i < datas.MaxNumberOfMoods; i++)
            {
                if (datas.DescriptionSferenVars[i].Name != "-")
                {
                    outputall = new OutputAll();
                    // The displayed name gets a 1-based prefix: index 0 with the name "Hal"
                    // becomes "1 - Hal".
                    outputall.Naam = (i + 1) + " - " + datas.DescriptionSferenVars[i].Name;
                    outputall.Nr = i;
                    outputall.Groep = Translator.Translate("txtMoods");
                    outputall.Type = 12;
                    outputall.Adres = 83;
                    outputall.Unity = 0;
                    Uitgangen.Add(outputall);
                }
            }

            // Adds one entry per program group i, but only when at least one ProgVars item in the
            // first MaxNumberOfPrograms has Nr equal to i.
            for (int i = 0; i < datas.MaxNumberOfProgramGroups; i++)
            {
                for (int j = 0; j < datas.MaxNumberOfPrograms; j++)
                {
                    if (datas.ProgVars[j].Nr == i)
                    {
                        outputall = new OutputAll();
                        outputall.Naam = (i + 1) + " - " + datas.DescriptionProgVars[i].Name;
                        outputall.Nr = i;
                        outputall.Groep = Translator.Translate("txtPrograms");
                        outputall.Type = 14;
                        outputall.Adres = 87;
                        outputall.Unity = 0;
                        Uitgangen.Add(outputall);
                        // Stops scanning at the first matching program, so a group used by several
                        // programs is still listed once.
                        break;
                    }
                }
            }

            // Same one-entry-per-index scan as the program groups, checked against
            // MaxTempsferenVars.Nr.
            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
            {
                for (int j = 0; j < datas.MaxNumberOfTempSferen; j++)
                {
                    if (datas.MaxTempsferenVars[j].Nr == i)
                    {
                        outputall = new OutputAll();
                        outputall.Naam = (i + 1) + " - " + datas.DescriptionMaxTempsferenVars[i].Name;
                        outputall.Nr = i;
                        outputall.Groep = Translator.Translate("txtTempMoods");
                        outputall.Type = 19;
                        outputall.Adres = 85;
                        outputall.Unity = 0;
                        Uitgangen.Add(outputall);
                        break;
                    }
                }
            }

            // Modules en ingestelde outputs
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                // Modules whose Adres is 255 are passed over and contribute no outputs.
                configVar config = datas.ConfigVars[i];
                if (config.Adres != 255)
                {
                    for (int j = 0; j < datas.MaxNumberOfOutputs; j++)
                    {
                        // Each module owns MaxNumberOfOutputs consecutive UitgangVars items,
                        // starting at its StartIndex.
                        outputVar uitgang = datas.UitgangVars[config.StartIndex + j];

                        // An output with a valid group index takes that group's name. Otherwise it
                        // is listed under the default group, but only when its Type is not -1.
                        if (uitgang.Group >= 0 && uitgang.Group < datas.GroepTypeVars.Count)
                        {
                            outputall = new OutputAll();
                            outputall.Naam = uitgang.DisplayName;
                            outputall.Nr = uitgang.OutputID;
                            outputall.Groep = datas.GroepTypeVars[uitgang.Group].Name;
                            outputall.Type = uitgang.Type;
                            outputall.Adres = config.Adres;
                            outputall.Unity = 0;
                            Uitgangen.Add(outputall);
                        }
                        else if (uitgang.Type != -1)
                        {
                            // Nr is the OutputID, and Adres is the module's address, so GetGroep
                            // and GetNaam find module outputs by that pair.
                            outputall = new OutputAll();
                            outputall.Naam = uitgang.DisplayName;
                            outputall.Nr = uitgang.OutputID;
                            outputall.Groep = Translator.Translate("txtDefaultGroup");
                            outputall.Type = uitgang.Type;
                            outputall.Adres = config.Adres;
                            outputall.Unity = 0;
                            Uitgangen.Add(outputall);
                        }
                    }
                }
            }

            for (int i = 0; i < datas.MaxNumberOfTempZones; i++)
            {
                // Temperature zones whose Group is 255 are left out; the others take their Groep
                // from GroepTypeVars by that index.
                if (datas.TempOmsVars[i].Group != 255)
                {
                    outputall = new OutputAll();
                    outputall.Naam = datas.TempOmsVars[i].Name;
                    outputall.Nr = i;
                    outputall.Groep = datas.GroepTypeVars[datas.TempOmsVars[i].Group].Name;
                    outputall.Type = 91;
                    outputall.Adres = 91;
                    outputall.Unity = 0;
                    Uitgangen.Add(outputall);
                }
            }

            // Closing entry with empty Groep and Naam and 255 for Nr, Type and Adres; a reverse
            // lookup of (255, 255) lands on it and returns "".
            outputall = new OutputAll();
            outputall.Naam = "";
            outputall.Nr = 255;
            outputall.Groep = "";
            outputall.Type = 255;
            outputall.Adres = 255;
            outputall.Unity = 0;
            Uitgangen.Add(outputall);          

        }
    }
}
