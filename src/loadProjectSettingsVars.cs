/*
 * Reads projectSettings.xml from the first project path into the first projectSettingsVars entry,
 * falling back to fixed defaults for optional values. Settings load only when the root version
 * attribute is "1.0"; any other version leaves them untouched and shows no message. A missing file
 * is ignored silently, while other load or parse errors show a translated warning.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadProjectSettingsVars
    {
        public static void Load()
        {
            try
            {
                XElement LoadSettingVars = XElement.Load(datas.SettingsVars[0].projectPath + "\\" + "projectSettings.xml");
                string version = LoadSettingVars.Attributes( "version" ).First().Value;
                if (version.Equals("1.0"))
                {
                    // Each setting element overwrites the same entry, so when there are several
                    // the last one wins.
                    foreach (XElement element in LoadSettingVars.Descendants("setting"))
                    {
                        // ipAddress and ipPort are required: if either is missing, First throws,
                        // and a non-numeric port makes Convert throw; both jump to the outer catch
                        // with earlier fields already set.
                        datas.projectSettingsVars[0].ipAddress = element.Descendants("ipAddress").First().Value;
                        datas.projectSettingsVars[0].ipPort = Convert.ToInt32(element.Descendants("ipPort").First().Value);
                        // Each optional value has its own catch, so a missing or unparsable
                        // element sets only that default (for example dbPort 3306, sensorLines 4,
                        // dbExist false) and loading continues.
                        try { datas.projectSettingsVars[0].ldrID = element.Descendants("ldrID").First().Value; }
                        catch { datas.projectSettingsVars[0].ldrID = ""; }
                        try { datas.projectSettingsVars[0].dbAddress = element.Descendants("dbAddress").First().Value; }
                        catch { datas.projectSettingsVars[0].dbAddress = ""; }
                        try { datas.projectSettingsVars[0].dbPort = Convert.ToInt32(element.Descendants("dbPort").First().Value); }
                        catch { datas.projectSettingsVars[0].dbPort = 3306; }
                        try { datas.projectSettingsVars[0].dbExist = Convert.ToBoolean(element.Descendants("dbExist").First().Value); }
                        catch { datas.projectSettingsVars[0].dbExist = false; }
                        try { datas.projectSettingsVars[0].sensorLines = Convert.ToInt32(element.Descendants("sensorLines").First().Value); }
                        catch { datas.projectSettingsVars[0].sensorLines = 4; }

                        #region NTP
                        // These read direct children with Element rather than any descendant; a
                        // missing child gives null, reading its Value throws, and the catch
                        // applies the default, such as NTPActive true.
                        try { datas.projectSettingsVars[0].NTPActive = Convert.ToBoolean(element.Element("ntpActive").Value); }
                        catch { datas.projectSettingsVars[0].NTPActive = true; }
                        try { datas.projectSettingsVars[0].NTPIP[0] = Convert.ToInt16(element.Element("ntpIP0").Value); }
                        catch { datas.projectSettingsVars[0].NTPIP[0] = 193; }
                        try { datas.projectSettingsVars[0].NTPIP[1] = Convert.ToInt16(element.Element("ntpIP1").Value); }
                        catch { datas.projectSettingsVars[0].NTPIP[1] = 190; }
                        try { datas.projectSettingsVars[0].NTPIP[2] = Convert.ToInt16(element.Element("ntpIP2").Value); }
                        catch { datas.projectSettingsVars[0].NTPIP[2] = 230; }
                        try { datas.projectSettingsVars[0].NTPIP[3] = Convert.ToInt16(element.Element("ntpIP3").Value); }
                        catch { datas.projectSettingsVars[0].NTPIP[3] = 66; }
                        #endregion

                    }
                }
            }
            catch (FileNotFoundException)
            { }
            catch
            {
                // Other failures land here, including a missing version attribute, a missing
                // folder (DirectoryNotFoundException is not a FileNotFoundException) or malformed
                // XML.
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "projectSettings.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }        
    }
}
