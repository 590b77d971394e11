using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool
{
    /// <summary>
    /// One touch-screen menu item: menu group, item and icon, the action it sends (address, output,
    /// action), its text, item icon and type.
    /// </summary>
    public class touchVar
    {
        public string MenuGroep { get; set; }
        public string MenuItem { get; set; }
        public string MenuIcon { get; set; }
        public byte Adres { get; set; }
        public byte Uitgang { get; set; }
        public byte Actie { get; set; }
        public string Text { get; set; }
        public string ItemIcon { get; set; }
        public int Type { get; set; }
    }
}
