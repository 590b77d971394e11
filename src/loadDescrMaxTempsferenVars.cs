/*
 * Loads temperature-mood descriptions from descriptionmaxtempsferen.xml in the project folder into
 * datas.DescriptionMaxTempsferenVars. It returns the file name when the file is missing and an
 * empty string otherwise. Any other error, such as a missing version attribute or more entries
 * than the list holds, shows a warning and also returns an empty string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool
{
    public class loadDescrMaxTempsferenVars
    {
        public static string Load()
        {
            try
            {
                XElement root = XElement.Load(datas.SettingsVars[0].projectPath + "\\descriptionmaxtempsferen.xml");
                int index = 0;
                int sortNr = 0;

                String Title = root.Attributes("version").First().Value;

                // Only version "1.0" is read. Any other version leaves the descriptions unchanged
                // and still returns an empty string.
                if (Title.Equals("1.0"))
                {
                    var users =
                        from element in root.Descendants("nr")
                        select element;

                    foreach (var user in users)
                    {
                        // Each "nr" element fills the next slot in document order.
                        datas.DescriptionMaxTempsferenVars[index].Name = user.Descendants("name").First().Value.Trim();

                        try
                        {
                            datas.DescriptionMaxTempsferenVars[index].Sort = Convert.ToInt16(user.Descendants("sort").First().Value);
                        }
                        catch
                        {
                            // When sort is missing or not a number, the element's position is used
                            // instead; for example, the third element gets sort 2.
                            datas.DescriptionMaxTempsferenVars[index].Sort = sortNr;
                        }

                        index = index + 1;
                        sortNr = sortNr + 1;
                    }
                }

                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                return "descriptionmaxtempsferen.xml";
            }
            catch
            {
                MessageBox.Show(Classes.Translator.Translate("txtXMLCorrupt"), "descriptionmaxtempsferen.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }
}
