using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveTempKlepVars
    {
        /// <summary>
        /// Writes every valve to tempklep.xml in list order, with the elements loadTempKlepVars
        /// reads; an existing file is overwritten.
        /// </summary>
        public static void Save()
        {
            XElement tempKlepDocument = new XElement("tempklep");
            tempKlepDocument.Add(new XAttribute("version", "1.0"));

            for (int i = 0; i < datas.TempKlepVars.Count; i++)
            {
                XElement klep = new XElement("klep",
                    new XElement("adres", Convert.ToString(datas.TempKlepVars[i].Adres)),
                    new XElement("uitgang", Convert.ToString(datas.TempKlepVars[i].Uitgang))
                    );
                tempKlepDocument.Add(klep);
            }
            tempKlepDocument.Save(datas.SettingsVars[0].projectPath + @"\tempklep.xml");
        }
    }
}
