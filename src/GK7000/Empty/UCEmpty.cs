/*
 * Fills an unused slot with nothing but the tile background, sized like the other widgets through
 * Touch.SetWidgetSize and with no controls of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GK7000.Empty
{
    /// <summary>
    /// Small widget that fills an unused slot with the plain tile background.
    /// </summary>
    public class UCEmpty : UserControl
    {
        public UCEmpty()
        {
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.DoubleBuffered = true;
            this.Name = "UCEmpty";
            Touch.SetWidgetSize(this);
            // The image is chosen once here: layoutColor 1 gives the black tile, any other value
            // the white one.
            checkBackground();
        }

        private void checkBackground()
        {
            if (datas.Settings.layoutColor == 1)
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallBlackWidget.png"));
            }
            else
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallWhiteWidget.png"));
            }
        }
    }
}
