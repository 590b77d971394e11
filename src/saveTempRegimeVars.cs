/*
 * Writes the names of the first five datas.TempRegimeVars entries to tempregime.xml in the project
 * folder, each as a regime element preceded by a comment numbered from 1.
 */
using System.Xml.Linq;

namespace MaxTool
{
    public class saveTempRegimeVars
    {
        static public void Save()
        {
            XElement tempregime = new XElement("tempregime");
            tempregime.Add(new XAttribute("version", "1.0"));
            // The count is fixed at five, so TempRegimeVars must hold at least five entries.
            for (int i = 0; i < 5; i++)
            {
                tempregime.Add(new XComment("Regime " + (i + 1)));
                XElement item = new XElement("regime");
                XElement name = new XElement("name");
                name.Value = datas.TempRegimeVars[i].Name;
                item.Add(name);
                tempregime.Add(item);
            }
            tempregime.Save(datas.SettingsVars[0].projectPath + @"\tempregime.xml");
        }
    }
}
