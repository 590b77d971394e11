/*
 * Reads the temperature description XML into the shared TempOmsVars array, one slot per <naam>
 * element. A missing file is reported by returning its name. Any other failure shows a
 * corrupt-file message, calls loadTempOmsVarsDefault.Load() and returns an empty string, which is
 * also what success returns.
 */
namespace MaxTool
{
    using System;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using MaxTool.Classes;
    using System.Linq;

    public class loadTempOmsVars
    {
        public static string Load()
        {
            try
            {
                var loadTemp = XElement.Load(datas.SettingsVars[0].projectPath + "\\tempoms.xml");
                int i = 0;
                var xmlversion = loadTemp.Attributes("version").First().Value;

                // Any version other than "1.0" leaves the array untouched and still returns an
                // empty string.
                if (xmlversion.Equals("1.0"))
                {
                    foreach (var t in loadTemp.Descendants("naam"))
                    {
                        datas.TempOmsVars[i].Name = t.Descendants("name").First().Value;
                        // Group has no fallback: a missing or non-byte group throws to the outer
                        // catch after earlier entries have already been written.
                        datas.TempOmsVars[i].Group = Convert.ToByte(t.Descendants("group").First().Value);
                        try
                        {
                            datas.TempOmsVars[i].Sort = Convert.ToInt16(t.Descendants("sort").First().Value);
                        }
                        catch
                        {
                            // Unlike the description loader, a bad sort defaults to 0 rather than
                            // to the entry's position.
                            datas.TempOmsVars[i].Sort = 0;
                        }

                        try
                        {
                            datas.TempOmsVars[i].Visible = Convert.ToBoolean(t.Descendants("visible").First().Value);
                        }
                        catch
                        {
                            datas.TempOmsVars[i].Visible = true;
                        }


                        i++;
                    }
                }
                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                return "tempoms.xml";
            }
            catch
            {
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "tempoms.xml", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                loadTempOmsVarsDefault.Load();
                return "";
            }
        }
    }
}
