/*
 * Pulls a configuration from a master device at a given address in a fixed order: installation
 * data, group names, mood names with their actions, then a LAN configuration receive and a dallas
 * button receive. Import stores the address in MasterAddress and turns on keep-alive before the
 * steps run, and each private helper reads that field. A failing step makes Import return false at
 * once, and later steps are skipped. Group numbers in the received outputs are shifted after the
 * LAN receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace MaxTool.Com
{
    class ComAmbiance
    {
        /// <summary>
        /// Set by Import before any helper runs; each Ambiance request sends this as the target
        /// address.
        /// </summary>
        byte MasterAddress;

        public ComAmbiance()
        {
        }

        public bool Import(byte address)
        {
            bool importOk = false;
            MasterAddress = address;
            // Keep-alive is switched on here and is not switched off anywhere in this class.
            Form1.canCom.SetKeepAlive(true);
            if (!ImportInstallation())
                return false;
            if (!ImportGroups())
                return false;
            if (!ImportMoods())
                return false;
            ComConfig com = new ComConfig();
            if (com.LanReceive())
            {
                // Group 255 is left as is, group 0 becomes 255 and any other group drops by one.
                // For example, 3 becomes 2 and 1 becomes 0.
                for (Int32 i = 0; i < datas.UitgangVars.Count; i++)
                {
                    outputVar item = datas.UitgangVars[i];
                    if (item.Group == 255)
                        continue;
                    if(item.Group == 0)
                        item.Group = 255;
                    else
                        item.Group = (byte)(item.Group - 1);
                }
                ComDallasButton comDallasButton = new ComDallasButton();
                if (comDallasButton.LanReceive(-1))
                {
                    dallasButtonVar.ClearItems(datas.DallasButtonVars, 0);
                    return true;
                }
            }
            // Reached when either LAN receive fails; importOk is still false at this point.
            return importOk;
        }

        private bool ImportInstallation()
        {
            bool importOk = false;
            // A null reply counts as failure; otherwise the result is whatever ExportInstallation
            // returns for the received bytes.
            byte[] installation = Form1.canCom.AmbianceImportInstallation(MasterAddress);
            if (installation != null)
                importOk = Form1.canCom.ExportInstallation(installation);
            return importOk;
        }

        private bool ImportGroups()
        {
            // Every group name is reset first, so groups absent from the reply show "-".
            for(Int32 i = 0; i< datas.GroepTypeVars.Count; i++)
                datas.GroepTypeVars[i].Name = "-";
            bool importOk = false;
            List<byte[]> names = Form1.canCom.AmbianceImportGroupNames(MasterAddress);
            if (names != null)
            {
                // Reply entry 0 is skipped and entry i fills group i - 1, so names[1] goes to
                // GroepTypeVars[0]. An entry whose first byte is 255 gives "-".
                for (Int32 i = 1; i < names.Count; i++)
                {
                    datas.GroepTypeVars[i - 1].Name = names[i][0] == 255 ? "-" : Encoding.UTF8.GetString(names[i]).Trim();
                }
                importOk = true;
            }
            return importOk;
        }

        private bool ImportMoods()
        {
            bool importOk = false;
            List<byte[]> names = Form1.canCom.AmbianceImportMoodNames(MasterAddress);
            if (names != null)
            {
                for (Int32 i = 0; i < names.Count; i++)
                {
                    // The first entry starting with 255 ends the loop after marking its own slot
                    // "-". Slots after it keep their old values.
                    if (names[i][0] == 255)
                    {
                        // Alle stemmingen gelezen
                        datas.DescriptionSferenVars[i].Name = "-";
                        break;
                    }

                    // Only the first 31 bytes form the name.
                    byte[] nameBuff = names[i].Take(31).ToArray();

                    descriptionSferenVar item = datas.DescriptionSferenVars[i];
                    item.Name = Encoding.UTF8.GetString(nameBuff.ToArray()).Trim(); 
                    // Actions are requested per mood index. A null reply leaves that mood with its
                    // name only.
                    List<byte[]> scenario = Form1.canCom.AmbianceImportMood(MasterAddress, i);
                    if (scenario != null)
                        item.AddActions(scenario);
                }
                importOk = true;
            }            
            return importOk;
        }
    }
}
