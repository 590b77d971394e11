/*
 * Stores one scene entry in the global MaxTemp tables, over a given slot or in the first free one.
 */
using System.Windows.Forms;
using MaxTool.Com;
using MaxTool.Classes;

namespace MaxTool.MaxTemp.code
{
    class sfeerApply
    {
        public void Bewaren(int editNr, UCMaxTempSferen.entry y)
        {
            // 96 marks a new entry and is replaced by the first slot from 0 to 95 whose Nr is 255;
            // if none is free, it stays 96 and nothing is stored.
            if (editNr == 96) editNr = ZoekVrijeIndex(); 

            //bewaren
            //***names
            if (editNr != 96 )
            {
                // The name is indexed by the entry's nr, not by the slot.
                datas.DescriptionMaxTempsferenVars[y.nr].Name = y.name;
            }



            //****Values
            if (editNr != 96)
            {
                datas.MaxTempsferenVars[editNr].Nr = y.nr;
                datas.MaxTempsferenVars[editNr].Ruimte = y.ruimte;
                datas.MaxTempsferenVars[editNr].Actie = y.actie;
                datas.MaxTempsferenVars[editNr].Min = y.min;
                datas.MaxTempsferenVars[editNr]._5 = 0;
                datas.MaxTempsferenVars[editNr]._6 = 0;
                datas.MaxTempsferenVars[editNr]._7 = 0;
                datas.MaxTempsferenVars[editNr]._8 = 0;
            }
        }


        private int ZoekVrijeIndex()
        {
            for (int i=0;i<96;i++)
            {
                if (datas.MaxTempsferenVars[i].Nr == 255) return i;
            }
            return 96;
        }
    }
}
