/*
 * Saves and loads the project's XML settings files, all stored in the folder given by
 * datas.SettingsVars[0].projectPath. The two savers build an XElement tree from fixed-size runs of
 * the static datas lists (24 and 96 entries) and overwrite their file. The three loaders each read
 * one file, clear the matching datas list, and refill it from the file's child elements when the
 * root version attribute is "1.0". A loader returns the file name only when that file is missing;
 * in every other case it returns an empty string, after showing a translated warning box if
 * reading failed.
 */
using System;
using System.Linq;
using System.Management;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveTempOmsVars
    {
        /// <summary>
        /// Needs at least 24 entries in datas.TempOmsVars and one in SettingsVars; with fewer, an
        /// index exception escapes and nothing is written, because the file is saved only after the
        /// whole tree is built.
        /// </summary>
        public static void Save()
        {
            XElement xmlTree = new XElement("tempoms");
            xmlTree.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 24; i++)
            {
                // Each entry gets a numbered comment before its element, so i = 0 writes "Ruimte
                // 1" and i = 23 writes "Ruimte 24".
                xmlTree.Add(new XComment("Ruimte " + (i + 1)));
                XElement nr = new XElement("naam");
                // Assigning null to XElement.Value throws, so a null Name aborts the whole save.
                XElement name = new XElement("name")
                {
                    Value = datas.TempOmsVars[i].Name
                };
                XElement group = new XElement("group")
                {
                    Value = Convert.ToString(datas.TempOmsVars[i].Group)
                };
                XElement sort = new XElement("sort")
                {
                    Value = Convert.ToString(datas.TempOmsVars[i].Sort)
                };
                XElement id = new XElement("id")
                {
                    Value = Convert.ToString(datas.TempOmsVars[i].ID)
                };
                XElement visible = new XElement("visible")
                {
                    Value = Convert.ToString(datas.TempOmsVars[i].Visible)
                };
                // This child order of name, group, sort, id and visible becomes the element order
                // inside each naam element in the file.
                nr.Add(name);
                nr.Add(group);
                nr.Add(sort);
                nr.Add(id);
                nr.Add(visible);
                xmlTree.Add(nr);
            }
            // XElement.Save replaces any existing tempoms.xml in the project folder; there is no
            // backup or merge with earlier contents.
            xmlTree.Save(datas.SettingsVars[0].projectPath + @"\tempoms.xml");
        }
    }
    public class saveDescrMaxTempsferenVars
    {
        /// <summary>
        /// Same pattern as the tempoms saver but over 96 entries, with only name and sort per nr
        /// element and no numbering comments; fewer than 96 entries throws before anything is
        /// saved.
        /// </summary>
        public static void Save()
        {
            XElement xmlTree = new XElement("descriptionmaxtempsferen");
            xmlTree.Add(new XAttribute("version", "1.0"));
            for (int i = 0; i < 96; i++)
            {
                XElement nr = new XElement("nr");
                XElement name = new XElement("name")
                {
                    Value = datas.DescriptionMaxTempsferenVars[i].Name
                };
                XElement sort = new XElement("sort")
                {
                    Value = datas.DescriptionMaxTempsferenVars[i].Sort.ToString()
                };
                nr.Add(name);
                nr.Add(sort);
                xmlTree.Add(nr);
            }
            xmlTree.Save(datas.SettingsVars[0].projectPath + @"\descriptionmaxtempsferen.xml");
        }
    }









    public class loadTSVars
    {
        /// <summary>
        /// The returned string lets a caller tell a missing file (the file name) apart from every
        /// other outcome (""), including a file that failed to parse.
        /// </summary>
        public static string Load()
        {
            try
            {
                XElement xmlTree = XElement.Load(datas.SettingsVars[0].projectPath + @"\touchconfig.xml");
                // Clearing happens after the file loads but before the version check, so a file
                // with another version leaves the list empty, and a failure partway through leaves
                // only the configs read so far.
                datas.TSVars.Clear();
                // First() throws when the root has no version attribute; the bare catch below
                // turns that into the corrupt-file warning.
                var robot = xmlTree.Attributes("version").First();
                if (robot.Value.Equals("1.0"))
                {
                    // Descendants searches the whole tree, so every config element at any depth
                    // becomes one record.
                    foreach (var config in xmlTree.Descendants("config"))
                    {
                        // Every listed child must exist because First() throws on a missing
                        // element; values passed through Convert.ToInt16 must be whole numbers
                        // from -32768 to 32767, otherwise the corrupt-file branch runs.
                        var x = new tsVar
                        {
                            ButBackColor = config.Descendants("butbackcolor").First().Value,
                            ButBackColorTo = config.Descendants("butbackcolorto").First().Value,

                            ButBackFillType = Convert.ToInt16(config.Descendants("butbackfilltype").First().Value),
                            ButBorderColor = config.Descendants("butbordercolor").First().Value,

                            ButBackColorDown = config.Descendants("butbackcolordown").First().Value,
                            ButForeColor = config.Descendants("butforecolor").First().Value,
                            ButForeColorOver = config.Descendants("butforecolorover").First().Value,
                            ButPicPosition = Convert.ToInt16(config.Descendants("butpicposition").First().Value),
                            ButTextPosition = Convert.ToInt16(config.Descendants("buttextposition").First().Value),
                            ButTextBold = Convert.ToInt16(config.Descendants("buttextbold").First().Value),
                            ButTextSize = Convert.ToInt16(config.Descendants("buttextsize").First().Value),
                            ButVisible = Convert.ToInt16(config.Descendants("butvisible").First().Value),
                            FormBackColor = config.Descendants("formbackcolor").First().Value,

                            BarBackColor = config.Descendants("barbackcolor").First().Value,
                            BarBackColorTo = config.Descendants("barbackcolorto").First().Value,
                            BarBackFillType = Convert.ToInt16(config.Descendants("barbackfilltype").First().Value),

                            BarItemBackColor = config.Descendants("baritembackcolor").First().Value,
                            BarItemBackColorTo = config.Descendants("baritembackcolorto").First().Value,
                            BarItemBackFillType = Convert.ToInt16(config.Descendants("baritembackfilltype").First().Value),
                            BarItemBackColorSelect = config.Descendants("baritembackcolorselect").First().Value,


                            BarItemBorderColorSelect = config.Descendants("baritembordercolorselect").First().Value,
                            BarItemBorderTypeSelect = Convert.ToInt16(config.Descendants("baritembordertypeselect").First().Value),

                            BarBorderColor = config.Descendants("barbordercolor").First().Value,

                            BarListBackColor = config.Descendants("barlistbackcolor").First().Value,
                            BarListBackColorTo = config.Descendants("barlistbackcolorto").First().Value,
                            BarListBackFillType = Convert.ToInt16(config.Descendants("barlistbackfilltype").First().Value),
                            BarListBackColorSelect = config.Descendants("barlistbackcolorselect").First().Value,
                            BarListBackColorSelectTo = config.Descendants("barlistbackcolorselectto").First().Value
                        };
                        datas.TSVars.Add(x);
                    }
                }
                return "";
            }
            catch (FileNotFoundException)
            {
                // Reached only when the file itself is absent, before Clear, so the list keeps its
                // previous contents; a missing project folder raises DirectoryNotFoundException
                // instead and falls to the warning branch.
                return "touchconfig.xml";
            }
            catch
            {
                // Malformed XML, a missing element or an unparsable number all end here with a
                // warning titled by the file name, yet the empty return looks the same to the
                // caller as a successful load.
                MessageBox.Show(MaxTool.Classes.Translator.Translate("txtXMLCorrupt"), "touchconfig.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }

    public class loadButtonNamesVars
    {
        public static string Load()
        {
            
            try
            {
                // Follows the same load, clear, version-check and fill sequence as the touch
                // config loader, with the same return and error rules.
                XElement xmlTree = XElement.Load(datas.SettingsVars[0].projectPath + @"\descriptionbutton.xml");
                datas.NameButtonVars.Clear();
                var robot = xmlTree.Attributes("version").First();
                if (robot.Value.Equals("1.0"))
                {
                    foreach (var config in xmlTree.Descendants("button"))
                    {
                        // Each button element must contain all nineteen children, max and a
                        // through r; values are stored as raw strings with no conversion, so only
                        // a missing child or bad XML can fail here.
                        var x = new nameButton
                        {
                            Max = config.Descendants("max").First().Value,
                            A = config.Descendants("a").First().Value,
                            B = config.Descendants("b").First().Value,
                            C = config.Descendants("c").First().Value,
                            D = config.Descendants("d").First().Value,
                            E = config.Descendants("e").First().Value,
                            F = config.Descendants("f").First().Value,
                            G = config.Descendants("g").First().Value,
                            H = config.Descendants("h").First().Value,
                            I = config.Descendants("i").First().Value,
                            J = config.Descendants("j").First().Value,
                            K = config.Descendants("k").First().Value,
                            L = config.Descendants("l").First().Value,
                            M = config.Descendants("m").First().Value,
                            N = config.Descendants("n").First().Value,
                            O = config.Descendants("o").First().Value,
                            P = config.Descendants("p").First().Value,
                            Q = config.Descendants("q").First().Value,
                            R = config.Descendants("r").First().Value,
                        };
                        datas.NameButtonVars.Add(x);
                    }
                }

                return "";
            }
            catch (FileNotFoundException)
            {

                // Returned before Clear runs, so NameButtonVars keeps whatever it held before.
                return "descriptionbutton.xml";
            }
            catch
            {
                MessageBox.Show(MaxTool.Classes.Translator.Translate("txtXMLCorrupt"), "descriptionbutton.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }

    public class loadAudioSourceVars
    {
        public static string Load()
        {
            try
            {
                // Same sequence again for audiosource.xml, filling datas.AudioSourceVars.
                XElement xmlTree = XElement.Load(datas.SettingsVars[0].projectPath + @"\audiosource.xml");
                datas.AudioSourceVars.Clear();
                var robot = xmlTree.Attributes("version").First();
                if (robot.Value.Equals("1.0"))
                {
                    // Every nr element at any depth becomes one record and must hold all nine
                    // children, name and _1 through _8, all kept as strings.
                    foreach (var config in xmlTree.Descendants("nr"))
                    {
                        var x = new audioSourceVar
                        {
                            Name = config.Descendants("name").First().Value,
                            _1 = config.Descendants("_1").First().Value,
                            _2 = config.Descendants("_2").First().Value,
                            _3 = config.Descendants("_3").First().Value,
                            _4 = config.Descendants("_4").First().Value,
                            _5 = config.Descendants("_5").First().Value,
                            _6 = config.Descendants("_6").First().Value,
                            _7 = config.Descendants("_7").First().Value,
                            _8 = config.Descendants("_8").First().Value,

                        };
                        datas.AudioSourceVars.Add(x);
                    }
                }

                return "";
            }
            catch (FileNotFoundException)
            {

                // The missing-file case leaves AudioSourceVars untouched, since the list is
                // cleared only after a successful file load.
                return "audiosource.xml";
            }
            catch
            {
                MessageBox.Show(MaxTool.Classes.Translator.Translate("txtXMLCorrupt"), "audiosource.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }
}
