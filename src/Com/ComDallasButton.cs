/*
 * Transfers button configuration between the tool and the installation over the CAN link. LanSend
 * exports the master's buttons and then each configured module's buttons, and LanReceive imports
 * them and passes the byte arrays to datas.ImportButtons. Both take an optional module address: -1
 * selects everything, 0 the master and any other value one module. Both skip entries whose Adres
 * is 255, turn on keep-alive first and report progress on the main form's status bar. A failed
 * step makes the result false but the loop goes on, unless InterruptExport or InterruptImport
 * returns true, which ends the method at once with false.
 */
using System.Collections.Generic;

namespace MaxTool.Com
{
    class ComDallasButton : _General
    {
        public ComDallasButton()
        {
        }

        public bool LanSend(int module = -1)
        {
            // Starts true and is only ever cleared, so true means every selected transfer
            // succeeded.
            bool result = true;
            int modules = datas.installationCountModules();
            int i = 0;

            Form1.canCom.SetKeepAlive(true);
            // The status bar total is the module count plus two; the master step and the first
            // module step both show as step 2.
            Globals.glForm1.SetStatusBar(1, modules + 2, Classes.Translator.Translate("txtConfigButtons"));

            //---MASTER---
            if (module == -1 || module ==0)
            {
                Globals.glForm1.SetStatusBar(2, modules + 2, Classes.Translator.Translate("txtConfigButtons") + " : " + Classes.Translator.Translate("radioMaster"));

                if (Form1.canCom.ExportMasterButtons())
                {
                }
                else
                {
                    // A master failure only clears the result; unlike a module failure it never
                    // offers an interrupt.
                    result = false;
                }
            }

            i = 2;
            //---MODULES---
            for (int j = 0; j < datas.ConfigVars.Count; ++j)
            {
                // Entries with Adres 255 are passed over and never count as a progress step.
                if (datas.ConfigVars[j].Adres != 255)
                {
                    if (module == -1 || module == datas.ConfigVars[j].Adres)
                    {
                        Globals.glForm1.SetStatusBar(i, modules + 2, Classes.Translator.Translate("txtConfigButtons") + " : " + datas.ConfigVars[j]);

                        if (Form1.canCom.ExportModuleButtons(datas.ConfigVars[j]))
                        {
                        }
                        else
                        {
                            result = false;

                            // A true answer stops the remaining modules and returns false straight
                            // away.
                            if(InterruptExport(datas.ConfigVars[j] + ": " + Classes.Translator.Translate("txtConfigButtons")))
                            {
                                return result;
                            }
                        }
                        // The step counter advances only for modules actually sent, so with module
                        // 5 selected it stays at 3 after that one module.
                        i++;
                    }
                }
            }

            return result;
        }
        public bool LanReceive(int module = -1)
        {

            bool result = true;
            int modules = datas.installationCountModules();
            // Import progress counts from 0 against a total of modules plus one, so the master is
            // step 0 and the first module step 1.
            int i = 0;
            Form1.canCom.SetKeepAlive(true);

            //---MASTER---
            if (module == -1 || module == 0)
            {
                Globals.glForm1.SetStatusBar(i, modules + 1, Classes.Translator.Translate("txtConfigButtons") + " : " + Classes.Translator.Translate("radioMaster"));
                List<byte[]> array = Form1.canCom.ImportMasterButtons();
                i++;
                // A null list marks a failed read; nothing is imported for that unit.
                if (array != null)
                {
                    // A null config means the data belongs to the master rather than a module.
                    datas.ImportButtons(array, null);
                }
                else
                {
                    result = false;
                }
            }

            //---MODULES---
            for (int j = 0; j < datas.MaxNumberOfModules; j++)
            {
                // The loop runs to MaxNumberOfModules, not ConfigVars.Count, so ConfigVars must
                // hold at least that many entries or indexing throws.
                configVar _conf = datas.ConfigVars[j];

                if (_conf.Adres != 255)
                {
                    if (module == -1 || module == _conf.Adres)
                    {
                        Globals.glForm1.SetStatusBar(i, modules + 1, Classes.Translator.Translate("txtConfigButtons") + " : " + datas.ConfigVars[j]);

                        i++;

                        List<byte[]> array = Form1.canCom.ImportModuleButtons(_conf);

                        if (array != null)
                        {
                            datas.ImportButtons(array, _conf);
                        }
                        else
                        {
                            result = false;
                            if (InterruptImport(datas.ConfigVars[j] + ": " + Classes.Translator.Translate("txtConfigButtons")))
                            {
                                return result;
                            }
                        }

                    }
                }
            }

            return result;
        }
    }
}
