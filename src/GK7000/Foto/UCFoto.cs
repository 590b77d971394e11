/*
 * Runs a photo slideshow for one item. Vullen takes the item index from Tag, and SetFoto gathers
 * the .png, .jpg, .jpeg and .gif files in that item's folder and shows the first. A WinForms timer
 * then calls nextImage on each tick to step through them in the order GetFiles returned, wrapping
 * at the end. counter is the shared position; it is kept across refills and pushed past files that
 * fail to load. When the folder can't be read, a message label replaces the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Timer = System.Windows.Forms.Timer;
using MaxTool.Classes;

namespace GK7000.Foto
{
    public class UCFoto : UserControl
    {
        private FolderBrowserDialog folderBrowserDialog1;
        private PictureBox pictureBox1;
        private Timer timer = new Timer();
        private DirectoryInfo selectedPath = null;
        private Random random = new Random();
        private string imagePath;
        private List<FileInfo> pics = new List<FileInfo>();
        private Label boodschap = new Label();

        /// <summary>
        /// Index of the next picture. SetFoto doesn't reset it; nextImage wraps it.
        /// </summary>
        private int counter = 0;
        private IContainer components = null;

        public UCFoto()
        {
            InitializeComponent();

            Touch.SetWidgetSizeLarge(this);

            pictureBox1.Location = new Point(Touch.smallMargin, Touch.smallMargin);
            pictureBox1.Size = new Size(this.Width - 2 * Touch.smallMargin, this.Height - 2 * Touch.smallMargin);
        }

        public void Vullen()
        {
            int template = Convert.ToInt16(this.Tag);

            // Restores the picture view in case an earlier failure swapped in the message.
            pictureBox1.Visible = true;
            boodschap.Visible = false;
            SetFoto(template);
            checkBackground();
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

        private void SetFoto(int id)
        {
            pics.Clear();
            try
            {
                selectedPath = new DirectoryInfo(datas.itemVars[id].foto);
                FileInfo pic;

                foreach (FileInfo fi in selectedPath.GetFiles())
                {
                    pic = (FileInfo)fi;
                    // The extension is lowercased first because checkImage matches exact lowercase
                    // text, so ".JPG" files are kept.
                    if (checkImage(pic.Extension.ToLower()))
                    {
                        pics.Add(pic);
                    }
                }

                // first image
                this.nextImage();

                // start timer
                timer.Tick -= new EventHandler(timer_Tick);
                // Removing the handler just before adding it keeps a single subscription when
                // Vullen runs again; otherwise each refill would add another nextImage call per
                // tick.
                timer.Tick += new EventHandler(timer_Tick);
                // fotoTime is in milliseconds: 5000 gives a 5 s slide, and 0 or less falls back to
                // 10 s.
                timer.Interval = datas.itemVars[id].fotoTime > 0 ? datas.itemVars[id].fotoTime : 10000; //miliseconds
                timer.Start();
            }
            catch (Exception)
            {
                // Any exception in the block lands here, including one from loading the first
                // picture.
                timer.Stop();
                pictureBox1.Image = null;
                this.Controls.Add(boodschap);
                boodschap.Text = Translator.Translate("txtPhotoInvalidLocation");

                pictureBox1.Visible = false;
                boodschap.Visible = true;
                boodschap.Location = new Point(5, 4);
                boodschap.Size = new Size(this.Width, this.Height);
                boodschap.BackColor = Color.Transparent;
                boodschap.Font = new Font("Segoe UI Light", 13);
                boodschap.ForeColor = Color.White;
                boodschap.TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(boodschap);
            }
        }

        public void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // If the new Bitmap fails after the old one was disposed, the box still holds the
                // disposed image, which the catch clears.
                nextImage();
            }
            catch (Exception)
            {
                // Unreadable picture: skip it and show nothing until the next tick.
                pictureBox1.Image = null;
                // nextImage throws before its own increment, so without this the same file would
                // fail again on every tick.
                counter++;
            }
        }

        private void nextImage()
        {
            if (pics.Count > 0)
            {
                // Wraps after the last file or after a refill with fewer files: with 3 files,
                // counter 3 restarts at 0.
                if (counter >= pics.Count) counter = 0;

                // The file name, as FileInfo.ToString gives it under .NET Framework (Mono gives the full path).
                imagePath = selectedPath + @"\" + pics[counter].Name;

                // The previous Bitmap is disposed before replacing it, which frees its GDI handle.
                if (pictureBox1.Image != null)
                    pictureBox1.Image.Dispose();

                // Read through System.IO, which takes the backslash path under Mono as well.
                pictureBox1.Image = new Bitmap(new MemoryStream(File.ReadAllBytes(imagePath)));
                counter++;
            }
        }

        private bool checkImage(string ext)
        {
            return ext == ".png" ? true : ext == ".jpg" ? true : ext == ".jpeg" ? true : ext == ".gif" ? true : false;
        }

        /// <summary>
        /// Stops the cycle; calling Vullen again restarts the timer.
        /// </summary>
        public void Stop()
        {
            try
            {
                timer.Stop();
            }
            catch
            {
                // ignored
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(5, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(504, 376);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // UCFoto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "UCFoto";
            this.Size = new System.Drawing.Size(512, 384);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
