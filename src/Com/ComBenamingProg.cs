/*
 * Moves program names between datas and the device through Form1.canCom. LanSend exports the
 * packed names, and LanReceive writes the imported byte arrays back into DescriptionProgVars.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MaxTool.Com
{
    class ComBenamingProg : _General
    {
        public bool LanSend()
        {
            if (Form1.canCom.ExportProgNames(datas.ProgNamesToBytes()))
            {
                //do nothing
            }
            else
                return false;
            return true;
        }




        public bool LanReceive()
        {
            // A null list returns false and leaves every name unchanged.
            List<byte[]> progNames = Form1.canCom.ImportProgNames();

            if (progNames != null)
            {
                for (int i = 0; i < progNames.Count; i++)
                {
                    // An entry whose first byte is 0xFF becomes "-"; any other entry is decoded as
                    // UTF-8 and trimmed. Index i requires DescriptionProgVars to have at least as
                    // many entries as were imported.
                    datas.DescriptionProgVars[i].Name = (progNames[i][0] == 0xff) ? "-" : System.Text.Encoding.UTF8.GetString(progNames[i]).Trim();
                }
            }
            else
                return false;

            return true;
        }
    }
}
