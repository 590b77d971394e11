/*
 * Builds a static list of named outputs whose group number falls in a given range, and supports
 * lookups from an output name to its module address and output number. It also derives the
 * distinct group names among those outputs. MaakGroepen must run first: it clears and refills
 * Groepen, and GetAdres, GetNr and SorteerGroepen all read that list. SorteerGroepen rebuilds
 * GroepenSort from Groepen, so it has to run again after each MaakGroepen.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MaxTool.Classes
{
    public class GroupOffType
    {
        private string naam;
        private int index;
        private int nummer;
        private string groep;

        public static List<GroupOffType> Groepen = new List<GroupOffType>();
        public static List<string> GroepenSort = new List<string>();

        /// <summary>
        /// Holds the entry being built inside MaakGroepen; it is replaced on each matching output.
        /// </summary>
        private static GroupOffType gr;

        public GroupOffType()
        { }



        public string Naam { get { return naam; } set { naam = value; } }
        public int Adres { get { return index; } set { index = value; } }
        public int Nummer { get { return nummer; } set { nummer = value; } }
        public string Groep { get { return groep; } set { groep = value; } }



        /// <summary>
        /// Returns the Adres of the first entry whose Naam matches exactly, which is
        /// case-sensitive. It returns 255 when nothing matches, including when Groepen is empty.
        /// </summary>
        public static int GetAdres(string naam)
        {
            foreach (GroupOffType g in Groepen)
            {
                if (g.Naam == naam)
                    return g.Adres;
            }
            return 255;
        }


        public static int GetNr(string naam)
        {
            foreach (GroupOffType g in Groepen)
            {
                if (g.Naam == naam)
                    return g.Nummer;
            }
            return 255;
        }



        public static void MaakGroepen(int min, int max)
        {
            Groepen.Clear();

            for (int i = 0; i < datas.MaxNumberOfModules * datas.MaxNumberOfOutputs; i++)
            {
                // min is inclusive and max is exclusive, so MaakGroepen(0, 5) takes groups 0 to 4.
                if (datas.UitgangVars[i].Group >= min && datas.UitgangVars[i].Group < max)
                {
                    gr = new GroupOffType();

                    gr.Naam = datas.UitgangVars[i].Name;

                    // The flat output index is split into module and position by twelves: i = 27
                    // gives Adres 2 and Nummer 3.
                    gr.Adres = i / 12;
                    gr.Nummer = i - gr.Adres * 12;
                    gr.Groep = datas.GroepTypeVars[datas.UitgangVars[i].Group].Name;

                    Groepen.Add(gr);
                }
            }



        }

        public static void SorteerGroepen()
        {
            GroepenSort.Clear();

            for (int i = 0; i < Groepen.Count; i++)
            {
                // Contains keeps each group name once, at the position where it first appears; the
                // list is not sorted alphabetically.
                if (!GroepenSort.Contains(Groepen[i].Groep))
                    GroepenSort.Add(Groepen[i].Groep);
            }


        }




    }
}
