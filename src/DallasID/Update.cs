/*
 * Rebuilds datas.UsedIDVars, the flat list of 1-Wire device IDs in use, from the
 * temperature-sensor, temperature-LED and status-LED tables, then adds companion pin entries for
 * dual-pin devices. UpdateAll fixes the order: the first step clears the list, the next two append
 * to it, and CheckDS2413 runs last because it inspects everything gathered so far. A slot is
 * skipped when its first ID byte is 0xFF. Each entry copies the eight ID bytes, the channel and
 * the pin, and gets a numbered display name.
 */
using System;
using System.Collections.Generic;
using MaxTool.Com;
using MaxTool.Classes;

namespace MaxTool.DallasID
{
    public class Update
    {
        public static void UpdateAll()
        {
            // This must run first because it clears UsedIDVars. Calling the later steps without it
            // would append duplicates to the previous contents.
            UpdateUsedTempIDVars();
            UpdateUsedTempLedIDVars();
            UpdateUsedStatusLedVars();
            CheckDS2413();
        }

        /// <summary>
        /// Scans the 24 temperature-sensor slots. Entries are given Type 0 and Pio 0xFF, since
        /// these sensors carry no pin number, and are named "Temp n:" (n is 1-based) plus the zone
        /// name from TempOmsVars.
        /// </summary>
        public static void UpdateUsedTempIDVars()
        {
            datas.UsedIDVars.Clear();
            for (int i = 0; i < 24; i++)
            {
                if (!(datas.TempIDVars[i].ID1 == 0xFF))
                {
                    usedIDVar UsedIDVarTemp = new usedIDVar();
                    UsedIDVarTemp.ID1 = datas.TempIDVars[i].ID1;
                    UsedIDVarTemp.ID2 = datas.TempIDVars[i].ID2;
                    UsedIDVarTemp.ID3 = datas.TempIDVars[i].ID3;
                    UsedIDVarTemp.ID4 = datas.TempIDVars[i].ID4;
                    UsedIDVarTemp.ID5 = datas.TempIDVars[i].ID5;
                    UsedIDVarTemp.ID6 = datas.TempIDVars[i].ID6;
                    UsedIDVarTemp.ID7 = datas.TempIDVars[i].ID7;
                    UsedIDVarTemp.ID8 = datas.TempIDVars[i].ID8;
                    UsedIDVarTemp.Ch = datas.TempIDVars[i].Ch;
                    UsedIDVarTemp.Pio = 0xFF;
                    UsedIDVarTemp.Name = "Temp " + (i + 1).ToString() + ":" + datas.TempOmsVars[i].Name;
                    UsedIDVarTemp.Type = 0;
                    UsedIDVarTemp.Used = true;
                    datas.UsedIDVars.Add(UsedIDVarTemp);
                }
            }
        }

        /// <summary>
        /// Appends, without clearing, one Type 1 entry per assigned temperature-LED slot, keeping
        /// its pin. The name is taken from TempOmsVars at the same index, so an LED and a sensor in
        /// the same zone share the "Temp n:" label.
        /// </summary>
        public static void UpdateUsedTempLedIDVars()
        {
            for (int i = 0; i < 24; i++)
            {
                if (!(datas.TempLedIDVars[i].ID1 == 255))
                {
                    usedIDVar UsedIDVarTemp = new usedIDVar();
                    UsedIDVarTemp.ID1 = datas.TempLedIDVars[i].ID1;
                    UsedIDVarTemp.ID2 = datas.TempLedIDVars[i].ID2;
                    UsedIDVarTemp.ID3 = datas.TempLedIDVars[i].ID3;
                    UsedIDVarTemp.ID4 = datas.TempLedIDVars[i].ID4;
                    UsedIDVarTemp.ID5 = datas.TempLedIDVars[i].ID5;
                    UsedIDVarTemp.ID6 = datas.TempLedIDVars[i].ID6;
                    UsedIDVarTemp.ID7 = datas.TempLedIDVars[i].ID7;
                    UsedIDVarTemp.ID8 = datas.TempLedIDVars[i].ID8;
                    UsedIDVarTemp.Ch = datas.TempLedIDVars[i].Ch;
                    UsedIDVarTemp.Pio = datas.TempLedIDVars[i].Pio;
                    UsedIDVarTemp.Name = "Temp " + (i + 1).ToString() + ":" + datas.TempOmsVars[i].Name;
                    UsedIDVarTemp.Type = 1;
                    UsedIDVarTemp.Used = true;
                    datas.UsedIDVars.Add(UsedIDVarTemp);
                }
            }
        }

