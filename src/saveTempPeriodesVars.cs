/*
 * Writes 840 period records from datas.TempPeriodesVars to tempperiodes.xml, each preceded by an
 * XML comment naming its room and day. Each record holds six periods as hour and minute pairs.
 */
using System.Xml.Linq;

namespace MaxTool
{
    public class saveTempPeriodesVars
    {
        public static void Save()
        {
            //i save always

            XElement xmlFile = new XElement("tempperiodes",
            new XAttribute("version", "1.0"));
            for (int i = 0; i < 840; i++)
            {
                // Records are grouped seven per room, one per day: i = 15 gives Ruimte 3 Dag 2, so
                // the 840 entries span 120 rooms.
                string comment = "Ruimte " + ((int)(i / 7) + 1) + " Dag " + (i - ((int)(i / 7)) * 7 + 1);
                // The comment is a sibling node placed before its periodes element, so readers
                // that select periodes elements skip it.
                xmlFile.Add(new XComment(comment));



                XElement periodes = new XElement("periodes",
                        new XElement("p1h", System.Convert.ToString(datas.TempPeriodesVars[i].P1h)),
                        new XElement("p1m", System.Convert.ToString(datas.TempPeriodesVars[i].P1m)),
                        new XElement("p2h", System.Convert.ToString(datas.TempPeriodesVars[i].P2h)),
                        new XElement("p2m", System.Convert.ToString(datas.TempPeriodesVars[i].P2m)),
                        new XElement("p3h", System.Convert.ToString(datas.TempPeriodesVars[i].P3h)),
                        new XElement("p3m", System.Convert.ToString(datas.TempPeriodesVars[i].P3m)),
                        new XElement("p4h", System.Convert.ToString(datas.TempPeriodesVars[i].P4h)),
                        new XElement("p4m", System.Convert.ToString(datas.TempPeriodesVars[i].P4m)),
                        new XElement("p5h", System.Convert.ToString(datas.TempPeriodesVars[i].P5h)),
                        new XElement("p5m", System.Convert.ToString(datas.TempPeriodesVars[i].P5m)),
                        new XElement("p6h", System.Convert.ToString(datas.TempPeriodesVars[i].P6h)),
                        new XElement("p6m", System.Convert.ToString(datas.TempPeriodesVars[i].P6m))
                        );
                xmlFile.Add(periodes);
            }
            // Saving only after all 840 records are built means a short TempPeriodesVars list
            // throws before the file is written.
            xmlFile.Save(datas.SettingsVars[0].projectPath + "\\tempperiodes.xml");
        }
    }
}
