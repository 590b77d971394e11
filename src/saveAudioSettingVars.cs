/*
 * Writes the first audio setting's type and IP address into audiosetting.xml in the project
 * folder, replacing any file already there.
 */
using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveAudioSettingVars
    {
        public static void Save()
        {
             XElement eAudioSetting = new XElement("audiosetting");
            eAudioSetting.Add(new XAttribute("version","1.0"));

           XElement eNr = new XElement("nr");
           XElement eType = new XElement("type");
           // Only index 0 is saved, so the list needs at least one entry; a null IP makes the
           // Value setter throw.
           eType.Value = Convert.ToString(datas.AudioSettingVars[0].Type);
           XElement eIp = new XElement("ip");
           eIp.Value = datas.AudioSettingVars[0].IP;

           eNr.Add(eType);
           eNr.Add(eIp);

           eAudioSetting.Add(eNr);

        eAudioSetting.Save(datas.SettingsVars[0].projectPath + @"\audiosetting.xml");

        }

    }
}
