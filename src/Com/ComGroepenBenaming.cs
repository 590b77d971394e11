/*
 * Moves group names between the device link and datas.GroepTypeVars. LanSendAll exports all names
 * as one byte block, and LanReceiveAll writes each received block into the group at the same
 * index. Both return false only when the transfer call fails.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MaxTool.Com
{
    class ComGroepenBenaming : _General
    {
        public ComGroepenBenaming()
            :base()
        {

        }

        public bool LanSendAll()
        {
            if (Form1.canCom.ExportGroupNames(datas.GroupNamesToBytes()))
            {
            }
            else
                return false;

            return true;
        }


        public bool LanReceiveAll()
        {
            List<byte[]> p = Form1.canCom.ImportGroupNames();
            if (p != null)
            {
                for (int i = 0; i < p.Count; i++)
                {

                    // Block i names group i. A leading 255 byte marks an unused entry and becomes
                    // "-"; any other block is read as UTF-8 with surrounding whitespace trimmed.
                    datas.GroepTypeVars[i].Name = p[i][0] == 255 ? "-" : System.Text.Encoding.UTF8.GetString(p[i]).Trim();

                }
            }
            else
                return false;

            return true;
        }










    }
}
