/*
 * Reads config.xml from the project folder into the shared module list, storing each module at
 * index address minus 1 and then loading that module's own button file. Files marked version 1.0
 * have their address and type values translated on the way in. The method returns "config.xml"
 * when the file is missing and an empty string otherwise, even after a parse error has been shown
 * in a message box.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using MaxTool.Classes;
using MaxTool.Data.Structs;

namespace MaxTool
{
    public class loadConfigVars
    {
        public static string Load()
        {
            try
            {
                // The file is loaded before the defaults are reset, so a missing file leaves the
                // current module list untouched.
                var xmlConfig = XElement.Load(datas.SettingsVars[0].projectPath + "\\config.xml");
                loadConfigVarsDefault.Load();
                string strVersion = xmlConfig.Attributes("version").First().Value;
                foreach (XElement T in xmlConfig.Descendants("module"))
                {
                    var configVar = new configVar();
                    // An address of * becomes 255, so that module fails the 1 to 82 check below
                    // and is not stored.
                    if (T.Element("adres").Value == "*")
                    {
                        configVar.Adres = 255;
                    }
                    else
                    {
                        string tAdres = T.Element("adres").Value;
                        try
                        {
                            configVar.Adres = Convert.ToByte(tAdres);
                        }
                        catch (Exception)
                        {
                            // Only version 1.0 files fall back for non-numeric addresses, taking
                            // the low byte of the first UTF-16 character, so "A" gives 65 and
                            // empty text gives 255. Other versions keep the address a new
                            // configVar starts with.
                            if (strVersion.Equals("1.0"))
                            {
                                byte[] bytes = Encoding.Unicode.GetBytes(tAdres);
                                if (bytes.Length > 0)
                                {
                                    configVar.Adres = bytes[0];
                                }
                                else
                                {
                                    configVar.Adres = 255;
                                }
                            }
                        }
                    }
                    configVar.Type = Convert.ToByte(T.Element("type").Value);
                    // Version 1.0 type codes are remapped: 0 becomes 0x08, 1 and 11 become 0x10,
                    // and 4, 8, 16 and 24 pass through. Any other code sets both address and type
                    // to 255, so the entry is dropped.
                    if (strVersion.Equals("1.0"))
                    {
                        switch (configVar.Type)
                        {
                            case 0:
                                configVar.Type = 0x08;
                                break;
                            case 1:
                            case 11:
                                configVar.Type = 0x10;
                                break;
                            case 4:
                            case 8:
                            case 16:
                            case 24:
                                break;
                            default:
                                configVar.Adres = 255;
                                configVar.Type = 255;
                                break;
                        }
                    }
                    // The entry must be in ConfigVars before loadDallasButtonVars runs, because
                    // that method reads the module back by address; address 5 lands at index 4 and
                    // loads dallasbutton_5.xml.
                    if (configVar.Adres >= 1 && configVar.Adres <= 82)
                    {
                        datas.ConfigVars[configVar.Adres - 1] = configVar;
                        MaxTool.loadDallasButtonVars.Load(configVar.Adres);
                    }
                    // These fields are optional: a missing element or a bad number skips the rest
                    // of this block and keeps what was already set. Version has its own block, so
                    // it is tried regardless.
                    try
                    {
                        configVar.CapInd = new ByteFlags(Convert.ToByte(T.Element("CapInd").Value));
                        configVar.Multi = new ByteFlags(Convert.ToByte(T.Element("Multi").Value));
                        configVar.Regime = new ByteFlags(Convert.ToByte(T.Element("Regime").Value));
                        configVar.TimeSecondFunction = Convert.ToByte(T.Element("TimeSecondFunction").Value);
                    }
                    catch { }
                    try
                    {
                        configVar.Version = Convert.ToByte(T.Element("Version").Value);
                    }
                    catch { }
                }

                if (datas.ConfigVars.Count < datas.MaxNumberOfModules)
                {
                    for (int i = datas.ConfigVars.Count; i < (int)datas.MaxNumberOfModules; i++)
                    {
                        configVar configVar2 = new configVar();
                        configVar2.Adres = 255;
                        configVar2.Type = 255;
                        datas.ConfigVars.Add(configVar2);
                    }
                }

                return "";
            }
            catch (System.IO.FileNotFoundException)
            {
                // Only a missing file reports its name back, and no message box is shown for it.
                return "config.xml";
            }

            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "config.xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return "";
            }
        }
    }
}
