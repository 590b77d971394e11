/*
 * Reads a button file into a button list: with address 0 it reads dallasbutton.xml into the shared
 * list, otherwise it reads dallasbutton_N.xml into module N's Buttons. Each button element yields
 * an ID, a trimmed name and two actions built from numbered fields, and in version 1.0 files
 * action 35 is read as 3. The method returns the file's base name when the file is missing and an
 * empty string otherwise, including after a corrupt file has been reported in a message box.
 */
using System;
using System.Xml.Linq;
using System.Linq;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Data.Action;

namespace MaxTool
{
    public class loadDallasButtonVars
    {
        public static string Load(int address = 0)
        {
            System.Collections.Generic.List<dallasButtonVar> dallasButtonVars;
            string strFilename;
            int maxNumberOfButtons;
            if (address == 0)
            {
                dallasButtonVars = datas.DallasButtonVars;
                strFilename = "dallasbutton";
                maxNumberOfButtons = datas.MaxNumberOfButtons;
            }
            else
            {
                // Address N reads slot N-1 of ConfigVars, so the module must already be stored
                // there, as loadConfigVars does before calling.
                configVar configVar = datas.ConfigVars[address - 1];
                dallasButtonVars = configVar.Buttons;
                strFilename = "dallasbutton_" + address;
                maxNumberOfButtons = datas.MaxNumberOfModuleButtons;
            }
            try
            {
                var xmlConfig = XElement.Load(datas.SettingsVars[0].projectPath + "\\" + strFilename + ".xml");
                // The list is cleared only after the file loads, so a missing file keeps the
                // existing buttons.
                dallasButtonVars.Clear();
                string strVersion = xmlConfig.Attributes("version").First().Value;
                int i = 0;
                foreach (var T in xmlConfig.Descendants("button"))
                {
                    // Buttons past the limit are ignored, and with a limit of 0 the list stays
                    // empty.
                    if (i >= maxNumberOfButtons)
                    {
                        break;
                    }
                    var db_var = new dallasButtonVar
                    {
                        ID = T.Descendants("id").First().Value,
                        Name = T.Descendants("name").First().Value.Trim()
                    };
                    // The button joins the list before its actions are parsed, so if a required
                    // field below throws, it stays in the list with whatever actions were already
                    // set.
                    dallasButtonVars.Add(db_var);
                    var action = new ActionExtended();
                    // The address, output and action fields are required: a missing element throws
                    // and ends the whole load in the corrupt-file handler.
                    action.Address = Convert.ToByte(T.Element("adres1").Value);
                    action.Output = Convert.ToByte(T.Element("output1").Value);
                    action.Action = Convert.ToByte(T.Element("action1").Value);
                    if (strVersion.Equals("1.0") && action.Action == 35)
                    {
                        action.Action = 3;
                    }
                    // Each optional field has its own try block, so a missing or unparsable one
                    // keeps the value a new ActionExtended has and does not stop the others.
                    try
                    {
                        action.DelayOn = Convert.ToByte(T.Element("delayOn1").Value);
                    }
                    catch { }
                    try
                    {
                        action.DelayOff = Convert.ToByte(T.Element("delayOff1").Value);
                    }
                    catch { }
                    try
                    {
                        action.DimmerValue = Convert.ToByte(T.Element("value1").Value);
                    }
                    catch { }
                    try
                    {
                        action.SoftDim = Convert.ToByte(T.Element("softdim1").Value);
                    }
                    catch { }
                    try
                    {
                        action.Cond = Convert.ToByte(T.Element("condition1").Value);
                    }
                    catch { }
                    // CheckAction runs only after every field is set, so it sees the final values,
                    // including the 35-to-3 remap.
                    action.CheckAction();
                    db_var.FirstAction = action;
                    // The second action repeats the same steps on a fresh object, using fields
                    // suffixed 2.
                    action = new ActionExtended();
                    action.Address = Convert.ToByte(T.Element("adres2").Value);
                    action.Output = Convert.ToByte(T.Element("output2").Value);
                    action.Action = Convert.ToByte(T.Element("action2").Value);
                    if (strVersion.Equals("1.0") && action.Action == 35)
                    {
                        action.Action = 3;
                    }
                    try
                    {
                        action.DelayOn = Convert.ToByte(T.Element("delayOn2").Value);
                    }
                    catch { }
                    try
                    {
                        action.DelayOff = Convert.ToByte(T.Element("delayOff2").Value);
                    }
                    catch { }
                    try
                    {
                        action.DimmerValue = Convert.ToByte(T.Element("value2").Value);
                    }
                    catch { }
                    try
                    {
                        action.SoftDim = Convert.ToByte(T.Element("softdim2").Value);
                    }
                    catch { }
                    try
                    {
                        action.Cond = Convert.ToByte(T.Element("condition2").Value);
                    }
                    catch { }
                    action.CheckAction();
                    db_var.SecondAction = action;
                    i++;
                }
                return "";
            }

            catch (System.IO.FileNotFoundException)
            {
                // For a missing file the base name, such as dallasbutton_5, is returned without a
                // message box.
                return strFilename;
            }

            catch
            {
                System.Windows.Forms.MessageBox.Show(Translator.Translate("txtXMLCorrupt"), strFilename + ".xml", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return "";
            }
        }
    }
}
