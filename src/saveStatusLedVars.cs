/*
 * Writes the status LED table from datas.StatusLedVars to statusled.xml in the project folder, one
 * led element per entry under a statusled root tagged version 1.0. Each element gets eighteen text
 * children built from the entry's fields, and a numbered comment comes before it on the root. The
 * file is saved once all entries are added.
 */
using System;
using MaxTool.Data.Structs;
using System.Xml.Linq;
using System.Windows.Forms;

namespace MaxTool
{
    public class saveStatusLedVars
    {

        public static void Save()
        {
            XElement xelement = new XElement("statusled");

            xelement.Add(new XAttribute("version", "1.0"));

            // The count is a fixed 96 rather than a datas limit, so StatusLedVars must hold at
            // least 96 entries. A shorter list throws before the file is written.
            for (int i = 0; i < 96; i++)
            {
                // Comments are numbered from 1, so index 0 is labelled "Led 1".
                xelement.Add(new XComment("Led " + (i + 1)));

                XElement ledelement = new XElement("led");
                
                // All children are created first and attached below; the order of the Add calls,
                // not the order of creation, sets the order in the file.
                XElement id1 = new XElement("id1");
                id1.Value = Convert.ToString(datas.StatusLedVars[i].ID1);
                XElement id2 = new XElement("id2");
                id2.Value = Convert.ToString(datas.StatusLedVars[i].ID2);
                XElement id3 = new XElement("id3");
                id3.Value = Convert.ToString(datas.StatusLedVars[i].ID3);
                XElement id4 = new XElement("id4");
                id4.Value = Convert.ToString(datas.StatusLedVars[i].ID4);
                XElement id5 = new XElement("id5");
                id5.Value = Convert.ToString(datas.StatusLedVars[i].ID5);
                XElement id6 = new XElement("id6");
                id6.Value = Convert.ToString(datas.StatusLedVars[i].ID6);
                XElement id7 = new XElement("id7");
                id7.Value = Convert.ToString(datas.StatusLedVars[i].ID7);
                XElement id8 = new XElement("id8");
                id8.Value = Convert.ToString(datas.StatusLedVars[i].ID8);
                XElement ch = new XElement("ch");
                ch.Value = Convert.ToString(datas.StatusLedVars[i].Ch);
                XElement pio = new XElement("pio");
                pio.Value = Convert.ToString(datas.StatusLedVars[i].Pio);
                // Some element names differ from their properties: adres holds Adres and output
                // holds Uitgang.
                XElement adres = new XElement("adres");
                adres.Value = Convert.ToString(datas.StatusLedVars[i].Adres);
                XElement output = new XElement("output");
                output.Value = Convert.ToString(datas.StatusLedVars[i].Uitgang);
                XElement status = new XElement("status");
                status.Value = Convert.ToString(datas.StatusLedVars[i].Status);
                // The _1 to _4 elements carry the same names as their properties.
                XElement _1 = new XElement("_1");
                _1.Value = Convert.ToString(datas.StatusLedVars[i]._1);
                XElement _2 = new XElement("_2");
                _2.Value = Convert.ToString(datas.StatusLedVars[i]._2);
                XElement _3 = new XElement("_3");
                _3.Value = Convert.ToString(datas.StatusLedVars[i]._3);
                XElement _4 = new XElement("_4");
                _4.Value = Convert.ToString(datas.StatusLedVars[i]._4);
                XElement name = new XElement("name");
                name.Value = Convert.ToString(datas.StatusLedVars[i].Name);

                ledelement.Add(id1);
                ledelement.Add(id2);
                ledelement.Add(id3);
                ledelement.Add(id4);
                ledelement.Add(id5);
                ledelement.Add(id6);
                ledelement.Add(id7);
                ledelement.Add(id8);
                ledelement.Add(ch);
                ledelement.Add(pio);
                ledelement.Add(adres);
                ledelement.Add(output);
                ledelement.Add(status);
                ledelement.Add(_1);
                ledelement.Add(_2);
                ledelement.Add(_3);
                ledelement.Add(_4);
                ledelement.Add(name);
                

                xelement.Add(ledelement);
            }

            // Save replaces any existing statusled.xml, and errors are not caught here.
            xelement.Save(datas.SettingsVars[0].projectPath + "\\statusled.xml");
        }
    }
}
