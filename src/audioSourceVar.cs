using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MaxTool
{
    /// <summary>
    /// One audio source: its name and up to eight preset names; "-" is an unused one.
    /// </summary>
    public class audioSourceVar
    {
        private string name;
        private string p1;
        private string p2;
        private string p3;
        private string p4;
        private string p5;
        private string p6;
        private string p7;
        private string p8;

        public string Name { get { return name; } set { name = value; } }
        public string _1 { get { return p1; } set { p1 = value; } }
        public string _2 { get { return p2; } set { p2 = value; } }
        public string _3 { get { return p3; } set { p3 = value; } }
        public string _4 { get { return p4; } set { p4 = value; } }
        public string _5 { get { return p5; } set { p5 = value; } }
        public string _6 { get { return p6; } set { p6 = value; } }
        public string _7 { get { return p7; } set { p7 = value; } }
        public string _8 { get { return p8; } set { p8 = value; } }

        /// <summary>
        /// The presets the audio system has (audio.Presets of them), preset 1 first.
        /// </summary>
        public List<string> Presets
        {
            get { return new[] { _1, _2, _3, _4, _5, _6, _7, _8 }.Take(audio.Presets).ToList(); }
        }
    }
}
