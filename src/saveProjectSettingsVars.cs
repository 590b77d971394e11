/*
 * Serialises the first entry of datas.projectSettingsVars to projectSettings.xml, in the folder
 * named by datas.SettingsVars[0].projectPath. The file has a settings root marked version 1.0 and
 * one setting child holding twelve elements: address, port, ldrID, database address, database
 * port, database-exists flag, sensorLines, NTP flag and four NTPIP entries. Save builds every
 * element first, then appends them in a fixed order and writes the file, replacing any existing
 * one.
 */
using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveProjectSettingsVars
    {
        #region Save

        public static void Save()
        {
            XElement xmlTree1 = new XElement("settings");
            xmlTree1.Add(new XAttribute("version", "1.0"));      //file type

            XElement xmlBody = new XElement("setting");
            XElement xmlIpAddress = new XElement("ipAddress");
            // ipAddress is assigned directly, and the XElement.Value setter throws
            // ArgumentNullException on null. The other values go through Convert.ToString first.
            xmlIpAddress.Value = MaxTool.datas.projectSettingsVars[0].ipAddress;

            XElement xmlIpPort = new XElement("ipPort");
            xmlIpPort.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].ipPort);

            XElement xmlLdrID = new XElement("ldrID");
            xmlLdrID.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].ldrID);


            XElement xmldbAddress = new XElement("dbAddress");
            xmldbAddress.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].dbAddress);

            XElement xmldbPort = new XElement("dbPort");
            xmldbPort.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].dbPort);

            XElement xmlDbExist = new XElement("dbExist");
            xmlDbExist.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].dbExist);

            XElement xmlsensorLines = new XElement("sensorLines");
            xmlsensorLines.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].sensorLines);


            XElement xmlNTP = new XElement("ntpActive");
            xmlNTP.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].NTPActive);

            XElement xmlNTPIP0 = new XElement("ntpIP0");
            // NTPIP needs entries at indexes 0 to 3, or this line or one of the next three throws.
            xmlNTPIP0.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].NTPIP[0]);

            XElement xmlNTPIP1 = new XElement("ntpIP1");
            xmlNTPIP1.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].NTPIP[1]);

            XElement xmlNTPIP2 = new XElement("ntpIP2");
            xmlNTPIP2.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].NTPIP[2]);

            XElement xmlNTPIP3 = new XElement("ntpIP3");
            xmlNTPIP3.Value = Convert.ToString(MaxTool.datas.projectSettingsVars[0].NTPIP[3]);





            xmlBody.Add(xmlIpAddress);
            xmlBody.Add(xmlIpPort);
            xmlBody.Add(xmlLdrID);
            xmlBody.Add(xmldbAddress);
            xmlBody.Add(xmldbPort);
            xmlBody.Add(xmlDbExist);
            xmlBody.Add(xmlsensorLines);
            xmlBody.Add(xmlNTP);
            xmlBody.Add(xmlNTPIP0);
            xmlBody.Add(xmlNTPIP1);
            xmlBody.Add(xmlNTPIP2);
            xmlBody.Add(xmlNTPIP3);
            xmlTree1.Add(xmlBody);


            // The path is joined with a backslash, so a trailing separator in projectPath produces
            // a doubled one.
            xmlTree1.Save(datas.SettingsVars[0].projectPath + @"\projectSettings.xml");
        }
        #endregion
    }
}
