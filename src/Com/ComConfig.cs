/*
 * Sends a stored installation configuration to a controller and reads it back, showing progress on
 * the main form's status bar. LanSend first sends three single settings as raw LAN frames: an
 * intro frame, then payload bytes whose running Crc must come back as the first reply byte. It
 * then exports the installation bytes and makes three passes over the modules: module config, then
 * output config (plus input actions for type 1 modules), then output names. LanReceive runs the
 * same three passes in the other direction. Entries with address 255 are skipped, and each failure
 * clears the result and asks whether to stop.
 */
using MaxTool.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MaxTool.Com
{
    class ComConfig : _General
    {
       public ComConfig()
       {

       }

        /// <summary>
        /// Configuratie naar de installatie sturen
        /// </summary>
        public bool LanSend()
        {

            // Stays true only if every export succeeds; a failure sets it false but the loops go
            // on unless the interrupt check says to stop.
            bool oke = true;

            LanSendTimeSecondFunction();

            LanSendSensorLines();

            LanSendNTP();

            // If the installation bytes are not accepted, nothing per module is sent and the
            // method returns false at once.
            if (!Form1.canCom.ExportInstallation(datas.InstallationToBytes())) return false;

            // Progress runs from 0 to three times this count, one step per pass per module; with 4
            // known modules the passes cover steps 0–3, 4–7 and 8–11.
            int totaalMod = datas.installationCountModules();
            int position = 0;

            for (int i = 0; i < datas.ConfigVars.Count; i++)
            {
                if (datas.ConfigVars[i].Adres != 255)//niet-gekende module overslaan
                {
                    Globals.glForm1.SetStatusBar(position, totaalMod * 3, Translator.Translate("txtConfigModule") + " : " + datas.ConfigVars[i].ToString());

                    if (Form1.canCom.ExportConfig(datas.ConfigVars[i]))
                    {
                    }
                    else
                    {
                        oke = false;

                        // When InterruptExport returns true, the method returns false at once and
                        // leaves the remaining modules and passes unsent.
                        if (InterruptExport(datas.ConfigVars[i] + ": " + Translator.Translate("txtConfigModule"))) return oke;
                    }

                    position++;
                }
            }

            // Second pass; position goes on from where the first pass ended, so the status bar
            // keeps moving forward.
            for (int i = 0; i < datas.ConfigVars.Count; i++)
            {
                if (datas.ConfigVars[i].Adres != 255)//niet-gekende module overslaan
                {
                    Globals.glForm1.SetStatusBar(position, totaalMod * 3, Translator.Translate("txtConfigOutputs") + " : " + datas.ConfigVars[i].ToString());

                    if (Form1.canCom.ExportOutputConfig(datas.ConfigVars[i]))
                    {
                        // Input actions are only exported for type 1 modules, and only after their
                        // output config was accepted.
                        if (datas.ConfigVars[i].Type == 1)
                        {
                            if (!Form1.canCom.ExportInputActions(datas.ConfigVars[i]))
                            {
                                oke = false;

                                if (InterruptExport(datas.ConfigVars[i] + ": " + Translator.Translate("txtInputActions"))) return oke;
                            }
                        }
                    }
                    else
                    {
                        oke = false;

                        if (InterruptExport(datas.ConfigVars[i] + ": " + Translator.Translate("txtConfigOutputs"))) return oke;
                    }

                    position++;
                }
            }

            // Third pass sends the output names, again only for entries whose address is not 255.
            for (int i = 0; i < datas.ConfigVars.Count; i++)
            {
                if (datas.ConfigVars[i].Adres != 255)//niet-gekende module overslaan
                {
                    Globals.glForm1.SetStatusBar(position, totaalMod * 3, Translator.Translate("txtNameOutputs") + " : " + datas.ConfigVars[i].ToString());

                    if (Form1.canCom.ExportOutputNames(datas.ConfigVars[i]))
                    {

                    }
                    else
                    {
                        oke = false;

                        if (InterruptExport(datas.ConfigVars[i] + ": " + Translator.Translate("txtNameOutputs"))) return oke;
                    }

                    position++;
                }
            }

            return oke;
        }

        /// <summary>
        /// Configuratie laden van CAN
        /// </summary>
        public bool LanReceive()
        {
            // Holds 1-based module numbers, so each entry n maps to ConfigVars[n - 1].
            List<int> modules = new List<int>();
            configVar configVar;
            bool oke = true;

            int installationCountMod = datas.installationCountModules();

            // With no modules known locally, the module list comes from the installation;
            // otherwise it is built from the stored entries.
            if (installationCountMod == 0)
                modules = Form1.canCom.ImportInstallation();
            else
            {
                // Index i becomes module number i + 1; for example, entry 2 with a known address
                // adds module 3.
                for (int i = 0; i < datas.MaxNumberOfModules; i++)
                {
                    if (datas.ConfigVars[i].Adres != 255)
                        modules.Add(i + 1);
                }
            }

            for (int i = 0; i < modules.Count; i++)
            {
                // Progress here is i out of three times the module count, and the later passes add
                // one and two times the count as offsets.
                Globals.glForm1.SetStatusBar(i, modules.Count * 3, Translator.Translate("txtConfigModule") + " : " + Translator.Translate("txtModule") + " " + modules[i]);
                byte[] filled = Form1.canCom.Discover(modules[i]);
                // A null reply from Discover counts as a failure for that module; a non-null reply
                // overwrites the stored entry with the received bytes.
                if (filled != null)
                    datas.ConfigVars[modules[i]-1].Update(filled);
                else
                {
                    oke = false;
                    // When InterruptImport returns true, the method returns false and skips all
                    // later modules and passes.
                    if (InterruptImport(Translator.Translate("txtModule") + " " + modules[i] + " : " + Translator.Translate("txtConfigModule"))) return oke; 
                }
            }
           

            for (int i = 0; i < modules.Count; i++)
            {
                Globals.glForm1.SetStatusBar(i + modules.Count, modules.Count * 3, Translator.Translate("txtConfigOutputs") + " : " + Translator.Translate("txtModule") + " " + modules[i]);
                // The entry is read after the first pass has run Update on it, so the address
                // check below sees the received values.
                configVar = datas.ConfigVars[modules[i]-1];

                if (configVar.Adres != 255)
                {
                    List<byte[]> configVarFunctions = Form1.canCom.ImportOutputConfig(configVar);
                    // A null or empty list is treated as a failure, so UpdateOutputConfig is only
                    // called with at least one block.
                    if ((configVarFunctions != null) && (configVarFunctions.Count > 0))
                    {
                        configVar.UpdateOutputConfig(configVarFunctions);

                        // Input actions are fetched only for type 1 modules, and only after their
                        // output config arrived.
                        if (configVar.Type == 1)
                        {
                            List<byte[]> inputActions = Form1.canCom.ImportInputActions(configVar);
                            if ((inputActions != null) && (inputActions.Count > 0))
                                configVar.UpdateInputActions(inputActions);
                            else
                            {
                                oke = false;
                                if (InterruptImport(Translator.Translate("txtModule") + " " + modules[i] + " : " + Translator.Translate("txtInputActions"))) return oke; 
                            }
                        }
                    }
                    else
                    {
                        oke = false;
                        if (InterruptImport(Translator.Translate("txtModule") + " " + modules[i] + " : " + Translator.Translate("txtConfigOutputs"))) return oke; 
                    }
                }
            }
            

            for (int i = 0; i < modules.Count; i++)
            {
                // Third pass; its offset of twice the module count puts it after the first two
                // passes on the status bar.
                Globals.glForm1.SetStatusBar(i + (modules.Count * 2), modules.Count * 3, Translator.Translate("txtNameOutputs") + " : " + Translator.Translate("txtModule") + " " + modules[i]);
                configVar = datas.ConfigVars[modules[i]-1];

                if (configVar.Adres != 255)
                {
                    List<byte[]> data = Form1.canCom.ImportOutputNames(configVar);

                    // As in the other passes, a null or empty reply counts as a failure and leaves
                    // the stored names unchanged.
                    if ((data != null) && (data.Count > 0))
                        configVar.UpdateOutputNames(data);
                    else
                    {
                        oke = false;
                        if (InterruptImport(Translator.Translate("txtModule") + " " + modules[i] + " : " + Translator.Translate("txtNameOutputs"))) return oke; 
                    }
                }
            }


            return oke;
        }

        
       

        private bool LanSendTimeSecondFunction()
        {
           

            // Sends a single byte taken from datas, framed and checked the same way as the other
            // two LAN sends.
            byte functie = datas.GetTimeSecondFunctionForMax();
            byte length = 64;
            byte canCommand = 2;

            // The intro frame shares the first four bytes with the other sends; index 4 holds the
            // command, index 5 the length and index 6 the payload byte count.
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('V');
            LanIntro[2] = Convert.ToByte('1');
            LanIntro[3] = 160;
            LanIntro[4] = canCommand;
            LanIntro[5] = length;
            // Matches the count of 1 that is passed to LanSendOutput below.
            LanIntro[6] = 1;

            // If the intro frame fails, no payload is sent and the method returns false.
            if (!LanSendIntro(LanIntro, 0x10))
                return false;

            // Crc is shared state, so it is reset before each payload; AddCrc then folds in every
            // byte that is sent.
            Crc = 0x00000000;
            LanOutput[0] = functie;
            AddCrc(functie);
            LanSendOutput(LanOutput, 0x01);
            // Success needs a reply, and its first byte must equal the Crc built over the payload;
            // a missing reply or a mismatch gives false.
            if (Receive(1000))
            {
                if (LanInput[0] == Crc)
                    return true;
                else return false;
            }
            else return false;
        }

        private bool LanSendSensorLines()
        {
            System.Threading.Thread.Sleep(500); //anders botsen met vorige missatges op de lan poort

            // The cast to byte keeps only the low 8 bits of the sensorLines value.
            byte data = (byte)datas.projectSettingsVars[0].sensorLines;
            byte length = 72;
            byte canCommand = 2;

            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('V');
            LanIntro[2] = Convert.ToByte('1');
            LanIntro[3] = 160;
            LanIntro[4] = canCommand;
            LanIntro[5] = length;
            LanIntro[6] = 1;

            if (!LanSendIntro(LanIntro, 0x10))
                return false;

            Crc = 0x00000000;
            LanOutput[0] = data;
            AddCrc(data);
            LanSendOutput(LanOutput, 0x01);
            if (Receive(1000))
            {
                if (LanInput[0] == Crc)
                    return true;
                else return false;
            }
            else return false;
        }

        private bool LanSendNTP()
        {
            // Uses command 0 and a five-byte payload, where the other two sends use command 2 and
            // one byte.
            byte length = 38;
            byte canCommand = 0;

            System.Threading.Thread.Sleep(500); //anders botsen met vorige missatges op de lan poort

            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('V');
            LanIntro[2] = Convert.ToByte('1');
            LanIntro[3] = 160;
            LanIntro[4] = canCommand;
            LanIntro[5] = length;
            // Five payload bytes: the active flag and four address bytes, matching the count of 5
            // given to LanSendOutput.
            LanIntro[6] = 5;

            if (!LanSendIntro(LanIntro, 0x10))
                return false;

            Crc = 0x00000000;
            // NTPActive is sent as 1 or 0, and each byte is added to Crc right after it is stored.
            LanOutput[0] = datas.projectSettingsVars[0].NTPActive ? Convert.ToByte(1) : Convert.ToByte(0);
            AddCrc(LanOutput[0]);
            // The four NTPIP values are sent in index order 0 to 3, each cast down to one byte.
            LanOutput[1] = (byte)datas.projectSettingsVars[0].NTPIP[0];
            AddCrc(LanOutput[1]);
            LanOutput[2] = (byte)datas.projectSettingsVars[0].NTPIP[1];
            AddCrc(LanOutput[2]);
            LanOutput[3] = (byte)datas.projectSettingsVars[0].NTPIP[2];
            AddCrc(LanOutput[3]);
            LanOutput[4] = (byte)datas.projectSettingsVars[0].NTPIP[3];
            AddCrc(LanOutput[4]);
            LanSendOutput(LanOutput, 0x05);
            if (Receive(1000))
            {
                if (LanInput[0] == Crc)
                    return true;
                else return false;
            }
            else return false;

        }

    }
}
