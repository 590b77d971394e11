using System.Drawing;
using System.Windows.Forms;

namespace GK7000.Klok
{
    /// <summary>
    /// Clock widget of the 4-tile pages: the same clock over the whole free top row.
    /// </summary>
    public class UCKlok2 : UCKlok
    {
        public UCKlok2(Touch touch) : base(touch)
        {
            this.Name = "UCKlok2";
        }

        protected override void SetSize()
        {
            this.Size = new Size(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height / 2);
        }
    }
}
