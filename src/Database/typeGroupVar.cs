/*
 * Plain data record holding an integer id, a name, and integer available, device and sort values,
 * with no logic of its own.
 */
using System.Windows.Forms;

namespace MaxTool.Database
{
    public class typeGroupVar
    {
        public int id { get; set; }
        public string name { get; set; }
        public int available { get; set; }
        public int device { get; set; }
        public int sort { get; set; }
    }
}
