/*
 * Sends and receives the program configuration through Form1.canCom, returning false when the
 * export reports failure or the import returns null.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool.Com
{
    class ComProg : _General
    {
        public ComProg()
            :base()
        { }

        public bool LanSend()
        {
            if (Form1.canCom.ExportProgConfig(datas.ProgConfigToBytes()))
            {
            }
            else
                return false;


            return true;
        }



        public bool LanReceive()
        {
            //master parameters, programma's
            List<byte[]> p = Form1.canCom.ImportProgConfig();
            if (p != null)
            {
                // ImportProg is handed the whole received list on every pass, once per block; an
                // empty list imports nothing and still counts as success.
                for (int i = 0; i < p.Count; i++)
                {
                    datas.ImportProg(p);
                }
            }
            else
                return false;
            return true;
        }
    }
}
