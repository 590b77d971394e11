/*
 * Writes name, sort and visible for the first 100 program descriptions to descriptionprog.xml in
 * the project folder, replacing any existing file.
 */
using System.Xml.Linq;

namespace MaxTool
{
    public class saveDescrProgVars
    {
        public static void Save()
        {
            XElement xmlFile = new XElement("descriptionprog", new XAttribute("version", "1.0"));

            // DescriptionProgVars must hold at least 100 entries; the booleans are written as True
            // or False.
            for (int i = 0; i < 100; i++)
            {
                XElement prog = new XElement("nr",
                         new XElement("name", datas.DescriptionProgVars[i].Name),
                         new XElement("sort", datas.DescriptionProgVars[i].Sort.ToString()),
                         new XElement("visible", datas.DescriptionProgVars[i].Visible.ToString())
                    );
                xmlFile.Add(prog);
            }
            xmlFile.Save(datas.SettingsVars[0].projectPath + "\\descriptionprog.xml");
        }
    }
}
