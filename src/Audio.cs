/*
 * Maps the audio type of the first entry in datas.AudioSettingVars to fixed counts of zones,
 * sources (Bronnen) and presets, kept in static fields so any code can read them after VulGegevens
 * has run.
 */
using System;

namespace MaxTool
{
    public class audio
    {
        public static int Zones;
        public static int Bronnen;
        public static int Presets;
        public static int Type;

        /// <summary>
        /// Stelt het aantal zones, bronnen en presets in
        /// </summary>
        public static void VulGegevens()
        {
            // Type is copied before the switch, so it changes even for a value the switch does not
            // list.
            Type = datas.AudioSettingVars[0].Type;
            switch (datas.AudioSettingVars[0].Type)
            {
                //Geen audio
                case 0:
                    Zones = 0;
                    Bronnen = 0;
                    Presets = 0;
                    break;

                case 1:
                    Zones = 4;
                    Bronnen = 2;
                    Presets = 6;
                    break;

                case 2:
                    Zones = 8;
                    Bronnen = 8;
                    Presets = 8;
                    break;

                // Types 3 and 4 give the same counts; type 5 and any other unlisted value leave
                // Zones, Bronnen and Presets as they were, which is zero if VulGegevens never set
                // them.
                case 3:
                    Zones = 4;
                    Bronnen = 4;
                    Presets = 0;
                    break;

                case 4:
                    Zones = 4;
                    Bronnen = 4;
                    Presets = 0;
                    break;

                case 6:
                    Zones = 24;
                    Bronnen = 54;
                    Presets = 0;
                    break;

                case 7:
                    Zones = 16;
                    Bronnen = 64;
                    Presets = 0;
                    break;
            }
        }
    }
}
