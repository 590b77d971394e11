/*
 * Carries nine settable byte properties, ID1 through ID8 and Ch, with no validation, defaults
 * beyond zero, or behaviour of its own.
 */
using System.Windows.Forms;

namespace MaxTool.Diagnose
{
    class IDVar
    {
        public byte ID1 { get; set; }
        public byte ID2 { get; set; }
        public byte ID3 { get; set; }
        public byte ID4 { get; set; }
        public byte ID5 { get; set; }
        public byte ID6 { get; set; }
        public byte ID7 { get; set; }
        public byte ID8 { get; set; }

        public byte Ch { get; set; }
    }
}
