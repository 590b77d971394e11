/*
 * Reads the mood descriptions XML from the project folder into the shared DescriptionSferenVars
 * array, one slot per <nr> element in document order. A missing file is reported by returning its
 * name. Any other failure shows a corrupt-file message and returns an empty string, which is also
 * what success returns.
 */
namespace MaxTool
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;

    using MaxTool.Classes;

    public class loadDescrSferenVars
    {
        public static string Load()
        {
            try
            {
                var loadDescrSferen = XElement.Load(datas.SettingsVars[0].projectPath + "\\descriptionsferen.xml");
                int i = 0;
                int sortId = 0;
                // First() throws when the root has no version attribute, which lands in the
                // general catch; a version other than "1.0" skips all parsing and leaves the array
                // as it was.
                var xmlversion = loadDescrSferen.Attributes("version").First().Value;

                if (xmlversion.Equals("1.0"))
                {

                    foreach (var t in loadDescrSferen.Descendants("nr"))
                    {
                        // Entries in the file beyond MaxNumberOfMoods are ignored.
                        if (i >= datas.MaxNumberOfMoods)
                        {
                            break;
                        }
                        datas.DescriptionSferenVars[i].Name = t.Descendants("name").First().Value.Trim();

                        try
                        {
                            datas.DescriptionSferenVars[i].Sort = Convert.ToInt16(t.Descendants("sort").First().Value);
                        }
                        catch
                        {
                            // sortId advances together with i, so a missing or unparsable sort
                            // falls back to the entry's position, e.g. the third <nr> gets Sort 2.
                            datas.DescriptionSferenVars[i].Sort = sortId;
                        }

                        try
                        {
                            datas.DescriptionSferenVars[i].Visible = Convert.ToBoolean(t.Descendants("visible").First().Value);
                        }
                        catch
                        {
                            // A missing or unparsable visible flag leaves the entry shown.
                            datas.DescriptionSferenVars[i].Visible = true;
                        }


                        i++;
                        sortId++;
                    }
                }
                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                return "descriptionsferen.xml";
            }
            catch
            {
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "descriptionsferen.xml", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }
    }
}
