/*
 * Reads statusled.xml and fills datas.StatusLedVars in document order, one entry per led element,
 * then calls DallasID.Update.UpdateUsedStatusLedVars and CheckDS2413. Those two calls also run
 * when the version is not "1.0" and the loop is skipped. A missing file returns "statusled.xml"
 * without making them. A corrupt file shows a translated message box and returns an empty string,
 * again without making them.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadStatusLedVars
    {
        public static string Load()
        {
            XElement xmlGroup;

            try
            {
                xmlGroup = XElement.Load(datas.SettingsVars[0].projectPath + @"\statusled.xml");
                int a = 0;
                string xmlVersion = xmlGroup.Attributes("version").First().Value;
                if (xmlVersion.Equals("1.0"))
                {

                    foreach (XElement el in xmlGroup.Descendants("led"))
                    {

                        // Every field except pio is required and must parse as a byte. A missing
                        // element or an out-of-range value stops the rest of the load, and entries
                        // already read keep their new values.
                        datas.StatusLedVars[a].ID1 = Convert.ToByte(el.Descendants("id1").First().Value);
                        datas.StatusLedVars[a].ID2 = Convert.ToByte(el.Descendants("id2").First().Value);
                        datas.StatusLedVars[a].ID3 = Convert.ToByte(el.Descendants("id3").First().Value);
                        datas.StatusLedVars[a].ID4 = Convert.ToByte(el.Descendants("id4").First().Value);
                        datas.StatusLedVars[a].ID5 = Convert.ToByte(el.Descendants("id5").First().Value);
                        datas.StatusLedVars[a].ID6 = Convert.ToByte(el.Descendants("id6").First().Value);
                        datas.StatusLedVars[a].ID7 = Convert.ToByte(el.Descendants("id7").First().Value);
                        datas.StatusLedVars[a].ID8 = Convert.ToByte(el.Descendants("id8").First().Value);
                        datas.StatusLedVars[a].Ch = Convert.ToByte(el.Descendants("ch").First().Value);
                        try
                        {
                            datas.StatusLedVars[a].Pio = Convert.ToByte(el.Descendants("pio").First().Value);
                        }
                        catch
                        {
                            // pio is optional and defaults to 255 when it is absent or invalid.
                            datas.StatusLedVars[a].Pio = 255;
                        }
                        datas.StatusLedVars[a].Adres = Convert.ToByte(el.Descendants("adres").First().Value);
                        // Uitgang is read from the element named output.
                        datas.StatusLedVars[a].Uitgang = Convert.ToByte(el.Descendants("output").First().Value);
                        datas.StatusLedVars[a].Status = Convert.ToByte(el.Descendants("status").First().Value);
                        datas.StatusLedVars[a]._1 = Convert.ToByte(el.Descendants("_1").First().Value);
                        datas.StatusLedVars[a]._2 = Convert.ToByte(el.Descendants("_2").First().Value);
                        datas.StatusLedVars[a]._3 = Convert.ToByte(el.Descendants("_3").First().Value);
                        datas.StatusLedVars[a]._4 = Convert.ToByte(el.Descendants("_4").First().Value);
                        // name is taken as text and trimmed, with no byte conversion.
                        datas.StatusLedVars[a].Name = el.Descendants("name").First().Value.Trim();
                        // a is not checked against the size of StatusLedVars, so more led elements
                        // than entries throw into the corrupt-file branch.
                        a++;
                    }
                }
                MaxTool.DallasID.Update.UpdateUsedStatusLedVars();
                MaxTool.DallasID.Update.CheckDS2413();
                return "";
            }
            catch (FileNotFoundException)
            {
                return "statusled.xml";
            }
            catch
            {
                MessageBox.Show(MaxTool.Classes.Translator.Translate("txtXMLCorrupt"), "statusled.xml", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
    }
}
