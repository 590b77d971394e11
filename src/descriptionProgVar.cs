using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool
{
    /// <summary>
    /// Name, sort order and visibility of one program group; its actions are the programs whose Nr
    /// is this group's index in DescriptionProgVars.
    /// </summary>
    public class descriptionProgVar
    {
        private string name;
        private int sort;
        private bool visible;

        public string Name { get { return name; } set { name = value; } }
        public int Sort { get { return sort; } set { sort = value; } }
        public bool Visible { get { return visible; } set { visible = value; } }

        public List<progVar> Actions
        {
            get
            {
                int nr = datas.DescriptionProgVars.IndexOf(this);
                return datas.ProgVars.FindAll(p => p.Nr == nr);
            }
        }

        public descriptionProgVar()
        {
            this.Name = "-";
            this.Sort = 0;
            this.Visible = true;
        }
    }
}
