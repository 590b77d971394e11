/*
 * Reads the period times XML into the shared TempPeriodesVars array, one slot per <periodes>
 * element, each holding six hour and minute pairs. A missing file is reported by returning its
 * name. Any other failure shows a corrupt-file message, and both that case and success return an
 * empty string.
 */
namespace MaxTool
{
    using System;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using MaxTool.Classes;
    using System.Linq;

    public class loadTempPeriodesVars
    {
        public static string Load()
        {
            try
            {
                var loadTempPeriodes = XElement.Load(datas.SettingsVars[0].projectPath + "\\tempperiodes.xml");
                int i = 0;
                // A missing version attribute throws into the general catch; a version other than
                // "1.0" leaves every slot unchanged.
                var xmlversion = loadTempPeriodes.Attributes("version").First().Value;

                if (xmlversion.Equals("1.0"))
                {
                    foreach (var t in loadTempPeriodes.Descendants("periodes"))
                    {
                        // No field has a fallback: a missing element, non-numeric text or a value
                        // outside 0 to 255 such as "300" throws to the outer catch, leaving
                        // earlier entries loaded and this entry partly written.
                        datas.TempPeriodesVars[i].P1h = Convert.ToByte(t.Descendants("p1h").First().Value);
                        datas.TempPeriodesVars[i].P1m = Convert.ToByte(t.Descendants("p1m").First().Value);
                        datas.TempPeriodesVars[i].P2h = Convert.ToByte(t.Descendants("p2h").First().Value);
                        datas.TempPeriodesVars[i].P2m = Convert.ToByte(t.Descendants("p2m").First().Value);
                        datas.TempPeriodesVars[i].P3h = Convert.ToByte(t.Descendants("p3h").First().Value);
                        datas.TempPeriodesVars[i].P3m = Convert.ToByte(t.Descendants("p3m").First().Value);
                        datas.TempPeriodesVars[i].P4h = Convert.ToByte(t.Descendants("p4h").First().Value);
                        datas.TempPeriodesVars[i].P4m = Convert.ToByte(t.Descendants("p4m").First().Value);
                        datas.TempPeriodesVars[i].P5h = Convert.ToByte(t.Descendants("p5h").First().Value);
                        datas.TempPeriodesVars[i].P5m = Convert.ToByte(t.Descendants("p5m").First().Value);
                        datas.TempPeriodesVars[i].P6h = Convert.ToByte(t.Descendants("p6h").First().Value);
                        datas.TempPeriodesVars[i].P6m = Convert.ToByte(t.Descendants("p6m").First().Value);
                        i++;
                    }
                }
                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                return "tempperiodes.xml";
            }
            catch
            {
                    // The message box is the only sign of this failure, since the caller gets the
                    // same empty string as on success.
                    MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "tempperiodes.xml", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return "";
            }
        }
    }
}
