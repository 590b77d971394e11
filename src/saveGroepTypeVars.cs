/*
 * Serializes datas.GroepTypeVars into a "groupetype" root with version "1.0", one line element per
 * group carrying its name, sort, id and typeGroupId, and saves it in the project folder.
 */
using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveGroepTypeVars
    {
        /// <summary>
        /// Writes every group to groupetype.xml in list order, with the elements loadGroepTypeVars
        /// reads; an existing file is overwritten.
        /// </summary>
        public static void Save()
        {
            XElement xmlGroup = new XElement("groupetype");
            xmlGroup.Add(new XAttribute("version", "1.0"));

            for (int i = 0; i < datas.GroepTypeVars.Count; i++)
            {
                // Name goes in as it is, so a null name gives an empty groupe element. The three
                // numbers go in as text.
                XElement line = new XElement("line",
                    new XElement("groupe", datas.GroepTypeVars[i].Name),
                    new XElement("sort", Convert.ToString(datas.GroepTypeVars[i].Sort)),
                    new XElement("id", Convert.ToString(datas.GroepTypeVars[i].ID)),
                    new XElement("typeGroupId", Convert.ToString(datas.GroepTypeVars[i].TypeGroupID))
                    );
                xmlGroup.Add(line);
            }
            xmlGroup.Save(datas.SettingsVars[0].projectPath + @"\groupetype.xml");
        }
    }
}
