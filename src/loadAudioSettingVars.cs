/*
 * Rebuilds the shared audio setting list from audiosetting.xml, with one audioSettingVar per nr
 * element holding a type and an optional ip.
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
    public class loadAudioSettingVars
    {
        /// <summary>
        /// Returns the file name only when the file is missing; on success or any other failure it
        /// returns an empty string, the latter after a warning.
        /// </summary>
        public static string Load()
        {
            XElement root;
            audioSettingVar var;
            try
            {
                root = XElement.Load(datas.SettingsVars[0].projectPath + "\\audiosetting.xml");
                datas.AudioSettingVars.Clear();
                string version = root.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement e in root.Descendants("nr"))
                    {
                        var = new audioSettingVar();
                        // Element looks only at direct children and returns null when type is
                        // absent, so .Value throws and the outer catch reports the file as
                        // corrupt.
                        var.Type = Convert.ToInt16(e.Element("type").Value);
                        try
                        {
                            var.IP = e.Element("ip").Value;
                        }
                        catch
                        {
                            var.IP = "";
                        }

                        datas.AudioSettingVars.Add(var);
                    }
                }
                return "";
            }
            catch (FileNotFoundException)
            {
                return "audiosetting.xml";
            }
            catch
            {
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "audiosetting.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }
}
