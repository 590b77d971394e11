/*
 * Serializes datas.DrukknopVars into a "buttons" root with version "1.0". Each entry becomes one
 * button element holding Adres, Uitgang and Actie under adres, output and action, plus the spare
 * values _4 to _8.
 */
using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveDrukknopVars
    {
        /// <summary>
        /// Writes DrukknopVars to buttons.xml in list order, with the elements loadDrukknopVars
        /// reads; an existing file is overwritten.
        /// </summary>
        public static void Save()
        {
            XElement xelement = new XElement("buttons");
            xelement.Add(new XAttribute("version", "1.0"));

            // An empty list still writes a file that holds only the root and its version
            // attribute.
            for (int i = 0; i < datas.DrukknopVars.Count; i++)
            {
                buttonVar b = datas.DrukknopVars[i];
                XElement button = new XElement("button",
                    new XElement("adres", Convert.ToString(b.Adres)),
                    new XElement("output", Convert.ToString(b.Uitgang)),
                    new XElement("action", Convert.ToString(b.Actie)),
                    new XElement("_4", Convert.ToString(b._4)),
                    new XElement("_5", Convert.ToString(b._5)),
                    new XElement("_6", Convert.ToString(b._6)),
                    new XElement("_7", Convert.ToString(b._7)),
                    new XElement("_8", Convert.ToString(b._8))
                    );
                xelement.Add(button);
            }
            // The path is projectPath joined with a backslash and the file name, so projectPath
            // must already hold the project folder.
            xelement.Save(datas.SettingsVars[0].projectPath + "\\buttons.xml");
        }
    }
}
