/*
 * Writes all 82 module slots, empty ones included, to config.xml under a root element named
 * config.xml with version 2.0, turning CapInd, Multi and Regime into bytes through ToByte.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MaxTool
{
	public class saveConfigVars
	{
        public static void Save()
        {
            XElement configDocument = new XElement("config.xml");
            configDocument.Add(new XAttribute("version", "2.0"));


            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                configVar configVar = datas.ConfigVars[i];
                XElement module = new XElement("module");
                module.Add(new XElement("adres") { Value = Convert.ToString(configVar.Adres) });
                module.Add(new XElement("type") { Value = Convert.ToString(configVar.Type) });
                module.Add(new XElement("CapInd") { Value = Convert.ToString(configVar.CapInd.ToByte()) });
                module.Add(new XElement("Multi") { Value = Convert.ToString(configVar.Multi.ToByte()) });
                module.Add(new XElement("Regime") { Value = Convert.ToString(configVar.Regime.ToByte()) });
                module.Add(new XElement("TimeSecondFunction") { Value = Convert.ToString(configVar.TimeSecondFunction) });
                module.Add(new XElement("Version") { Value = Convert.ToString(configVar.Version) });

                configDocument.Add(module);

                // Each configured module's buttons are saved through saveDallasButtonVars inside
                // this loop, before config.xml itself is written, so an exception there leaves
                // config.xml unwritten.
                if (configVar.Adres != 255)
                {
                    saveDallasButtonVars.Save(configVar.Adres);
                }
            }
            configDocument.Save(datas.SettingsVars[0].projectPath + @"\config.xml");
        }
	}
}
