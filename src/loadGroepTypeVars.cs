/*
 * Reads groupetype.xml and fills datas.GroepTypeVars in document order with each line's group
 * name, sort order, id and type group id. A missing file returns "groupetype.xml" so the caller
 * can report it. A corrupt file shows a translated message box and returns an empty string, the
 * same result as success, and any entries read before the error keep their new values.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadGroepTypeVars
    {
        public static string Load()
        {
            XElement xmlGroup;

            try
            {
                xmlGroup = XElement.Load(datas.SettingsVars[0].projectPath + @"\groupetype.xml");
                int a = 0;
                int b = 0;
                int c = 0;
                string xmlVersion = xmlGroup.Attributes("version").First().Value;
                if (xmlVersion.Equals("1.0"))
                {
                    string naam;
                    int sort;

                    foreach (XElement el in xmlGroup.Descendants("line"))
                    {
                        // The groupe element is required; without it, First() throws and the
                        // corrupt-file branch runs.
                        naam = Convert.ToString(el.Descendants("groupe").First().Value).Trim();
                        try
                        {
                            sort = Convert.ToInt16(el.Descendants("sort").First().Value);
                        }
                        catch 
                        {
                            // A missing or non-numeric sort falls back to the line's position
                            // within its block of 20.
                            sort = c;
                        }
                      

                        datas.GroepTypeVars[a].Name = naam;
                        datas.GroepTypeVars[a].Sort = sort;
                        try
                        {
                            // A missing or non-numeric id defaults to 0, and typeGroupId below
                            // does the same.
                            datas.GroepTypeVars[a].ID = Convert.ToInt16(el.Descendants("id").First().Value);
                        }
                        catch
                        {
                            datas.GroepTypeVars[a].ID = 0;
                        }
                        try
                        {
                            datas.GroepTypeVars[a].TypeGroupID = Convert.ToInt16(el.Descendants("typeGroupId").First().Value);
                        }
                        catch
                        {
                            datas.GroepTypeVars[a].TypeGroupID = 0;
                        }
                        a++;
                        c++;
                        b++;
                        // b and c reset together every 20 lines, so the fallback sort counts 0 to
                        // 19 and then starts again. For example, the 23rd line (a = 22) gets sort
                        // 2.
                        if (b == 20)
                        {
                            b = 0;
                            c = 0;
                        }
                    }
                }
                return "";
            }
            catch (FileNotFoundException)
            {
                return "groupetype.xml";
            }
            catch
            {
                MessageBox.Show(MaxTool.Classes.Translator.Translate("txtXMLCorrupt"), "groupetype.xml", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
    }
}
