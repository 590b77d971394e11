/*
 * Builds the clock widget shown on the touch pages. The constructor lays out the designer controls
 * and sizes the widget through the overridable SetSize. It then places the temperature widget
 * along the bottom edge, the page dots just above it and the four buttons down the right edge. A
 * one-second timer keeps the time and date labels current, and the colour setting chooses both the
 * background image and the text colour. The parent Touch form supplies the page count for the dots
 * and carries out navigation, the ground plan, setup, minimising and closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GK7000.Temperatuur;
using MaxTool.Classes;

namespace GK7000.Klok
{
    /// <summary>
    /// Clock widget of the 6-tile pages, in the free top-left half: time and date, the clock's
    /// temperature zone (tempwidget, the zone of itemVars[0]), a dot per page and the buttons to
    /// the ground plan, the settings, minimise and exit.
    /// </summary>
    public class UCKlok : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public UCTempClock tempwidget;
        protected Touch parent;
        /// <summary>
        /// Used only by ToonTijd, for the day and month words of the date label.
        /// </summary>
        private klokcode code = new klokcode();
        private Label lblTijd;
        private Label lblDatum;
        private Panel panDots;
        private Button btnPlattegrond;
        private Button btnSetup;
        private Button btnMinimize;
        private Button btnExit;
        private Timer tmrKlok;

        public UCKlok(Touch touch)
        {
            InitializeComponent();
            parent = touch;

            // Must run before any placement below, since the temperature widget, dots and buttons
            // are positioned from this widget's Width and Height; UCKlok2 overrides it with the
            // full screen width and half its height.
            SetSize();

            tempwidget = new UCTempClock();
            // Anchors the temperature widget to the bottom-left corner: in a 384-high widget a
            // 100-high tempwidget gets its top at y 284.
            tempwidget.Location = new Point(0, this.Height - tempwidget.Height);
            // Without templates there is no clock zone to show (MenuClick builds the clocks
            // before it checks that).
            if (datas.itemVars.Count > 0) tempwidget.Vullen();
            this.Controls.Add(tempwidget);

            // The dots sit directly above the temperature widget and span the width less one left
            // margin on each side.
            panDots.Location = new Point(Touch.leftMargin, tempwidget.Location.Y - panDots.Height);
            panDots.Width = this.Width - 2 * Touch.leftMargin;

            // Buttons in a column at the right edge.
            Button[] knoppen = { btnPlattegrond, btnSetup, btnMinimize, btnExit };
            for (int i = 0; i < knoppen.Length; i++)
            {
                // Right-aligned one left margin from the edge and stacked downward; with
                // leftMargin 20 and smallMargin 10, the 36-high buttons get their tops at y 20,
                // 66, 112 and 158.
                knoppen[i].Location = new Point(this.Width - Touch.leftMargin - knoppen[i].Width, Touch.leftMargin + i * (knoppen[i].Height + Touch.smallMargin));
            }
            // The designer gives these two buttons no text, so their captions come from the
            // translator at run time.
            btnSetup.Text = Translator.Translate("txtSettings");
            btnExit.Text = Translator.Translate("txtExit");

            // Fills the labels at once, because the timer's first tick only comes one interval
            // (1000 ms) after Start.
            ToonTijd();
            tmrKlok.Start();
            // Runs last, because it sets the time and date colours as well as the background
            // image.
            checkBackground();
        }

        /// <summary>
        /// Half the screen wide, as the two top-left tiles it replaces.
        /// </summary>
        protected virtual void SetSize()
        {
            Touch.SetWidgetSizeLarge(this);
        }

        private void checkBackground()
        {
            Color tekst;
            if (datas.Settings.layoutColor == 1)
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallBlackClockWidget.png"));
                tekst = Color.White;
            }
            else
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.LargeWhiteWidget.png"));
                tekst = Color.FromArgb(60, 60, 60);
            }
            lblTijd.ForeColor = tekst;
            lblDatum.ForeColor = tekst;
        }

        private void ToonTijd()
        {
            DateTime nu = DateTime.Now;
            // 24-hour and zero-padded, so 9:05 in the evening shows as 21:05.
            lblTijd.Text = nu.ToString("HH:mm");
            // Day and year are not padded, so the fifth day of the month shows as 5.
            lblDatum.Text = code.Dag() + " " + nu.Day + " " + code.Maand() + " " + nu.Year;
        }

        /// <summary>
        /// One dot per page reached by swiping; the dot of the page shown is highlighted and a
        /// dot opens its page.
        /// </summary>
        public void SetNavigationDots(int activeMenu)
        {
            // Clearing first lets this run on every page change without dots piling up.
            panDots.Controls.Clear();
            for (int i = 0; i < parent.aantalMenus; i++)
            {
                Label dot = new Label();
                dot.Text = "●";
                dot.Font = new Font("Segoe UI", 16F);
                dot.Size = new Size(30, panDots.Height);
                // Dots are placed 30 pixels apart from the panel's left edge, so three pages fill
                // x 0 to 90.
                dot.Location = new Point(i * 30, 0);
                dot.TextAlign = ContentAlignment.MiddleCenter;
                dot.BackColor = Color.Transparent;
                if (i == activeMenu)
                    dot.ForeColor = datas.Settings.layoutColor == 1 ? Color.White : Color.FromArgb(60, 60, 60);
                else
                    dot.ForeColor = Color.Gray;
                // The page index is read back by dot_Click.
                dot.Tag = i;
                dot.Click += new EventHandler(dot_Click);
                panDots.Controls.Add(dot);
            }
        }

        private void dot_Click(object sender, EventArgs e)
        {
            // The tag holds a boxed int, which Convert.ToInt16 turns back into the page number.
            parent.Navigate(Convert.ToInt16(((Control)sender).Tag));
        }

        private void btnPlattegrond_Click(object sender, EventArgs e)
        {
            parent.ShowGroundplan();
        }

        private void btnSetup_Click(object sender, EventArgs e)
        {
            parent.Setup();
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            parent.MinimizeTouch();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Touch asks the password, if one is set, when it closes.
            parent.Close();
        }

        private void tmrKlok_Tick(object sender, EventArgs e)
        {
            ToonTijd();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns tmrKlok, because the timer was created with this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer defaults only; the constructor moves panDots and the buttons, so they are given
        /// no Location here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTijd = new System.Windows.Forms.Label();
            this.lblDatum = new System.Windows.Forms.Label();
            this.panDots = new System.Windows.Forms.Panel();
            this.btnPlattegrond = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tmrKlok = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblTijd
            // 
            this.lblTijd.BackColor = System.Drawing.Color.Transparent;
            this.lblTijd.Font = new System.Drawing.Font("Segoe UI Light", 54F);
            this.lblTijd.Location = new System.Drawing.Point(25, 20);
            this.lblTijd.Name = "lblTijd";
            this.lblTijd.Size = new System.Drawing.Size(300, 100);
            this.lblTijd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDatum
            // 
            this.lblDatum.BackColor = System.Drawing.Color.Transparent;
            this.lblDatum.Font = new System.Drawing.Font("Segoe UI Light", 14F);
            this.lblDatum.Location = new System.Drawing.Point(25, 120);
            this.lblDatum.Name = "lblDatum";
            this.lblDatum.Size = new System.Drawing.Size(340, 30);
            this.lblDatum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panDots
            // 
            this.panDots.BackColor = System.Drawing.Color.Transparent;
            this.panDots.Name = "panDots";
            this.panDots.Size = new System.Drawing.Size(462, 30);
            // 
            // btnPlattegrond
            // 
            this.btnPlattegrond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlattegrond.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnPlattegrond.Name = "btnPlattegrond";
            this.btnPlattegrond.Size = new System.Drawing.Size(100, 36);
            this.btnPlattegrond.Text = "⌂";
            this.btnPlattegrond.Click += new System.EventHandler(this.btnPlattegrond_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetup.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(100, 36);
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMinimize.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new System.Drawing.Size(100, 36);
            this.btnMinimize.Text = "_";
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 36);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tmrKlok
            // 
            this.tmrKlok.Interval = 1000;
            this.tmrKlok.Tick += new System.EventHandler(this.tmrKlok_Tick);
            // 
            // UCKlok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblTijd);
            this.Controls.Add(this.lblDatum);
            this.Controls.Add(this.panDots);
            this.Controls.Add(this.btnPlattegrond);
            this.Controls.Add(this.btnSetup);
            this.Controls.Add(this.btnMinimize);
            this.Controls.Add(this.btnExit);
            this.DoubleBuffered = true;
            this.Name = "UCKlok";
            this.Size = new System.Drawing.Size(512, 384);
            this.ResumeLayout(false);
        }
    }
}
