/*
 * Rebuilds datas.TouchVars from touchitems.xml in the project folder, turning each item element
 * into a touchVar. The whole file is parsed before the list is cleared, so a missing or unparsable
 * file leaves the old list untouched. An error after the clear leaves the list empty or only
 * partly filled.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool
{
    public class loadTouchVars
    {
        /// <summary>
        /// Reads touchitems.xml as saveTouchVars writes it. Returns "touchitems.xml" when the file
        /// is missing and "" otherwise, also after the corrupt-file warning.
        /// </summary>
        public static string Load()
        {
            // A missing project folder raises DirectoryNotFoundException, not
            // FileNotFoundException, so it ends in the corrupt-file warning instead of returning
            // the file name.
            try
            {
                XElement xmlTree = XElement.Load(datas.SettingsVars[0].projectPath + "\\touchitems.xml");
                datas.TouchVars.Clear();
                var version = xmlTree.Attributes("version").First();
                // A missing version attribute makes First throw and leaves the list empty. Any
                // version other than "1.0" also leaves it empty, but still returns "".
                if (version.Value.Equals("1.0"))
                {
                    foreach (var item in xmlTree.Descendants("item"))
                    {
                        // A missing child element makes First throw, and a number outside 0 to 255
                        // makes Convert.ToByte throw. Both end in the warning, and the items read
                        // up to that point stay in the list.
                        var x = new touchVar
                        {
                            MenuGroep = item.Descendants("menugroep").First().Value,
                            MenuItem = item.Descendants("menuitem").First().Value,
                            MenuIcon = item.Descendants("menuicon").First().Value,
                            Adres = Convert.ToByte(item.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(item.Descendants("output").First().Value),
                            Actie = Convert.ToByte(item.Descendants("action").First().Value),
                            Text = item.Descendants("text").First().Value,
                            ItemIcon = item.Descendants("itemicon").First().Value,
                            Type = Convert.ToInt32(item.Descendants("type").First().Value)
                        };
                        datas.TouchVars.Add(x);
                    }
                }
                return "";
            }
            catch (FileNotFoundException)
            {
                return "touchitems.xml";
            }
            catch
            {
                MessageBox.Show(MaxTool.Classes.Translator.Translate("txtXMLCorrupt"), "touchitems.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }
}