        /// <summary>
        /// Appends one Type 1 entry per assigned slot among the 96 status-LED slots, named
        /// "StatusLed n:" plus the LED's own name.
        /// </summary>
        public static void UpdateUsedStatusLedVars()
        {
            for (int i = 0; i < 96; i++)
            {
                if (!(datas.StatusLedVars[i].ID1 == 255))
                {
                    usedIDVar UsedIDVarTemp = new usedIDVar();
                    UsedIDVarTemp.ID1 = datas.StatusLedVars[i].ID1;
                    UsedIDVarTemp.ID2 = datas.StatusLedVars[i].ID2;
                    UsedIDVarTemp.ID3 = datas.StatusLedVars[i].ID3;
                    UsedIDVarTemp.ID4 = datas.StatusLedVars[i].ID4;
                    UsedIDVarTemp.ID5 = datas.StatusLedVars[i].ID5;
                    UsedIDVarTemp.ID6 = datas.StatusLedVars[i].ID6;
                    UsedIDVarTemp.ID7 = datas.StatusLedVars[i].ID7;
                    UsedIDVarTemp.ID8 = datas.StatusLedVars[i].ID8;
                    UsedIDVarTemp.Ch = datas.StatusLedVars[i].Ch;
                    UsedIDVarTemp.Pio = datas.StatusLedVars[i].Pio;
                    UsedIDVarTemp.Name = "StatusLed " + (i + 1).ToString() + ":" + datas.StatusLedVars[i].Name;
                    UsedIDVarTemp.Type = 1;
                    UsedIDVarTemp.Used = true;
                    datas.UsedIDVars.Add(UsedIDVarTemp);
                }
            }
        }
		
        /// <summary>
        /// For every entry with ID1 equal to 58 that uses only one of pins 0 and 1, this adds an
        /// entry for the other pin, copied from it but with Used set to false, so both pins of the
        /// device are listed.
        /// </summary>
        public static void CheckDS2413()
        {
            List<usedIDVar> DS2413List = new List<usedIDVar>();
            // This is a snapshot of the matching entries. Entries added below go only into
            // datas.UsedIDVars, so the Exists checks never see them. Two pin-0 entries for the
            // same device would therefore each add a pin-1 companion.
            DS2413List = datas.UsedIDVars.FindAll(u => u.ID1 == 58);

            for (int i = 0; i < DS2413List.Count; i++)
            {
                // if pin 0 used find pin 1
                if (DS2413List[i].Pio == 0)
                {
                    // Devices are matched on ID2 to ID4 only; ID5 to ID8 are not compared.
                    if (!(DS2413List.Exists(u => u.ID2 == DS2413List[i].ID2 && u.ID3 == DS2413List[i].ID3 && u.ID4 == DS2413List[i].ID4 && u.Pio == 1)))
                    {
                        usedIDVar UsedIDVarTemp = new usedIDVar();

                        UsedIDVarTemp.ID1 = DS2413List[i].ID1;
                        UsedIDVarTemp.ID2 = DS2413List[i].ID2;
                        UsedIDVarTemp.ID3 = DS2413List[i].ID3;
                        UsedIDVarTemp.ID4 = DS2413List[i].ID4;
                        UsedIDVarTemp.ID5 = DS2413List[i].ID5;
                        UsedIDVarTemp.ID6 = DS2413List[i].ID6;
                        UsedIDVarTemp.ID7 = DS2413List[i].ID7;
                        UsedIDVarTemp.ID8 = DS2413List[i].ID8;
                        UsedIDVarTemp.Ch = DS2413List[i].Ch;
                        UsedIDVarTemp.Pio = 1;
                        UsedIDVarTemp.Name = DS2413List[i].Name;
                        UsedIDVarTemp.Type = 1;
                        UsedIDVarTemp.Used = false;
                        datas.UsedIDVars.Add(UsedIDVarTemp);
                    }
                }

                // if pin 1 used find pin 0
                if (DS2413List[i].Pio == 1)
                {
                    // This mirrors the pin-0 case: a lone pin-1 entry gets an unused pin-0
                    // companion.
                    if (!(DS2413List.Exists(u => u.ID2 == DS2413List[i].ID2 && u.ID3 == DS2413List[i].ID3 && u.ID4 == DS2413List[i].ID4 && u.Pio == 0)))
                    {
                        usedIDVar UsedIDVarTemp = new usedIDVar();

                        UsedIDVarTemp.ID1 = DS2413List[i].ID1;
                        UsedIDVarTemp.ID2 = DS2413List[i].ID2;
                        UsedIDVarTemp.ID3 = DS2413List[i].ID3;
                        UsedIDVarTemp.ID4 = DS2413List[i].ID4;
                        UsedIDVarTemp.ID5 = DS2413List[i].ID5;
                        UsedIDVarTemp.ID6 = DS2413List[i].ID6;
                        UsedIDVarTemp.ID7 = DS2413List[i].ID7;
                        UsedIDVarTemp.ID8 = DS2413List[i].ID8;
                        UsedIDVarTemp.Ch = DS2413List[i].Ch;
                        UsedIDVarTemp.Pio = 0;
                        UsedIDVarTemp.Name = DS2413List[i].Name;
                        UsedIDVarTemp.Type = 1;
                        UsedIDVarTemp.Used = false;
                        datas.UsedIDVars.Add(UsedIDVarTemp);
                    }
                }
            }
        }
    }
}
