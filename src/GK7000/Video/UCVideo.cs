using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Timer = System.Windows.Forms.Timer;

namespace GK7000.Video
{
    /// <summary>
    /// Large widget that shows the camera of the template held in Tag: the current picture fetched
    /// over HTTP and refreshed while the tile is shown, or, when camRtspEnable is 1, the RTSP
    /// stream in a player. Stop ends both.
    /// </summary>
    public class UCVideo : UserControl
    {
        // Milliseconds between two pictures.
        private const int refreshInterval = 1000;

        private PictureBox pictureBox1;
        private Rtsp.RtspPlayer player;
        private Timer timer = new Timer();
        private string imageUrl;
        private string credentials;
        // Set while a picture is being fetched, so a slow camera does not pile up requests.
        private bool busy = false;

        public UCVideo()
        {
            InitializeComponent();

            Touch.SetWidgetSizeLarge(this);

            pictureBox1.Location = new Point(Touch.smallMargin, Touch.smallMargin);
            pictureBox1.Size = new Size(this.Width - 2 * Touch.smallMargin, this.Height - 2 * Touch.smallMargin);
            player.Location = pictureBox1.Location;
            player.Size = pictureBox1.Size;

            timer.Tick += new EventHandler(timer_Tick);
        }

        public void Vullen()
        {
            // Tag holds the template index into datas.itemVars.
            templateVar template = datas.itemVars[Convert.ToInt16(this.Tag)];
            checkBackground();

            if (template.camRtspEnable == 1)
            {
                pictureBox1.Visible = false;
                player.Visible = true;
                player.Play("rtsp://" + template.camUrl + ":" + template.camRtspPort + "/stream" + template.camViewStream);
            }
            else
            {
                player.Visible = false;
                pictureBox1.Visible = true;
                // The server model selects the path of the camera's picture; camViewStream selects
                // its stream.
                string path;
                switch (template.camServerModelType)
                {
                    case 1:
                        path = "/cgi-bin/snapshot.cgi?channel=" + template.camViewStream;
                        break;
                    default:
                        path = "/snapshot.jpg?stream=" + template.camViewStream;
                        break;
                }
                imageUrl = "http://" + template.camUrl + ":" + template.camHttpPort + path;
                credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(template.camUsername + ":" + template.camPassword));

                timer.Interval = refreshInterval;
                timer.Start();
                nextImage();
            }
        }

        private void checkBackground()
        {
            if (datas.Settings.layoutColor == 1)
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallBlackClockWidget.png"));
            }
            else
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LargeWhiteWidget.png"));
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            nextImage();
        }

        private void nextImage()
        {
            if (busy) return;
            busy = true;
            string url = imageUrl;
            string auth = credentials;
            // Fetched off the UI thread; the picture is handed back to it.
            ThreadPool.QueueUserWorkItem(delegate
            {
                byte[] data = null;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Headers[HttpRequestHeader.Authorization] = "Basic " + auth;
                        data = client.DownloadData(url);
                    }
                }
                catch (Exception)
                {
                    // No picture this time; the next tick tries again.
                }
                try
                {
                    this.BeginInvoke((MethodInvoker)delegate { showImage(data); });
                }
                catch (InvalidOperationException)
                {
                    // The tile has no window (yet, or any more).
                    busy = false;
                }
            });
        }

        private void showImage(byte[] data)
        {
            busy = false;
            // A picture that arrives after Stop is dropped.
            if (data == null || !timer.Enabled) return;
            try
            {
                Image image = new Bitmap(new MemoryStream(data));
                // The previous Bitmap is disposed before replacing it, which frees its GDI handle.
                if (pictureBox1.Image != null)
                    pictureBox1.Image.Dispose();
                pictureBox1.Image = image;
            }
            catch (ArgumentException)
            {
                // Not a picture: keep the last one.
            }
        }

        public void Stop()
        {
            timer.Stop();
            player.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.player = new Rtsp.RtspPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(5, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(504, 376);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // player
            // 
            this.player.Location = new System.Drawing.Point(5, 4);
            this.player.Name = "player";
            this.player.Size = new System.Drawing.Size(504, 376);
            this.player.TabIndex = 1;
            this.player.Visible = false;
            // 
            // UCVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.player);
            this.DoubleBuffered = true;
            this.Name = "UCVideo";
            this.Size = new System.Drawing.Size(512, 384);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
