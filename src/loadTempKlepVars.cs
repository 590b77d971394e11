/*
 * Reloads TempKlepVars from tempklep.xml in the project folder, reading an address byte and an
 * output byte per klep element when the version attribute is "1.0"; any other version leaves the
 * list empty. A missing file returns the file name, while any other failure shows a message and
 * returns an empty string, as success does.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadTempKlepVars
	{
		public static string Load()
		{
            try
            {
                XElement tempKlepDocument = XElement.Load(datas.SettingsVars[0].projectPath + @"\tempklep.xml");
                // Cleared only after the file has loaded, so a missing file leaves the old list in
                // place, while an error partway through parsing leaves a partial list.
                datas.TempKlepVars.Clear();
                String version = tempKlepDocument.Attributes("version").First().Value;
                if (version.Equals("1.0"))
                {
                    foreach (XElement tempKlepNode in tempKlepDocument.Descendants("klep"))
                    {
                        tempKlepVar tempKlep = new tempKlepVar()
                        {
                            Adres = Convert.ToByte(tempKlepNode.Descendants("adres").First().Value),
                            Uitgang = Convert.ToByte(tempKlepNode.Descendants("uitgang").First().Value)
                        };
                        datas.TempKlepVars.Add(tempKlep);
                    }
                }

                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                return "tempklep.xml";
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "tempklep.xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return "";
            }
		}
	}
}
