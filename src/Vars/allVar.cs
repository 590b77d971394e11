using MaxTool.Classes;
using System.Collections.Generic;

namespace MaxTool.Vars
{
    public class allVar
    {
        /// <summary>
        /// Shared by the whole program and empty until Make runs.
        /// </summary>
        public static List<allVar> AllVars = new List<allVar>();
        private string label;
        /// <summary>
        /// Naam van control die gereset moet worden
        /// </summary>
        public string Label { get => label; set => label = value; }
        private string readCode;
        /// <summary>
        /// variabele die eerst uit PC gelezen moet worden (bv a0)
        /// </summary>
        public string codeRead { get => readCode; set => readCode = value; }
        private string writeCode;
        /// <summary>
        /// variabele die eerst gewist moet worden (bv A0) PC=on
        /// </summary>
        public string codeWrite { get => writeCode; set => writeCode = value; }
        private bool isOn;
        /// <summary>
        /// gebruiken bij het wissen 
        /// In Read wordt de getoonde waarde van zijn Label alleen gewist/op NOT EXIST gezet als hij op TRUE staat
        /// </summary>
        public bool on { get => isOn; set => isOn = value; }
        /// <summary>
        /// Rebuilds the list in a fixed order: configuration, buttons, moods, programs,
        /// temperature, temperature moods, status LEDs, conditions.
        /// </summary>
        public static void Make()
        {
            // Clearing first means a second call replaces the entries instead of adding
            // duplicates, and any earlier selection is lost.
            AllVars.Clear();
            allVar xy1 = new allVar();
            xy1.Label = "txtConfiguration";
            // Every group starts unselected, so nothing is marked for clearing until a caller sets
            // on.
            xy1.on = false;
            xy1.codeRead = "a0";
            // Each write code is the read code with its letter upper-cased, for example a0 and A0.
            xy1.codeWrite = "A0";
            AllVars.Add(xy1);
            //configuratie zoeken
            allVar xy2 = new allVar();
            xy2.Label = "txtButtons";
            xy2.on = false;
            xy2.codeRead = "d4";
            xy2.codeWrite = "D4";
            AllVars.Add(xy2);
            //taster dragen zoeken
            allVar xy3 = new allVar();
            xy3.Label = "txtMoods";
            xy3.on = false;
            xy3.codeRead = "s0";
            xy3.codeWrite = "S0";
            AllVars.Add(xy3);
            //Scene's 
            allVar xy4 = new allVar();
            xy4.Label = "txtPrograms";
            xy4.on = false;
            xy4.codeRead = "p0";
            xy4.codeWrite = "P0";
            AllVars.Add(xy4);
            //Programmas
            allVar xy5 = new allVar();
            xy5.Label = "txtTemperature";
            xy5.on = false;
            xy5.codeRead = "t2";
            xy5.codeWrite = "T2";
            AllVars.Add(xy5);
            allVar xy6 = new allVar();
            xy6.Label = "txtTempMoods";
            xy6.on = false;
            xy6.codeRead = "t4";
            xy6.codeWrite = "T4";
            AllVars.Add(xy6);
            allVar xy7 = new allVar();
            xy7.Label = "txtStatusLeds";
            xy7.on = false;
            xy7.codeRead = "l5";
            xy7.codeWrite = "L5";
            AllVars.Add(xy7);
            //status leds zoeken
            allVar i = new allVar();
            i.Label = "txtConditions";
            i.on = false;
            i.codeRead = "c9";
            i.codeWrite = "C9";
            AllVars.Add(i);
        }
    }

}
