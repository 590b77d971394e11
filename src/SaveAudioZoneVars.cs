/*
 * Writes every audio zone to audiozone.xml in the project folder, overwriting the file. Each zone
 * becomes one nr element under an audiozone root tagged version 1.0, the layout loadAudioZoneVars
 * reads back.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;

namespace MaxTool
{
    public class saveAudioZoneVars
    {
        public static void Save()
        {
            XElement root = new XElement("audiozone");
            root.Add(new XAttribute("version", "1.0"));

            // The loop indexes AudioZoneVars up to MaxNumberOfAudioZones, so the list must hold at
            // least that many entries or the loop throws before anything is saved.
            for (int i = 0; i < datas.MaxNumberOfAudioZones; i++)
            {
                XElement Nr = new XElement("nr");
                XElement Name = new XElement("name", datas.AudioZoneVars[i].Name);
                XElement Volume = new XElement("volume", Convert.ToString(datas.AudioZoneVars[i].Volume));
                XElement Source = new XElement("source", Convert.ToString(datas.AudioZoneVars[i].Source));
                XElement Sort = new XElement("sort", Convert.ToString(datas.AudioZoneVars[i].Sort));
                XElement Visible = new XElement("visible", Convert.ToString(datas.AudioZoneVars[i].Visible));

                Nr.Add(Name);
                Nr.Add(Volume);
                Nr.Add(Source);
                Nr.Add(Sort);
                Nr.Add(Visible);

                root.Add(Nr);
            }
            root.Save(datas.SettingsVars[0].projectPath + "\\audiozone.xml");
        }
    }
}
