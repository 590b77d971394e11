using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadTempIDVars
    {
        /// <summary>
        /// Reads tempID.xml as saveTempIDVars writes it. Returns "tempID.xml" when that file is
        /// missing, otherwise an empty string, also after the corrupt-file message has been shown.
        /// </summary>
        public static string Load()
        {
            try
            {
                XElement doc = XElement.Load(datas.SettingsVars[0].projectPath + @"\tempID.xml");

                datas.TempIDVars.Clear();
                string version = doc.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement xelement in doc.Descendants("id"))
                    {
                        tempIDVar tID = new tempIDVar();
                        tID.ID1 = Convert.ToByte(xelement.Descendants("id1").First().Value);
                        tID.ID2 = Convert.ToByte(xelement.Descendants("id2").First().Value);
                        tID.ID3 = Convert.ToByte(xelement.Descendants("id3").First().Value);
                        tID.ID4 = Convert.ToByte(xelement.Descendants("id4").First().Value);
                        tID.ID5 = Convert.ToByte(xelement.Descendants("id5").First().Value);
                        tID.ID6 = Convert.ToByte(xelement.Descendants("id6").First().Value);
                        tID.ID7 = Convert.ToByte(xelement.Descendants("id7").First().Value);
                        tID.ID8 = Convert.ToByte(xelement.Descendants("id8").First().Value);
                        tID.Ch = Convert.ToByte(xelement.Descendants("ch").First().Value);
                        datas.TempIDVars.Add(tID);
                    }
                }

                // Clears UsedIDVars and lists the sensors; the LED and status LED loaders that
                // run after this add theirs.
                DallasID.Update.UpdateUsedTempIDVars();
            }
            catch (System.IO.FileNotFoundException)
            {
                return "tempID.xml";
            }
            catch
            {
                MessageBox.Show(Classes.Translator.Translate("txtXMLCorrupt"), "tempID.xml", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return "";
        }
    }
}
