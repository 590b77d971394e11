/*
 * Moves mood names between the shared data and the controller through Form1.canCom; both methods
 * return false when the transfer reports failure or yields no list.
 */
namespace MaxTool.Com
{
    class ComBenamingSferen : _General
    {
        public ComBenamingSferen()        {}

        public bool LanSend()
        {
            if (Form1.canCom.ExportMoodNames(datas.MoodNamesToBytes()))
            {}
            else {
                return false;
            }
            return true;
        }

        public bool LanReceive()
        {
            System.Collections.Generic.List<byte[]> names = Form1.canCom.ImportMoodNames();
            if (names != null)
            {
                for (int i = 0; i < names.Count; i++)
                {
                    // Entry i names mood i, so the list must not hold more entries than
                    // DescriptionSferenVars; a first byte of 0xff yields "-".
                    datas.DescriptionSferenVars[i].Name = names[i][0] == 0xff ? "-" : System.Text.Encoding.UTF8.GetString(names[i]).Trim();
                }
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
