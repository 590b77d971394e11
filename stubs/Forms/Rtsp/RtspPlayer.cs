// Stand-in for an RTSP video player control (a renderer library that cannot be had here).
// The video tile hands it the rtsp address of a camera; this control does not decode a stream,
// it only shows the address it was asked to play (its Text) and whether it is playing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Rtsp
{
    public class RtspPlayer : Control
    {
        private bool playing = false;

        public RtspPlayer()
        {
            this.BackColor = Color.Black;
            this.ForeColor = Color.White;
            this.DoubleBuffered = true;
        }

        public void Play(string url)
        {
            this.Text = url;
            playing = true;
            Invalidate();
        }

        public void Stop()
        {
            playing = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string text = (playing ? "" : "(stopped)\n") + this.Text;
            using (Brush brush = new SolidBrush(this.ForeColor))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(text, this.Font, brush, this.ClientRectangle, format);
            }
        }
    }
}
