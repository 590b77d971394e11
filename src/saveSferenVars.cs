/*
 * Flattens every mood's action list into sferen.xml in the project folder, under a Sferen root
 * marked version 2.0. Each action becomes its own sfeer element that carries its mood number in nr
 * alongside eight action fields. A mood therefore appears only through its actions, and a mood
 * with no actions leaves nothing in the file. Elements are written in mood order, then action
 * order, and the file is replaced on each save.
 */
using System;
using System.Xml.Linq;
using MaxTool.Data.Action;

namespace MaxTool
{
    public class saveSferenVars
    {
        public static void Save()       //schrijven van sferen naar xml
        {
            XElement xmlTree1 = new XElement("Sferen");
            xmlTree1.Add(new XAttribute("version", "2.0"));      //file type


            // Moods 0 to MaxNumberOfMoods - 1 are read, so DescriptionSferenVars needs at least
            // that many entries. For example, mood 2 with three actions yields three sfeer
            // elements, each with nr 2.
            for (int sfeernr = 0; sfeernr < datas.MaxNumberOfMoods; sfeernr++)
            {
                for (int index = 0; index < datas.DescriptionSferenVars[sfeernr].Actions.Count; index++)
                {
                    ActionExtended aGride = datas.DescriptionSferenVars[sfeernr].Actions[index];
                    XElement xmlBody = new XElement("sfeer");
                    XElement xmlNr = new XElement("nr");
                    xmlNr.Value = Convert.ToString(sfeernr);

                    XElement xmlAdres = new XElement("adres");
                    xmlAdres.Value = Convert.ToString(aGride.Address);

                    XElement xmlOutput = new XElement("output");
                    xmlOutput.Value = Convert.ToString(aGride.Output);

                    XElement xmlAction = new XElement("action");
                    xmlAction.Value = Convert.ToString(aGride.Action);

                    XElement xmlTimeOn = new XElement("delayOn");
                    xmlTimeOn.Value = Convert.ToString(aGride.DelayOn);

                    XElement xmlTimeOff = new XElement("delayOff");
                    xmlTimeOff.Value = Convert.ToString(aGride.DelayOff);

                    XElement xmlldr = new XElement("ldr");
                    // The element named ldr holds the action's Cond, and the value element below
                    // holds DimmerValue.
                    xmlldr.Value = Convert.ToString(aGride.Cond);

                    XElement xmlValue = new XElement("value");
                    xmlValue.Value = Convert.ToString(aGride.DimmerValue);

                    XElement xmlSoftDim = new XElement("softdim");
                    xmlSoftDim.Value = Convert.ToString(aGride.SoftDim);

                    xmlBody.Add(xmlNr);
                    xmlBody.Add(xmlAdres);
                    xmlBody.Add(xmlOutput);
                    xmlBody.Add(xmlAction);
                    xmlBody.Add(xmlTimeOn);
                    xmlBody.Add(xmlTimeOff);
                    xmlBody.Add(xmlldr);
                    xmlBody.Add(xmlValue);
                    xmlBody.Add(xmlSoftDim);
                    xmlTree1.Add(xmlBody);
                        }
                    }

            xmlTree1.Save(datas.SettingsVars[0].projectPath + @"\sferen.xml");
        }

    }
}
