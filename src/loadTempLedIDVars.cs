/*
 * Reads templedID.xml from the first settings entry's project folder into datas.TempLedIDVars,
 * then calls DallasID.Update.UpdateUsedTempLedIDVars. The return value names the file when it is
 * missing and is empty otherwise; any other failure shows a translated message box instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadTempLedIDVars
    {
        public static string Load()
        {
            try
            {
                XElement doc = XElement.Load(datas.SettingsVars[0].projectPath + @"\templedID.xml");

                // Clearing happens only after the file has loaded, so a missing file keeps the
                // previous list; a version other than "1.0" leaves the list empty.
                datas.TempLedIDVars.Clear();
                string version = doc.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement xelement in doc.Descendants("id"))
                    {
                        tempLedIDVar tlID = new tempLedIDVar();
                        // Each value must parse as a byte, 0 to 255; a bad or missing id or ch
                        // value aborts the whole load into the message box, keeping the entries
                        // added so far.
                        tlID.ID1 = Convert.ToByte(xelement.Descendants("id1").First().Value);
                        tlID.ID2 = Convert.ToByte(xelement.Descendants("id2").First().Value);
                        tlID.ID3 = Convert.ToByte(xelement.Descendants("id3").First().Value);
                        tlID.ID4 = Convert.ToByte(xelement.Descendants("id4").First().Value);
                        tlID.ID5 = Convert.ToByte(xelement.Descendants("id5").First().Value);
                        tlID.ID6 = Convert.ToByte(xelement.Descendants("id6").First().Value);
                        tlID.ID7 = Convert.ToByte(xelement.Descendants("id7").First().Value);
                        tlID.ID8 = Convert.ToByte(xelement.Descendants("id8").First().Value);
                        tlID.Ch = Convert.ToByte(xelement.Descendants("ch").First().Value);
                        try
                        {
                            // pio is optional: a missing or unparsable value becomes 255 instead
                            // of failing the entry.
                            tlID.Pio = Convert.ToByte(xelement.Descendants("pio").First().Value);
                        }
                        catch
                        {
                            tlID.Pio = 255;
                        }
                        datas.TempLedIDVars.Add(tlID);
                    }
                }

                DallasID.Update.UpdateUsedTempLedIDVars();
            }
            catch (System.IO.FileNotFoundException)
            {
                // Only FileNotFoundException reaches here; the update call is skipped.
                return "templedID.xml";
            }
            catch
            {
                MessageBox.Show(Classes.Translator.Translate("txtXMLCorrupt"), "templedID.xml", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        
            return "";
        }
    }
}
