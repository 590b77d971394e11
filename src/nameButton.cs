/*
 * Holds nineteen string names, Max and A to R, as plain auto-properties with no logic. Each one
 * stays null until it is set, and nothing checks or limits the value it is given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool
{
    /// <summary>
    /// Names of one button set: Max and A to R; "-" is an unused one.
    /// </summary>
    public class nameButton
    {
        public string Max { get; set; }
        public string A { get; set; }
        public string B { get; set; }
        public string C { get; set; }
        public string D { get; set; }
        public string E { get; set; }
        public string F { get; set; }
        public string G { get; set; }
        public string H { get; set; }
        public string I { get; set; }
        public string J { get; set; }
        public string K { get; set; }
        public string L { get; set; }
        public string M { get; set; }
        public string N { get; set; }
        public string O { get; set; }
        public string P { get; set; }
        public string Q { get; set; }
        public string R { get; set; }
    }
}
