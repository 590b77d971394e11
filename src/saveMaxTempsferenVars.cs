/*
 * Serializes datas.MaxTempsferenVars into a "maxtempsferen" root with version "1.0" and saves it
 * in the project folder. Each entry becomes one maxtempsfeer element holding Nr, Ruimte, Actie and
 * Min under nr, ruimte, action and min, plus the spare values _5 to _8.
 */
using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveMaxTempsferenVars
    {
        /// <summary>
        /// Writes every temperature mood entry to maxtempsferen.xml in list order, with the
        /// elements loadMaxTempsferenVars reads; an existing file is overwritten.
        /// </summary>
        public static void Save()
        {
            XElement root = new XElement("maxtempsferen");
            root.Add(new XAttribute("version", "1.0"));

            for (int i = 0; i < datas.MaxTempsferenVars.Count; i++)
            {
                maxTempsferenVar m = datas.MaxTempsferenVars[i];
                // Actie is stored under the element name action, so any reader has to look for
                // action, not actie.
                XElement maxTempsfeer = new XElement("maxtempsfeer",
                    new XElement("nr", Convert.ToString(m.Nr)),
                    new XElement("ruimte", Convert.ToString(m.Ruimte)),
                    new XElement("action", Convert.ToString(m.Actie)),
                    new XElement("min", Convert.ToString(m.Min)),
                    new XElement("_5", Convert.ToString(m._5)),
                    new XElement("_6", Convert.ToString(m._6)),
                    new XElement("_7", Convert.ToString(m._7)),
                    new XElement("_8", Convert.ToString(m._8))
                    );
                root.Add(maxTempsfeer);
            }
            root.Save(datas.SettingsVars[0].projectPath + "\\maxtempsferen.xml");
        }
    }
}
