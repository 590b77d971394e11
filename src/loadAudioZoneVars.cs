/*
 * Copies audiozone.xml into the shared audio zone entries in file order. It overwrites existing
 * entries by position rather than clearing or adding, so zones beyond the file's count keep their
 * previous values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GK7000;
using System.IO;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadAudioZoneVars
    {
        public static string Load()
        {
            try
            {
                XElement root = XElement.Load(datas.SettingsVars[0].projectPath + "\\audiozone.xml");
                int i = 0;
                int y = 0;
                string version = root.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    // A file with more nr elements than the list holds throws on indexing; the
                    // general catch then warns, and the zones already written stay updated.
                    foreach (XElement e in root.Descendants("nr"))
                    {
                        datas.AudioZoneVars[i].Name = e.Descendants("name").First().Value;
                        datas.AudioZoneVars[i].Volume = Convert.ToInt16(e.Descendants("volume").First().Value);
                        datas.AudioZoneVars[i].Source = Convert.ToInt16(e.Descendants("source").First().Value);
                        try
                        {
                            datas.AudioZoneVars[i].Sort = Convert.ToInt16(e.Descendants("sort").First().Value);
                        }
                        catch
                        {
                            // A missing or unreadable sort falls back to the zone's position; y
                            // always equals i, so a third nr element without sort gets Sort 2.
                            datas.AudioZoneVars[i].Sort = y;
                        }
                        try
                        {
                            datas.AudioZoneVars[i].Visible = Convert.ToBoolean(e.Descendants("visible").First().Value);
                        }
                        catch
                        {
                            // A missing visible value defaults to shown; the saver writes True or
                            // False, which Convert.ToBoolean reads back.
                            datas.AudioZoneVars[i].Visible = true;
                        }

                        i++;
                        y++;
                    }
                }
                return "";
            }
            catch (FileNotFoundException)
            {
                return "audiozone.xml";
            }
            catch
            {
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "audiozone.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }

    }
}
