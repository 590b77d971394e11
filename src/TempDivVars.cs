/*
 * Writes and reads project settings as XML files in the folder named by
 * datas.SettingsVars[0].projectPath, and fills some datas lists with placeholder or embedded
 * values. Each file loader checks a root "version" attribute and copies elements, in document
 * order, into entries already held at fixed indices of the static datas collections. A loader
 * returns an empty string when it finishes or when it shows a translated "corrupt" warning, and
 * returns the file name when the file is not found. A loader that fails partway keeps every value
 * it assigned before the failure. The default loaders and the conversion loader first clear their
 * list and then append new entries.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace MaxTool
{
    /// <summary>
    /// Save tempdiv.xml file
    /// </summary>
    public class saveTempDivVars {
        /// <summary>
        /// Builds a "tempdiv" root holding 24 "id" elements, one per TempDivVars index from 0 to
        /// 23, each with eight child values converted to text. loadTempDivVars reads the "id"
        /// elements back in document order, so the write order decides which index each entry
        /// returns to. datas.TempDivVars must hold at least 24 entries.
        /// </summary>
        public static void Save() {
            // create XML structure to save
            XElement outputNames = new XElement("tempdiv");
            // loadTempDivVars reads entries only when this attribute is exactly "1.0". With any
            // other value it returns without reading any entry.
            outputNames.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {
                // The room number shown is 1-based: i = 0 gives "Ruimte 1". The loader reads only
                // "id" elements, so these comments do not affect loading.
                outputNames.Add(new XComment("Ruimte " + (i + 1).ToString()));
                // The brace block only limits the scope of id1 to id8. x is built the same without
                // it.
                XElement x = new XElement("id"); {
                    // These element names must match the names loadTempDivVars looks up. If "pomp"
                    // or "afw" is renamed, the whole load ends in the corrupt warning. If another
                    // name is renamed, the loader falls back to that field's default.
                    XElement id1 = new XElement("pomp") { Value = Convert.ToString(datas.TempDivVars[i].Pomp) };
                    XElement id2 = new XElement("afw") { Value = Convert.ToString(datas.TempDivVars[i].Afw) };
                    XElement id3 = new XElement("addressAircoVentiel") { Value = Convert.ToString(datas.TempDivVars[i].AddressAircoVentiel) };
                    XElement id4 = new XElement("outputAircoVentiel") { Value = Convert.ToString(datas.TempDivVars[i].OutputAircoVentiel) };
                    XElement id5 = new XElement("deltaT") { Value = Convert.ToString(datas.TempDivVars[i].DeltaT) };
                    XElement id6 = new XElement("addressAircoVentilator") { Value = Convert.ToString(datas.TempDivVars[i].AddressAircoVentilator) };
                    XElement id7 = new XElement("outputAircoVentilator") { Value = Convert.ToString(datas.TempDivVars[i].OutputAircoVentilator) };
                    XElement id8 = new XElement("aircoVentilatorDelay") { Value = Convert.ToString(datas.TempDivVars[i].AircoVentilatorDelay) };
                    x.Add(id1);
                    x.Add(id2);
                    x.Add(id3);
                    x.Add(id4);
                    x.Add(id5);
                    x.Add(id6);
                    x.Add(id7);
                    x.Add(id8);

                }

                outputNames.Add(x);
            }
            // XElement.Save replaces any existing tempdiv.xml at this path.
            outputNames.Save(datas.SettingsVars[0].projectPath + "\\tempdiv.xml");
        }
    }
    /// <summary>
    /// load outputnames.xml file
    /// </summary>
    public class loadUitgangVars {
        /// <summary>
        /// Version "1.0" files are filled into consecutive output slots. Any other version is
        /// mapped onto the configured modules. The method returns "" on success or after a corrupt
        /// warning, and "outputnames.xml" when the file is not found.
        /// </summary>
        public static string Load() {
            try {
                XElement xType = XElement.Load(datas.SettingsVars[0].projectPath + "\\outputnames.xml");
                // If there is no version attribute, First() throws and the load ends in the
                // corrupt warning.
                String projectXMLVersion = xType.Attributes("version").First().Value;                
                if (projectXMLVersion.Equals("1.0"))
                {
                    // old output names file
                    int k = (byte)'A';
                    // (byte)'A' is 65, so k starts at (65 - 1) * 12 = 768. That is the slot the
                    // newer layout gives to address 65, output 0. Each "output" element then fills
                    // the next slot in turn.
                    k = (k - 1) * 12;
                    foreach (XElement xe in xType.Descendants("output"))
                    {
                        // Indices are not checked here. A slot past the end of UitgangVars throws,
                        // and the load ends in the corrupt warning with the earlier outputs
                        // already filled.
                        outputVar outp = datas.UitgangVars[k];
                        // "description" and "groupe" have no fallback. If either is missing,
                        // .Value on null throws and the rest of the file is abandoned.
                        outp.Name = Convert.ToString(xe.Element("description").Value).Trim();
                        outp.Group = Convert.ToByte(xe.Element("groupe").Value);
                        // Each optional field falls back to its default when the element is
                        // missing or does not parse.
                        try { outp.Locks = Convert.ToInt16(xe.Element("lock").Value); }
                        catch { outp.Locks = 0; }
                        // A stored lock of -1 is treated the same as no lock.
                        if (outp.Locks == -1) outp.Locks = 0;
                        try { outp.Icon = Convert.ToInt16(xe.Element("icon").Value); }
                        catch { outp.Icon = 0; }
                        try { outp.GlobalName = Convert.ToString(xe.Element("globalName").Value); }
                        catch { outp.GlobalName = ""; }
                        // A missing visibility value defaults to shown.
                        try { outp.Visible = Convert.ToBoolean(xe.Element("visible").Value); }
                        catch { outp.Visible = true; }
                        try { outp.Type = Convert.ToInt16(xe.Element("type").Value); }
                        catch { outp.Type = -1; }
                        try { outp.Sort = Convert.ToInt16(xe.Element("sort").Value); }
                        catch { outp.Sort = 0; }
                        try { outp.LinkedID = Convert.ToInt16(xe.Element("linkedID").Value); }
                        catch { outp.LinkedID = 0; }
                        try { outp.CustomGroupID = Convert.ToInt16(xe.Element("customGroupID").Value); }
                        catch { outp.CustomGroupID = 0; }
                        try { outp.GlobalSort = Convert.ToInt16(xe.Element("globalSort").Value); }
                        catch { outp.GlobalSort = 0; }
                        try { outp.Pulse = Convert.ToByte(xe.Element("pulse").Value); }
                        catch { outp.Pulse = 255; }
                        // k advances once per element, so slots follow the element order in the
                        // file.
                        k++;
                    }
                }
                else
                {
                    // new outputnames file
                    XElement[] results = xType.Descendants("output").ToArray();
                    // i walks the "output" elements across all modules, so the file must list them
                    // module by module and output by output. If it holds fewer elements than
                    // configured modules times MaxNumberOfOutputs, results[i] throws and the load
                    // ends in the corrupt warning.
                    int i = 0;
                    for (int j = 0; j<datas.MaxNumberOfModules; j++)
                    {
                        configVar c = datas.ConfigVars[j];
                        // Module slots whose Adres is 255 are skipped and use up no "output"
                        // elements.
                        if (c.Adres != 255)
                        {
                            for (int k = 0; k < datas.MaxNumberOfOutputs; k++)
                            {
                                // Slots are laid out 12 per address, starting at address 1. For
                                // example, Adres 3 and k = 5 give (3 - 1) * 12 + 5 = 29. An Adres
                                // of 0 gives a negative index, which throws.
                                outputVar outp = datas.UitgangVars[(c.Adres - 1) * 12 + k];
                                XElement xe = results[i];
                                outp.Name = Convert.ToString(xe.Element("description").Value).Trim();
                                outp.Group = Convert.ToByte(xe.Element("groupe").Value);
                                try { outp.Locks = Convert.ToInt16(xe.Element("lock").Value); }
                                catch { outp.Locks = 0; }
                                if (outp.Locks == -1) outp.Locks = 0;
                                // In this format both -1 and 256 mean no lock, and both are stored
                                // as 0.
                                if (outp.Locks == 256) outp.Locks = 0;
                                // Locks2 is read only in this format. The older branch leaves it
                                // unchanged.
                                try { outp.Locks2 = Convert.ToInt16(xe.Element("lock2").Value); }
                                catch { outp.Locks2 = 0; }
                                if (outp.Locks2 == -1) outp.Locks2 = 0;
                                if (outp.Locks2 == 256) outp.Locks2 = 0;
                                try { outp.Icon = Convert.ToInt16(xe.Element("icon").Value); }
                                catch { outp.Icon = 0; }
                                try { outp.GlobalName = Convert.ToString(xe.Element("globalName").Value); }
                                catch { outp.GlobalName = ""; }
                                try { outp.Visible = Convert.ToBoolean(xe.Element("visible").Value); }
                                catch { outp.Visible = true; }
                                try { outp.Type = Convert.ToInt16(xe.Element("type").Value); }
                                catch { outp.Type = -1; }
                                try { outp.Sort = Convert.ToInt16(xe.Element("sort").Value); }
                                catch { outp.Sort = 0; }
                                try { outp.LinkedID = Convert.ToInt16(xe.Element("linkedID").Value); }
                                catch { outp.LinkedID = 0; }
                                try { outp.CustomGroupID = Convert.ToInt16(xe.Element("customGroupID").Value); }
                                catch { outp.CustomGroupID = 0; }
                                try { outp.GlobalSort = Convert.ToInt16(xe.Element("globalSort").Value); }
                                catch { outp.GlobalSort = 0; }
                                try { outp.Pulse = Convert.ToByte(xe.Element("pulse").Value); }
                                catch { outp.Pulse = 255; }
                                // simple actions
                                try
                                {
                                    // All five On sub-elements must parse. Any failure skips the
                                    // block and leaves outp.OnAction unchanged.
                                    MaxTool.Data.Action.ActionSimple s = new MaxTool.Data.Action.ActionSimple();
                                    XElement y = xe.Element("OnAction");
                                    s.Address = Convert.ToByte(y.Element("OnAddress").Value);
                                    s.Output = Convert.ToByte(y.Element("OnOutput").Value);
                                    s.Action = Convert.ToByte(y.Element("OnAction").Value);
                                    s.DelayOn = Convert.ToByte(y.Element("OnDelayOn").Value);
                                    s.DelayOff = Convert.ToByte(y.Element("OnDelayOff").Value);
                                    // Address 255 means no action. Such an entry is not assigned,
                                    // so any earlier OnAction stays.
                                    if (s.Address != 255)
                                    {
                                        outp.OnAction = s;
                                    }
                                } catch
                                { }
                                // The Off action follows the same rules as the On action. It is
                                // read from "OffAction" with Off-prefixed child names.
                                try
                                {
                                    MaxTool.Data.Action.ActionSimple s = new MaxTool.Data.Action.ActionSimple();
                                    XElement y = xe.Element("OffAction");
                                    s.Address = Convert.ToByte(y.Element("OffAddress").Value);
                                    s.Output = Convert.ToByte(y.Element("OffOutput").Value);
                                    s.Action = Convert.ToByte(y.Element("OffAction").Value);
                                    s.DelayOn = Convert.ToByte(y.Element("OffDelayOn").Value);
                                    s.DelayOff = Convert.ToByte(y.Element("OffDelayOff").Value);
                                    if (s.Address != 255)
                                    {
                                        outp.OffAction = s;
                                    }
                                }
                                catch
                                { }
                                // dimmer settings
                                try { outp.Runspeed = Convert.ToInt16(xe.Element("Runspeed").Value); } catch { }
                                // Unlike the fields above, the dimmer fields, including Runspeed,
                                // have empty catches. When an element is missing, outp keeps
                                // whatever value it already held instead of a default.
                                try { outp.MinimumLevel = Convert.ToInt16(xe.Element("MinimumLevel").Value); } catch { }
                                try { outp.StartLevel = Convert.ToInt16(xe.Element("StartLevel").Value); } catch { }
                                try { outp.StartTime = Convert.ToInt16(xe.Element("StartTime").Value); } catch { }
                                try { outp.StopJump = Convert.ToInt16(xe.Element("StopJump").Value); } catch { }
                                try { outp.StopTime = Convert.ToInt16(xe.Element("StopTime").Value); } catch { }
                                try { outp.MaximumLevel = Convert.ToInt16(xe.Element("MaximumLevel").Value); } catch { }
                                try { outp.SyncOutput = Convert.ToInt16(xe.Element("SyncOutput").Value); } catch { }
                                // input actions
                                for (int l = 0; l < datas.MaxNumberOfInputActions; l++)
                                {
                                    // The element names carry the action index. For example, l = 2
                                    // reads "Value2" here and "Action2" below. A missing value
                                    // leaves InputValues[l] unchanged.
                                    try { outp.InputValues[l] = Convert.ToByte(xe.Element("Value" + l).Value); } catch { }
                                    try
                                    {
                                        // All eight sub-elements must parse, and the child "Value"
                                        // is stored as DimmerValue. Any failure leaves
                                        // InputActions[l] unchanged.
                                        MaxTool.Data.Action.ActionExtended e = new MaxTool.Data.Action.ActionExtended();
                                        XElement y = xe.Element("Action" + l);
                                        e.Address = Convert.ToByte(y.Element("Address").Value);
                                        e.Output = Convert.ToByte(y.Element("Output").Value);
                                        e.Action = Convert.ToByte(y.Element("Action").Value);
                                        e.DelayOn = Convert.ToByte(y.Element("DelayOn").Value);
                                        e.DelayOff = Convert.ToByte(y.Element("DelayOff").Value);
                                        e.DimmerValue = Convert.ToByte(y.Element("Value").Value);
                                        e.SoftDim = Convert.ToByte(y.Element("SoftDim").Value);
                                        e.Cond = Convert.ToByte(y.Element("Cond").Value);
                                        // Address 255 marks an empty slot, so the previous
                                        // InputActions[l] stays.
                                        if (e.Address != 255)
                                        {
                                            outp.InputActions[l] = e;
                                        }
                                    } catch // no action available
                                    {
                                    }
                                }
                                // input type
                                try { outp.InputType = Convert.ToByte(xe.Element("InputType").Value); } catch { }

                                // i advances once per handled output, keeping results aligned with
                                // the module and output loops.
                                i++;
                            }
                        }
                    }
                }                
                // An empty string tells the caller that this file needs no report.
                return "";
            }
            catch (System.IO.FileNotFoundException) {
                // The file name is returned so the caller can tell which file was absent.
                return "outputnames.xml";
            }
            catch
            {
                // Any other failure shows a warning titled with the file name and then returns "",
                // the same as success. Values assigned before the failure are kept.
                System.Windows.Forms.MessageBox.Show(Classes.Translator.Translate("txtXMLCorrupt"), "outputnames.xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return "";
            }
        }
    }
    /// <summary>
    /// Load temptemp.xml file (defaults)
    /// </summary>
    public class loadTempTempVars {
        /// <summary>
        /// Reads each "temp" element, in order, into TempTempVars[0], [1] and so on. A version
        /// other than "1.0" returns "" without reading any entry. Returns "temptemp.xml" when the
        /// file is not found.
        /// </summary>
        public static string Load() {
            try {
                XElement xType = XElement.Load(datas.SettingsVars[0].projectPath + "\\temptemp.xml");
                int i = 0;
                string projectXMLVersion = xType.Attributes("version").First().Value;
                if (projectXMLVersion.Equals("1.0"))
                {
                    foreach (XElement xe in xType.Descendants("temp"))
                    {
                        // t1 to t6 are required. If one is missing, First() throws
                        // InvalidOperationException, and a value above 255 makes ToByte throw.
                        // Either way the load ends in the corrupt warning.
                        datas.TempTempVars[i].T1 = Convert.ToByte(xe.Descendants("t1").First().Value);
                        datas.TempTempVars[i].T2 = Convert.ToByte(xe.Descendants("t2").First().Value);
                        datas.TempTempVars[i].T3 = Convert.ToByte(xe.Descendants("t3").First().Value);
                        datas.TempTempVars[i].T4 = Convert.ToByte(xe.Descendants("t4").First().Value);
                        datas.TempTempVars[i].T5 = Convert.ToByte(xe.Descendants("t5").First().Value);
                        datas.TempTempVars[i].T6 = Convert.ToByte(xe.Descendants("t6").First().Value);
                        // Each airco temperature defaults to 200 when its element is missing or
                        // does not parse.
                        try { datas.TempTempVars[i].T1Airco = Convert.ToByte(xe.Descendants("t1Airco").First().Value); } catch { datas.TempTempVars[i].T1Airco = 200; };
                        try { datas.TempTempVars[i].T2Airco = Convert.ToByte(xe.Descendants("t2Airco").First().Value); } catch { datas.TempTempVars[i].T2Airco = 200; };
                        try { datas.TempTempVars[i].T3Airco = Convert.ToByte(xe.Descendants("t3Airco").First().Value); } catch { datas.TempTempVars[i].T3Airco = 200; };
                        try { datas.TempTempVars[i].T4Airco = Convert.ToByte(xe.Descendants("t4Airco").First().Value); } catch { datas.TempTempVars[i].T4Airco = 200; };
                        try { datas.TempTempVars[i].T5Airco = Convert.ToByte(xe.Descendants("t5Airco").First().Value); } catch { datas.TempTempVars[i].T5Airco = 200; };
                        try { datas.TempTempVars[i].T6Airco = Convert.ToByte(xe.Descendants("t6Airco").First().Value); } catch { datas.TempTempVars[i].T6Airco = 200; };
                        // i has no upper bound. More "temp" elements than TempTempVars holds throw
                        // and end in the corrupt warning.
                        i++;
                    }
                }
                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                return "temptemp.xml";
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(Classes.Translator.Translate("txtXMLCorrupt"), "temptemp.xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return "";
            }
        }
    }
    /// <summary>
    /// load tempdiv.xml file (defaults)
    /// </summary>
    public class loadTempDivVars {
        /// <summary>
        /// Reads the "id" elements written by saveTempDivVars.Save back into TempDivVars in
        /// document order. The version must be "1.0", or nothing is read. Returns "tempdiv.xml"
        /// when the file is not found.
        /// </summary>
        public static string Load() {
            try {
                XElement xType = XElement.Load(datas.SettingsVars[0].projectPath + "\\tempdiv.xml");
                int i = 0;
                string projectXMLVersion = xType.Attributes("version").First().Value;                
                if (projectXMLVersion.Equals("1.0"))
                {
                    foreach (XElement xe in xType.Descendants("id"))
                    {
                        // "pomp" and "afw" are required. If either is missing or out of byte
                        // range, the load ends in the corrupt warning.
                        datas.TempDivVars[i].Pomp = Convert.ToByte(xe.Descendants("pomp").First().Value);
                        datas.TempDivVars[i].Afw = Convert.ToByte(xe.Descendants("afw").First().Value);
                        // The fallbacks are 255 for addresses, 0 for outputs, 40 for deltaT and 60
                        // for the ventilator delay.
                        try { datas.TempDivVars[i].AddressAircoVentiel = Convert.ToByte(xe.Descendants("addressAircoVentiel").First().Value); } catch { datas.TempDivVars[i].AddressAircoVentiel = 255; };
                        try { datas.TempDivVars[i].OutputAircoVentiel = Convert.ToByte(xe.Descendants("outputAircoVentiel").First().Value); } catch { datas.TempDivVars[i].OutputAircoVentiel = 0; };
                        try { datas.TempDivVars[i].DeltaT = Convert.ToByte(xe.Descendants("deltaT").First().Value); } catch { datas.TempDivVars[i].DeltaT = 40; };
                        // A stored deltaT of 255 is treated the same as a missing one and becomes
                        // 40.
                        if (datas.TempDivVars[i].DeltaT == 255)
                        {
                            datas.TempDivVars[i].DeltaT = 40;
                        }
                        try { datas.TempDivVars[i].AddressAircoVentilator = Convert.ToByte(xe.Descendants("addressAircoVentilator").First().Value); } catch { datas.TempDivVars[i].AddressAircoVentilator = 255; };
                        try { datas.TempDivVars[i].OutputAircoVentilator = Convert.ToByte(xe.Descendants("outputAircoVentilator").First().Value); } catch { datas.TempDivVars[i].OutputAircoVentilator = 0; };
                        try { datas.TempDivVars[i].AircoVentilatorDelay = Convert.ToByte(xe.Descendants("aircoVentilatorDelay").First().Value); } catch { datas.TempDivVars[i].AircoVentilatorDelay = 60; };
                        i++;
                    }
                }
                // Entries beyond the last "id" element keep their earlier values.
                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                return "tempdiv.xml";
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(Classes.Translator.Translate("txtXMLCorrupt"), "tempdiv.xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return "";
            }
        }
    }
    /// <summary>
    /// Load statusled default
    /// </summary>
    public class loadStatusLedVarsDefault
    {
        /// <summary>
        /// Replaces the whole StatusLedVars list with MaxNumberOfStatusLeds placeholder entries.
        /// Every ID, address and channel field is 255, Status is 1 and Name is "-".
        /// </summary>
        public static void Load()
        {
            datas.StatusLedVars.Clear();
            for(int i = 0; i < datas.MaxNumberOfStatusLeds; i++)
            {
                MaxTool.statusLedVar x = new MaxTool.statusLedVar();
                x.ID1 = 255;
                x.ID2 = 255;
                x.ID3 = 255;
                x.ID4 = 255;
                x.ID5 = 255;
                x.ID6 = 255;
                x.ID7 = 255;
                x.ID8 = 255;
                x.Ch = 255;
                x.Pio = 255;
                x.Adres = 255;
                x.Uitgang = 255;
                x.Status = 1;
                x._1 = 255;
                x._2 = 255;
                x._3 = 255;
                x._4 = 255;
                x.Name = "-";
                datas.StatusLedVars.Add(x);
            }
        }
    }
    /// <summary>
    /// Load conversion.xml
    /// </summary>
    public class loadConversieVars
    {
        /// <summary>
        /// Clears ConversieVars and refills it from the XML embedded as the resource
        /// "MaxTool.Resources.conversion.xml", not from the project folder. Nothing here catches
        /// errors: if the resource is absent, GetManifestResourceStream returns null and the
        /// StreamReader constructor throws, leaving the list empty.
        /// </summary>
        public static void Load()
        {
            datas.ConversieVars.Clear();            
            var assembly = System.Reflection.Assembly.GetExecutingAssembly();
            var resourceStream = assembly.GetManifestResourceStream("MaxTool.Resources.conversion.xml");
            var resourceReader = new System.IO.StreamReader(resourceStream);
            XElement conversion = XElement.Parse(resourceReader.ReadToEnd());
            // The text has already been read in full, so closing the reader, and with it the
            // resource stream, does not affect parsing.
            resourceReader.Close();
            
            // With a version other than "1.0", the list stays empty.
            string projectXMLVersion = conversion.Attributes("version").First().Value;
            if (projectXMLVersion.Equals("1.0"))
            {
                foreach (XElement xe in conversion.Descendants("conv"))
                {
                    conversionVar a = new conversionVar();
                    // Each "conv" element adds one of/to pair. A missing child or a value outside
                    // Int16 throws out of Load.
                    a.Of = Convert.ToInt16(xe.Descendants("of").First().Value);
                    a.To = Convert.ToInt16(xe.Descendants("to").First().Value);
                    datas.ConversieVars.Add(a);
                }
            }
        }
    }
    /// <summary>
    /// Load default AudioZones
    /// </summary>
    public class loadAudioZoneVarsDefault
    {
        /// <summary>
        /// Replaces AudioZoneVars with MaxNumberOfAudioZones placeholder zones. Each zone is named
        /// "-", visible, at volume 0 and with source 999.
        /// </summary>
        public static void Load()
        {
            datas.AudioZoneVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfAudioZones; i++)
            {
                audioZoneVar a = new audioZoneVar();
                a.Name = "-";
                a.Volume = 0;
                a.Source = 999;
                // Sort starts equal to the list index, so the initial order matches the order of
                // insertion.
                a.Sort = i;
                a.Visible = true;
                datas.AudioZoneVars.Add(a);

            }
        }
    }
}
