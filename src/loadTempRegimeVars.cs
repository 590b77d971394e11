/*
 * Reads regime names from tempregime.xml in the project folder into datas.TempRegimeVars, in
 * document order. Load returns the file name when the file is missing and an empty string
 * otherwise. On any other failure it shows a warning and resets the regimes to their defaults.
 */
using System;
using System.Linq;
using System.Xml.XPath;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;



namespace MaxTool
{
    public class loadTempRegimeVars
    {
        public static string Load()
        {
            try
            {
                XElement xmlFile = XElement.Load(MaxTool.datas.SettingsVars[0].projectPath + "\\tempregime.xml");
                int idx = 0;
                // A missing version attribute throws here and ends in the warning path; a version
                // other than 1.0 leaves all names unchanged.
                string v = xmlFile.Attributes("version").First().Value;
                if (v.Equals("1.0"))
                {
                    foreach (XElement regs in xmlFile.Descendants("regime"))
                    {
                        try
                        {
                            // Regime elements are matched to entries by position. One without a
                            // name child gets a numbered name, so the third becomes "Regime 3".
                            datas.TempRegimeVars[idx].Name = regs.Descendants("name").First().Value.Trim();
                        }
                        catch
                        {
                            datas.TempRegimeVars[idx].Name = "Regime " + (idx + 1);
                        }




                        idx++;
                    }
                }
                return "";
            }
            catch (FileNotFoundException )
            {
                return "tempregime.xml";
            }
            catch
            {
                MessageBox.Show(Classes.Translator.Translate("txtXMLCorrupt"), "tempregime.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                MaxTool.loadTempRegimeVarsDefault.Load();
                return "";
            }
        }
    }
}
