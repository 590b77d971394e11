/*
 * Holds one TempOmsVars entry as plain get/set properties with no validation; back reads Name and
 * Group to build its name lists and lookups.
 */
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.MaxTemp.code;

namespace MaxTool
{
    public class tempOmsVar
    {
        private string naam;
        /// <summary>
        /// back uses this as an index into GroepTypeVars, and skips the entry when it is 255.
        /// </summary>
        private byte groep;
        private int sort;
        private int id;
        private bool visible;

        public string Name
        {
            get { return naam; }
            set { naam = value; }
        }
        public byte Group
        {
            get { return groep; }
            set { groep = value; }
        }
        public int Sort
        {
            get { return sort; }
            set { sort = value; }
        }
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
    }
}
