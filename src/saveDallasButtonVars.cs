/*
 * Serializes one list of dallasButtonVar to XML in the project folder, picking the project-wide
 * list or one module's list by the address argument. Save builds a "dallasbutton" root with
 * version "2.0" and adds one button element per entry with its id and name. AddAction then appends
 * the fields of both actions. The file is written once at the end, replacing any existing one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using MaxTool.Data.Action;

namespace MaxTool
{
    public class saveDallasButtonVars
    {
        /// <summary>
        /// Writes the key buttons to the file loadDallasButtonVars reads: address 0 the project-wide
        /// list to dallasbutton.xml, any other address the buttons of module address-1 to
        /// dallasbutton_address.xml. Every slot is written in list order.
        /// </summary>
        public static void Save(int address = 0)
        {
            List<dallasButtonVar> dallasButtonVars;
            string strFilename;
            // Module addresses start at 1 while ConfigVars starts at 0, so Save(3) writes
            // ConfigVars[2].Buttons to dallasbutton_3.xml.
            if (address == 0)
            {
                dallasButtonVars = datas.DallasButtonVars;
                strFilename = "dallasbutton";
            }
            else
            {
                dallasButtonVars = datas.ConfigVars[address - 1].Buttons;
                strFilename = "dallasbutton_" + address;
            }

            XElement xmlButtons = new XElement("dallasbutton");
            xmlButtons.Add(new XAttribute("version", "2.0"));

            foreach (dallasButtonVar button in dallasButtonVars)
            {
                XElement xmlButton = new XElement("button",
                    new XElement("id", button.ID),
                    new XElement("name", button.Name));
                AddAction(xmlButton, button.FirstAction, "1");
                AddAction(xmlButton, button.SecondAction, "2");
                xmlButtons.Add(xmlButton);
            }
            xmlButtons.Save(datas.SettingsVars[0].projectPath + "\\" + strFilename + ".xml");
        }

        /// <summary>
        /// Appends eight elements whose names end in the suffix, so the first action gives adres1
        /// to condition1 and the second gives adres2 to condition2. Every value is written as text
        /// through Convert.ToString.
        /// </summary>
        private static void AddAction(XElement xmlButton, ActionExtended action, string suffix)
        {
            xmlButton.Add(new XElement("adres" + suffix, Convert.ToString(action.Address)));
            xmlButton.Add(new XElement("output" + suffix, Convert.ToString(action.Output)));
            xmlButton.Add(new XElement("action" + suffix, Convert.ToString(action.Action)));
            xmlButton.Add(new XElement("delayOn" + suffix, Convert.ToString(action.DelayOn)));
            xmlButton.Add(new XElement("delayOff" + suffix, Convert.ToString(action.DelayOff)));
            xmlButton.Add(new XElement("value" + suffix, Convert.ToString(action.DimmerValue)));
            xmlButton.Add(new XElement("softdim" + suffix, Convert.ToString(action.SoftDim)));
            xmlButton.Add(new XElement("condition" + suffix, Convert.ToString(action.Cond)));
        }
    }
}
