/*
 * Copies descriptionprog.xml into the shared program description entries in file order. Each entry
 * is overwritten by position with a trimmed name, a sort and a visible flag; entries past the
 * file's count keep their old values.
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
    public class loadDescrProgVars
    {
        public static string Load()
        {
            try
            {
                XElement root = XElement.Load(datas.SettingsVars[0].projectPath + "\\descriptionprog.xml");
                int i = 0;
                int y = 0;
                string version = root.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement e in root.Descendants("nr"))
                    {
                        // The name is required: a missing name element makes First throw, and the
                        // general catch warns while earlier entries stay updated. The same happens
                        // when the file has more nr elements than the list holds.
                        datas.DescriptionProgVars[i].Name = e.Descendants("name").First().Value.Trim();
                        try
                        {
                            datas.DescriptionProgVars[i].Sort = Convert.ToInt16(e.Descendants("sort").First().Value);
                        }
                        catch
                        {
                            // The sort falls back to the position in the file; for example, a
                            // fifth nr element without sort gets 4.
                            datas.DescriptionProgVars[i].Sort = y;
                        }
                        try
                        {
                            datas.DescriptionProgVars[i].Visible = Convert.ToBoolean(e.Descendants("visible").First().Value);
                        }
                        catch
                        {
                            datas.DescriptionProgVars[i].Visible = true;
                        }
                        i++;
                        y++;
                    }
                }
                return "";
            }
            catch (FileNotFoundException)
            {
                return "descriptionprog.xml";
            }
            catch
            {
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "descriptionprog.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }
}
