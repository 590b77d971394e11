/*
 * Writes 840 temperature records from datas.TempTempVars to temptemp.xml in the project folder,
 * under a temptemp root marked version 1.0. Each record is a temp element holding t1 to t6 and the
 * matching t1Airco to t6Airco values. Every record is preceded by an XML comment naming its room
 * and day. Records are written in index order, and the file is replaced on each save.
 */
using System;
using System.Xml.Linq;

namespace MaxTool
{
    public class saveTempTempVars
    {
        public static void Save()
        {
            XElement xmlTree1 = new XElement("temptemp");
            xmlTree1.Add(new XAttribute("version", "1.0"));      //file type

            // Indexes run from 0 to 839, so TempTempVars must hold at least 840 entries. Each run
            // of seven consecutive indexes is labelled as one room.
            for (int zone = 0; zone < 840; zone++)
            {
                // zone - (zone / 7) * 7 equals zone modulo 7, so zone 15 gives "Ruimte 3 Dag 2"
                // and zone 839 gives "Ruimte 120 Dag 7". The comment is added as a sibling just
                // before its temp element.
                xmlTree1.Add(new XComment("Ruimte " + ((zone / 7) + 1) + " Dag " + ((zone - ((zone / 7) * 7)) + 1)));

                XElement xmlBody = new XElement("temp");

                XElement xmlT1 = new XElement("t1");
                xmlT1.Value = Convert.ToString(datas.TempTempVars[zone].T1);

                XElement xmlT2 = new XElement("t2");
                xmlT2.Value = Convert.ToString(datas.TempTempVars[zone].T2);

                XElement xmlT3 = new XElement("t3");
                xmlT3.Value = Convert.ToString(datas.TempTempVars[zone].T3);

                XElement xmlT4 = new XElement("t4");
                xmlT4.Value = Convert.ToString(datas.TempTempVars[zone].T4);

                XElement xmlT5 = new XElement("t5");
                xmlT5.Value = Convert.ToString(datas.TempTempVars[zone].T5);

                XElement xmlT6 = new XElement("t6");
                xmlT6.Value = Convert.ToString(datas.TempTempVars[zone].T6);


                XElement xmlT1A = new XElement("t1Airco");
                xmlT1A.Value = Convert.ToString(datas.TempTempVars[zone].T1Airco);

                XElement xmlT2A = new XElement("t2Airco");
                xmlT2A.Value = Convert.ToString(datas.TempTempVars[zone].T2Airco);

                XElement xmlT3A = new XElement("t3Airco");
                xmlT3A.Value = Convert.ToString(datas.TempTempVars[zone].T3Airco);

                XElement xmlT4A = new XElement("t4Airco");
                xmlT4A.Value = Convert.ToString(datas.TempTempVars[zone].T4Airco);

                XElement xmlT5A = new XElement("t5Airco");
                xmlT5A.Value = Convert.ToString(datas.TempTempVars[zone].T5Airco);

                XElement xmlT6A = new XElement("t6Airco");
                xmlT6A.Value = Convert.ToString(datas.TempTempVars[zone].T6Airco);


                xmlBody.Add(xmlT1);
                xmlBody.Add(xmlT2);
                xmlBody.Add(xmlT3);
                xmlBody.Add(xmlT4);
                xmlBody.Add(xmlT5);
                xmlBody.Add(xmlT6);
                xmlBody.Add(xmlT1A);
                xmlBody.Add(xmlT2A);
                xmlBody.Add(xmlT3A);
                xmlBody.Add(xmlT4A);
                xmlBody.Add(xmlT5A);
                xmlBody.Add(xmlT6A);
                
                xmlTree1.Add(xmlBody);
            }

            xmlTree1.Save(datas.SettingsVars[0].projectPath + @"\temptemp.xml");
        }
    }
}
