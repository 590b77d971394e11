/*
 * Rebuilds the shared maxtempsfeer list from maxtempsferen.xml in the project folder and reports
 * the outcome as a string. On any failure other than a missing file it warns the user and runs
 * MaxTempsferenVarsControle over the entries added before the failure.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadMaxTempsferenVars
    {
        /// <summary>
        /// Returns the file name when the file is missing and an empty string otherwise, including
        /// after a corrupt file, so only missing files are reported.
        /// </summary>
        public static string Load()
        {
            XElement root;
            string response;
            maxTempsferenVar maxTempsfeer;
            try
            {
                root = XElement.Load(datas.SettingsVars[0].projectPath + "\\maxtempsferen.xml");
                // The list is cleared only after the XML has loaded, so a missing file leaves the
                // previous entries in place; a version other than 1.0 leaves the list empty.
                datas.MaxTempsferenVars.Clear();
                string version = root.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement e in root.Descendants("maxtempsfeer"))
                    {
                        maxTempsfeer = new maxTempsferenVar();
                        // A missing element makes First throw, and Convert.ToByte throws on
                        // non-numeric text or a value above 255; the general catch handles all of
                        // these.
                        maxTempsfeer.Nr = Convert.ToByte(e.Descendants("nr").First().Value);
                        maxTempsfeer.Ruimte = Convert.ToByte(e.Descendants("ruimte").First().Value);
                        maxTempsfeer.Actie = Convert.ToByte(e.Descendants("action").First().Value);
                        maxTempsfeer.Min = Convert.ToByte(e.Descendants("min").First().Value);
                        maxTempsfeer._5 = Convert.ToByte(e.Descendants("_5").First().Value);
                        maxTempsfeer._6 = Convert.ToByte(e.Descendants("_6").First().Value);
                        maxTempsfeer._7 = Convert.ToByte(e.Descendants("_7").First().Value);
                        maxTempsfeer._8 = Convert.ToByte(e.Descendants("_8").First().Value);

                        datas.MaxTempsferenVars.Add(maxTempsfeer);
                    }
                }
                response = "";
            }
            catch (FileNotFoundException)
            {
                response = "maxtempsferen.xml";
            }
            catch
            {
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "maxtempsferen.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                MaxTempsferenVarsControle();
                response = "";
            }
            return response;
        }

        /// <summary>
        /// Sets _8 to 0 on the first 96 entries whose Nr is not 255, the marker the default loader
        /// writes; an entry with Nr 3 and _8 7 ends with _8 0.
        /// </summary>
        private static void MaxTempsferenVarsControle()
        {
            for (int i = 0; i < 96 && i < datas.MaxTempsferenVars.Count; i++)
            {
                if (datas.MaxTempsferenVars[i].Nr != 255)
                {
                    datas.MaxTempsferenVars[i]._8 = 0;
                }
            }
        }
    }
}
