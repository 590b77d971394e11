/*
 * Loads mood actions from sferen.xml in the project folder. Each sfeer element becomes an
 * ActionExtended, converted according to the root version attribute, and is appended to the mood
 * description that its nr element points at. A missing file returns "sferen.xml" for the caller to
 * report. Any other failure shows a warning and returns an empty string, as does success.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.IO;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadSferenVars
    {
        public static string Load()
        {
            try
            {
                XElement xmlFile = XElement.Load(datas.SettingsVars[0].projectPath + "\\sferen.xml");

                int j = 0;

                // Probeersel om ook versie 1.0 en 2.0 te kunnen importeren
                string xmlVersion = xmlFile.Attributes("version").First().Value;

                // A root without a version attribute makes First() throw, which lands in the
                // general catch.
                foreach (XElement targetSfeer in xmlFile.Descendants("sfeer"))
                {
                    // Every sfeer element counts toward MaxNumberOfMoodActions, including those
                    // skipped for nr 255.
                    if (j >= datas.MaxNumberOfMoodActions)
                        break;

                    MaxTool.Data.Action.ActionExtended EXactie = new MaxTool.Data.Action.ActionExtended();
                    // A missing element or a value outside 0 to 255 throws here; actions already
                    // appended stay in place.
                    EXactie.Address = Convert.ToByte(targetSfeer.Element("adres").Value);
                    EXactie.Output = Convert.ToByte(targetSfeer.Element("output").Value);
                    EXactie.Action = Convert.ToByte(targetSfeer.Element("action").Value);

                    if (xmlVersion.Equals("1.0"))
                    {
                        // An action of 10 or more carries a dimmer level: action 60 becomes
                        // DimmerValue 60 with Action 1.
                        if (EXactie.Action >= 10)
                        {
                            EXactie.DimmerValue = EXactie.Action;
                            EXactie.Action = 1;
                        }

                        byte mOn = Convert.ToByte(targetSfeer.Element("mon").Value);
                        byte sOn = Convert.ToByte(targetSfeer.Element("son").Value);
                        // Minutes take precedence over seconds: mon 2 with son 30 gives
                        // TimeToByte(1, 2). When both are zero, the delay is left unset.
                        if (mOn > 0)
                        {
                            EXactie.DelayOn = datas.TimeToByte(1, mOn);
                        }
                        else if (sOn > 0)
                        {
                            EXactie.DelayOn = datas.TimeToByte(0, sOn);
                        }

                        byte mOff = Convert.ToByte(targetSfeer.Element("moff").Value);
                        byte sOff = Convert.ToByte(targetSfeer.Element("soff").Value);
                        if (mOff > 0)
                        {
                            EXactie.DelayOff = datas.TimeToByte(1, mOff);
                        }
                        else if (sOff > 0)
                        {
                            EXactie.DelayOff = datas.TimeToByte(0, sOff);
                        }
                    }
                    else if (xmlVersion.Equals("2.0"))
                    {
                        // Version 2.0 stores delays as ready-made bytes, so no TimeToByte
                        // conversion is done.
                        EXactie.DelayOn = Convert.ToByte(targetSfeer.Element("delayOn").Value);
                        EXactie.DelayOff = Convert.ToByte(targetSfeer.Element("delayOff").Value);
                        EXactie.DimmerValue = Convert.ToByte(targetSfeer.Element("value").Value);
                        EXactie.SoftDim = Convert.ToByte(targetSfeer.Element("softdim").Value);
                        // This check runs after value is read, so a high action overrides the
                        // stored dimmer value.
                        if (EXactie.Action >= 10)
                        {
                            EXactie.DimmerValue = EXactie.Action;
                            EXactie.Action = 1;
                        }
                    }                    

                    EXactie.Cond = Convert.ToByte(targetSfeer.Element("ldr").Value);


                    int locationToLoad = Convert.ToByte(targetSfeer.Element("nr").Value);

                    // A value of 255 means no target mood; any other value indexes
                    // DescriptionSferenVars and must lie inside it. Actions are added without
                    // clearing, so a second load appends duplicates.
                    if (locationToLoad != 255)
                    {
                        descriptionSferenVar tempSferenDescr = (descriptionSferenVar)datas.DescriptionSferenVars[locationToLoad];
                        tempSferenDescr.Actions.Add(EXactie);
                    }
                    j++;
                }
            }
            catch (FileNotFoundException)
            {
                return "sferen.xml";
            }
            catch
            {
                MessageBox.Show(Translator.Translate("txtXMLCorrupt"), "sferen.xml", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
            return "";
        }
    }
}
