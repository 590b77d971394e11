/*
 * Saves the output settings of every configured module to outputnames.xml in the project folder.
 * Each used module contributes a numbered comment and one output element per output. That element
 * holds common fields followed by fields chosen by the module's configVar.Type: 8 adds locks,
 * pulse and optional on/off actions; 16, 24 and 4 add dimming levels and timings; 1 adds input
 * values and actions. Other types get only the common fields, and every value is written as its
 * ToString text.
 */
using System.Xml.Linq;

namespace MaxTool
{
    public class saveUitgangVars
    {
        public static void Save()
        {
            XElement xmlData = new XElement("modules");
            // The root element is tagged with version "2.0".
            xmlData.Add(new XAttribute("version", "2.0"));

            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                configVar configVar = datas.ConfigVars[i];
                // Modules whose Adres is 255 are left out entirely, so the file has no placeholder
                // for them. The comment before each kept module gives its 1-based number, e.g.
                // "module 3" for index 2.
                if(configVar.Adres != 255)
                {
                    xmlData.Add(new XComment("module " + (i + 1)));
                    for (int j = 0; j < datas.MaxNumberOfOutputs; j++)
                    {
                        // Outputs are stored in UitgangVars with a fixed stride of 12 per module:
                        // module index 2, output 3 reads entry 2 * 12 + 3 = 27.
                        outputVar outputVar = datas.UitgangVars[i * 12 + j];
                        XElement xmlOutput = new XElement("output");
                        xmlOutput.Add(new XElement("description") { Value = outputVar.Name.ToString() });
                        xmlOutput.Add(new XElement("groupe") { Value = outputVar.Group.ToString() });
                        xmlOutput.Add(new XElement("icon") { Value = outputVar.Icon.ToString() });
                        xmlOutput.Add(new XElement("globalName") { Value = outputVar.GlobalName.ToString() });
                        xmlOutput.Add(new XElement("visible") { Value = outputVar.Visible.ToString() });
                        xmlOutput.Add(new XElement("type") { Value = outputVar.Type.ToString() });
                        xmlOutput.Add(new XElement("sort") { Value = outputVar.Sort.ToString() });
                        xmlOutput.Add(new XElement("id") { Value = outputVar.ID.ToString() });
                        xmlOutput.Add(new XElement("linkedID") { Value = outputVar.LinkedID.ToString() });
                        xmlOutput.Add(new XElement("customGroupID") { Value = outputVar.CustomGroupID.ToString() });
                        xmlOutput.Add(new XElement("globalSort") { Value = outputVar.GlobalSort.ToString() });

                        // velden voor relais of dimmer
                        if(configVar.Type == 8)
                        {
                            xmlOutput.Add(new XElement("lock") { Value = outputVar.Locks.ToString() });
                            xmlOutput.Add(new XElement("lock2") { Value = outputVar.Locks2.ToString() });
                            xmlOutput.Add(new XElement("pulse") { Value = outputVar.Pulse.ToString() });

                            // An absent action writes no element at all. A present one nests its
                            // five fields with an On or Off prefix, so the on action's own action
                            // value sits in an OnAction element inside OnAction.
                            if(outputVar.OnAction != null)
                            {
                                XElement xmlOnAction = new XElement("OnAction");
                                xmlOnAction.Add(new XElement("OnAddress") { Value = outputVar.OnAction.Address.ToString() });
                                xmlOnAction.Add(new XElement("OnOutput") { Value = outputVar.OnAction.Output.ToString() });
                                xmlOnAction.Add(new XElement("OnAction") { Value = outputVar.OnAction.Action.ToString() });
                                xmlOnAction.Add(new XElement("OnDelayOn") { Value = outputVar.OnAction.DelayOn.ToString() });
                                xmlOnAction.Add(new XElement("OnDelayOff") { Value = outputVar.OnAction.DelayOff.ToString() });

                                xmlOutput.Add(xmlOnAction);
                            }

                            if (outputVar.OffAction != null)
                            {
                                XElement xmlOffAction = new XElement("OffAction");
                                xmlOffAction.Add(new XElement("OffAddress") { Value = outputVar.OffAction.Address.ToString() });
                                xmlOffAction.Add(new XElement("OffOutput") { Value = outputVar.OffAction.Output.ToString() });
                                xmlOffAction.Add(new XElement("OffAction") { Value = outputVar.OffAction.Action.ToString() });
                                xmlOffAction.Add(new XElement("OffDelayOn") { Value = outputVar.OffAction.DelayOn.ToString() });
                                xmlOffAction.Add(new XElement("OffDelayOff") { Value = outputVar.OffAction.DelayOff.ToString() });

                                xmlOutput.Add(xmlOffAction);
                            }
                        }
                        else if (configVar.Type == 16 || configVar.Type == 24 || configVar.Type == 4)
                        {
                            xmlOutput.Add(new XElement("Runspeed") { Value = outputVar.Runspeed.ToString() });
                            xmlOutput.Add(new XElement("MinimumLevel") { Value = outputVar.MinimumLevel.ToString() });
                            xmlOutput.Add(new XElement("StartLevel") { Value = outputVar.StartLevel.ToString() });
                            xmlOutput.Add(new XElement("StartTime") { Value = outputVar.StartTime.ToString() });
                            xmlOutput.Add(new XElement("StopJump") { Value = outputVar.StopJump.ToString() });
                            xmlOutput.Add(new XElement("StopTime") { Value = outputVar.StopTime.ToString() });
                            xmlOutput.Add(new XElement("MaximumLevel") { Value = outputVar.MaximumLevel.ToString() });
                            xmlOutput.Add(new XElement("SyncOutput") { Value = outputVar.SyncOutput.ToString() });
                        }
                        else if(configVar.Type == 1)
                        {
                            // A Value element is written for every input slot (Value0, Value1,
                            // ...). An Action element is written only where the action exists and
                            // its Address is not 255, so a module may have Value0 to Value3 with
                            // only Action1 present.
                            for (int k = 0; k < datas.MaxNumberOfInputActions; k++)
                            {
                                xmlOutput.Add(new XElement("Value" + k) { Value = outputVar.InputValues[k].ToString() });
                                if (outputVar.InputActions[k] != null && outputVar.InputActions[k].Address != 255)
                                {
                                    Data.Action.ActionExtended action = outputVar.InputActions[k];
                                    XElement xmlAction = new XElement("Action" + k);
                                    xmlAction.Add(new XElement("Address") { Value = action.Address.ToString() });
                                    xmlAction.Add(new XElement("Output") { Value = action.Output.ToString() });
                                    xmlAction.Add(new XElement("Action") { Value = action.Action.ToString() });
                                    xmlAction.Add(new XElement("DelayOn") { Value = action.DelayOn.ToString() });
                                    xmlAction.Add(new XElement("DelayOff") { Value = action.DelayOff.ToString() });
                                    xmlAction.Add(new XElement("Value") { Value = action.DimmerValue.ToString() });
                                    xmlAction.Add(new XElement("SoftDim") { Value = action.SoftDim.ToString() });
                                    xmlAction.Add(new XElement("Cond") { Value = action.Cond.ToString() });
                                    xmlOutput.Add(xmlAction);
                                }
                            }
                            // InputType follows after all value and action elements.
                            xmlOutput.Add(new XElement("InputType") { Value = outputVar.InputType.ToString() });
                        }

                        // add it to the xmlDoc.
                        xmlData.Add(xmlOutput);
                    }
                }
            }
            // save outputnames
            string pad = datas.SettingsVars[0].projectPath + "\\outputnames.xml";
            // Save writes the whole tree at once, replacing any existing file of that name.
            xmlData.Save(pad);

        }
    }
}
