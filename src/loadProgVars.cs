/*
 * Loads the saved programs from prog.xml in the project folder into datas.ProgVars. After the file
 * has parsed, loadProgVarsDefault.Load runs, and the loop then overwrites slots from index 0
 * upward, one per prog element. Slots the file does not reach keep what that call put there, and
 * elements beyond MaxNumberOfPrograms are ignored. Every field is converted to a byte. The
 * returned string names the file only when it is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadProgVars
    {
        /// <summary>
        /// Reads prog.xml as saveProgVars writes it. Returns "prog.xml" when the file is missing and
        /// "" otherwise, also after the corrupt-file warning.
        /// </summary>
        public static string Load()
        {
            try
            {
                // A missing file throws FileNotFoundException here, and malformed XML throws here
                // too, both before ProgVars is touched.
                XElement xmlFile = XElement.Load(datas.SettingsVars[0].projectPath + "\\prog.xml");
                loadProgVarsDefault.Load();
                int i = 0;
                foreach (XElement p in xmlFile.Descendants("prog"))
                {
                    // Extra elements are dropped; for example, with 3 prog elements and a maximum
                    // of 2, only the first two are read.
                    if (i >= datas.MaxNumberOfPrograms)
                        break;
                    // Some element names differ from property names (output_s to Uitgang_S, _22 to
                    // Cond_S). A missing element throws on .Value, and a number outside 0..255
                    // throws OverflowException; both land in the general catch.
                    datas.ProgVars[i] = new progVar
                    {
                        Nr = Convert.ToByte(p.Element("nr").Value),
                        Adres_S = Convert.ToByte(p.Element("adres_s").Value),
                        Uitgang_S = Convert.ToByte(p.Element("output_s").Value),
                        Actie_S = Convert.ToByte(p.Element("action_s").Value),
                        H_S = Convert.ToByte(p.Element("h_s").Value),
                        M_S = Convert.ToByte(p.Element("m_s").Value),
                        Lm_S = Convert.ToByte(p.Element("lm_s").Value),
                        Lp_S = Convert.ToByte(p.Element("lp_s").Value),
                        Tot = Convert.ToByte(p.Element("tot").Value),
                        Day = Convert.ToByte(p.Element("day").Value),
                        Mo = Convert.ToByte(p.Element("mo").Value),
                        Year = Convert.ToByte(p.Element("year").Value),
                        Adres_P = Convert.ToByte(p.Element("adres_p").Value),
                        Uitgang_P = Convert.ToByte(p.Element("output_p").Value),
                        Actie_P = Convert.ToByte(p.Element("action_p").Value),
                        H_P = Convert.ToByte(p.Element("h_p").Value),
                        M_P = Convert.ToByte(p.Element("m_p").Value),
                        Lm_P = Convert.ToByte(p.Element("lm_p").Value),
                        Lp_P = Convert.ToByte(p.Element("lp_p").Value),
                        DW = Convert.ToByte(p.Element("dw").Value),
                        On = Convert.ToByte(p.Element("on").Value),
                        Cond_S = Convert.ToByte(p.Element("_22").Value),
                        Cond_P = Convert.ToByte(p.Element("_23").Value),
                        _24 = Convert.ToByte(p.Element("_24").Value),
                        _25 = Convert.ToByte(p.Element("_25").Value),
                        _26 = Convert.ToByte(p.Element("_26").Value),
                        _27 = Convert.ToByte(p.Element("_27").Value),
                        _28 = Convert.ToByte(p.Element("_28").Value),
                        _29 = Convert.ToByte(p.Element("_29").Value),
                        _30 = Convert.ToByte(p.Element("_30").Value),
                        _31 = Convert.ToByte(p.Element("_31").Value),
                        _32 = Convert.ToByte(p.Element("_32").Value)
                    };
                    i++;
                }
                return "";
            }
            catch (FileNotFoundException)
            {
                return "prog.xml";
            }
            catch
            {
                // On this path ProgVars can hold the defaults plus the entries read before the
                // failing element, since slots already replaced are not restored.
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "prog.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
    }
}
