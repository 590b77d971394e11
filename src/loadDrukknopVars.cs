/*
 * Rebuilds datas.DrukknopVars from buttons.xml in the project folder and returns the name of the
 * missing file, or an empty string otherwise.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadDrukknopVars
    {
        public static string Load()
        {
            try
            {
                // XElement.Load throws before Clear runs when the file is missing, so in that case
                // the existing list is left as it was.
                XElement xelement = XElement.Load(datas.SettingsVars[0].projectPath + "\\buttons.xml");

                datas.DrukknopVars.Clear();

                // Algemene info        
                string version = xelement.Attributes("version").First().Value;

                // Only version "1.0" is parsed; any other version leaves the list empty and still
                // returns "".
                if (version.Equals("1.0"))
                {
                    buttonVar _button;

                    foreach (XElement xbutton in xelement.Descendants("button"))
                    {                        
                        // Each field reads the first descendant with that tag; a missing tag, or a
                        // value that is not a whole number from 0 to 255, throws and ends in the
                        // corrupt-file message.
                        _button = new buttonVar
                            {
                                  Adres = Convert.ToByte(xbutton.Descendants("adres").First().Value)
                                , Uitgang = Convert.ToByte(xbutton.Descendants("output").First().Value)
                                , Actie = Convert.ToByte(xbutton.Descendants("action").First().Value)
                                , _4 = Convert.ToByte(xbutton.Descendants("_4").First().Value)
                                , _5 = Convert.ToByte(xbutton.Descendants("_5").First().Value)
                                , _6 = Convert.ToByte(xbutton.Descendants("_6").First().Value)
                                , _7 = Convert.ToByte(xbutton.Descendants("_7").First().Value)
                                , _8 = Convert.ToByte(xbutton.Descendants("_8").First().Value)
                            };

                        datas.DrukknopVars.Add(_button);                        
                    }
                }                

                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                // Tells the caller which file was missing; this path shows no message of its own.
                return "buttons.xml";
            }
            catch
            {
                // Any other failure, including a missing version attribute, ends here, and buttons
                // added before the failure stay in the list.
                MessageBox.Show(MaxTool.Classes.Translator.Translate("txtXMLCorrupt"), "buttons.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }
}
