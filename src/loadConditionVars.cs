/*
 * Reads conditions.xml from the project folder and copies each condition element, in document
 * order, into the existing datas.ConditionVars entries. The file is read only when the root's
 * version attribute is "1.0"; any other version is skipped silently. The method returns an empty
 * string in every case, including a missing or malformed file, so its result does not show whether
 * the load worked. When an error stops the load partway, the entries already read keep their new
 * values and the later ones stay as they were.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

namespace MaxTool
{
    class loadConditionVars
    {
        public static string Load()
        {
            XElement xmlGroup;

            try
            {
                // The path is built by plain concatenation with a backslash, so SettingsVars[0]
                // must already be loaded with a projectPath.
                xmlGroup = XElement.Load(datas.SettingsVars[0].projectPath + @"\conditions.xml");
                int a = 0;
                // A missing version attribute makes First() throw, and the general catch handles
                // it.
                string xmlVersion = xmlGroup.Attributes("version").First().Value;
                if (xmlVersion.Equals("1.0"))
                {
                    conditionVar tempConVar;
                    foreach (XElement el in xmlGroup.Descendants("condition"))
                    {
                        // The guard uses >, so index MaxNumberOfConditions itself is still
                        // written. With a limit of 3, indices 0 to 3 are filled and the loop
                        // breaks at a = 4.
                        if (a > datas.MaxNumberOfConditions)
                        {
                            break;
                        }

                        // Entries are reused, not created, so the list must already hold an
                        // element at index a.
                        tempConVar = datas.ConditionVars[a];

                        // Each required field reads el.Element(...).Value. A missing element, or a
                        // value that is not a number from 0 to 255, throws and ends the whole
                        // load.
                        tempConVar.Name = Convert.ToString(el.Element("Name").Value);
                        tempConVar.Operator = Convert.ToByte(el.Element("Operator").Value);
                        tempConVar.Light = Convert.ToByte(el.Element("Light").Value);
                        tempConVar.LightOp = Convert.ToByte(el.Element("LightOp").Value);
                        tempConVar.StartHour = Convert.ToByte(el.Element("StartHour").Value);
                        tempConVar.StartMin = Convert.ToByte(el.Element("StartMin").Value);
                        tempConVar.EndHour = Convert.ToByte(el.Element("EndHour").Value);
                        tempConVar.EndMin = Convert.ToByte(el.Element("EndMin").Value);
                        // The XML element "Day" is stored in DateOp and the element "Date" in Day,
                        // so whatever writes this file must use the same crossed mapping.
                        tempConVar.DateOp = Convert.ToByte(el.Element("Day").Value);
                        tempConVar.Day = Convert.ToByte(el.Element("Date").Value);
                        tempConVar.Month = Convert.ToByte(el.Element("Month").Value);
                        tempConVar.Year = Convert.ToByte(el.Element("Year").Value);
                        tempConVar.Address1 = Convert.ToByte(el.Element("Address1").Value);
                        tempConVar.Output1 = Convert.ToByte(el.Element("Output1").Value);
                        // The Op and Value fields are optional. A missing or invalid element
                        // leaves that property at its previous value instead of stopping the load.
                        try
                        {
                            tempConVar.Op1 = Convert.ToByte(el.Element("Op1").Value);
                        }
                        catch { }
                        try
                        {
                            tempConVar.Value1 = Convert.ToByte(el.Element("Value1").Value);
                        }
                        catch { }
                        tempConVar.Address2 = Convert.ToByte(el.Element("Address2").Value);
                        tempConVar.Output2 = Convert.ToByte(el.Element("Output2").Value);
                        try
                        {
                            tempConVar.Op2 = Convert.ToByte(el.Element("Op2").Value);
                        }
                        catch { }
                        try
                        {
                            tempConVar.Value2 = Convert.ToByte(el.Element("Value2").Value);
                        }
                        catch { }
                        tempConVar.Address3 = Convert.ToByte(el.Element("Address3").Value);
                        tempConVar.Output3 = Convert.ToByte(el.Element("Output3").Value);
                        try
                        {
                            tempConVar.Op3 = Convert.ToByte(el.Element("Op3").Value);
                        }
                        catch { }
                        try
                        {
                            tempConVar.Value3 = Convert.ToByte(el.Element("Value3").Value);
                        }
                        catch { }
                        tempConVar.Cond1 = Convert.ToByte(el.Element("Cond1").Value);
                        tempConVar.Cond1Op = Convert.ToByte(el.Element("Cond1Op").Value);
                        tempConVar.Cond2 = Convert.ToByte(el.Element("Cond2").Value);
                        tempConVar.Cond2Op = Convert.ToByte(el.Element("Cond2Op").Value);
                        tempConVar.Cond3 = Convert.ToByte(el.Element("Cond3").Value);
                        tempConVar.Cond3Op = Convert.ToByte(el.Element("Cond3Op").Value);

                        a++;
                    }
                }
                return "";
            }
            catch (FileNotFoundException )
            {
               return "";
            }
            catch
            {
                return "";
            }
        }
    }
}
