/*
 * Describes one group type and finds, on demand, the outputs assigned to it by scanning the output
 * table of each configured module.
 */
using System;
using System.Collections.Generic;

namespace MaxTool
{
    public class groupTypeVar
    {
        private int _id;						// id uit de database
        private int _typeGroupID;			// gekoppeld aan een van de toegestane groepen
        private string _name;					// beschrijving van het type groep (mag overschreven worden)
        private int _sort;					    // de volgorde waarop ze getoond worden



        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public int TypeGroupID
        {
            get { return _typeGroupID; }
            set { _typeGroupID = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Sort
        {
            get { return _sort; }
            set { _sort = value; }
        }



        /// <summary>
        /// The list is built fresh on every read, so changing the returned list does not change
        /// datas. The group number g is this object's position in datas.GroepTypeVars; if the
        /// object is not in that list, g is -1.
        /// </summary>
        public List<outputVar> Outputs
        {
            get 
            {
                List<outputVar> o = new List<outputVar>();
                int g = datas.GroepTypeVars.IndexOf(this);
                for (int i = 0; i < datas.ConfigVars.Count; i++)
                {
                    // Modules with Adres 255 are skipped. Every other module owns
                    // MaxNumberOfOutputs consecutive entries starting at StartIndex; for example,
                    // StartIndex 24 with 12 outputs reads UitgangVars[24] to [35].
                    if (datas.ConfigVars[i].Adres != 255)
                    {
                        int start = datas.ConfigVars[i].StartIndex;
                        for (int j = 0; j < datas.MaxNumberOfOutputs; j++)
                        {
                            outputVar v = datas.UitgangVars[start + j];
                            if (v.Group == g)
                                o.Add(v);
                        }
                    }
                }
                return o;
            }
        }




    }
}
