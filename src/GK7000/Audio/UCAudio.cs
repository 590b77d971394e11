/*
 * Builds a four-row audio tile in code on top of the designer's room label: an on/off icon with
 * the name, volume with minus and plus, source with a next button, and preset. Vullen picks the
 * template's first action and resets the rows to placeholders; Update later fills them from the
 * action's statusAudio. Every button and the icon send through SendAction to the address and
 * output of lastAction, so Vullen or Update must have run before any click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GK7000.Lan;
using MaxTool.Classes;

namespace GK7000.Audio
{
    /// <summary>
    /// Small widget for one audio zone, the template's first action (address 93, output = zone):
    /// on/off, volume, source and preset as the c1 status gives them, with the source and preset
    /// names from audiosource.xml; its buttons send the zone's audio actions.
    /// </summary>
    public class UCAudio : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblRuimte;
        private PictureBox picAan;
        private Label lblKnop;
        private Button btnVolMin;
        private Label lblVolume;
        private Button btnVolPlus;
        private Button btnBron;
        private Label lblBron;
        private Label lblPreset;
        /// <summary>
        /// Action the buttons address; set by Vullen(action) and by Update.
        /// </summary>
        protected actionVar lastAction;
        int template;

        public UCAudio()
        {
            InitializeComponent();

            // Sizing comes first, because the row height and widths below are derived from the
            // final Height and Width.
            Touch.SetWidgetSize(this);

            // Four equal rows below the top margin; a height of 384 with a top margin of 64 would
            // give rows of 80.
            int rowHeight = (this.Height - Touch.topMargin) / 4;
            int width = this.Width - 2 * Touch.leftMargin;

            picAan = new PictureBox();
            picAan.Size = new Size(Touch.iconSize, Touch.iconSize);
            picAan.Location = new Point(Touch.leftMargin, Touch.topMargin);
            picAan.SizeMode = PictureBoxSizeMode.Zoom;
            picAan.BackColor = Color.Transparent;
            picAan.Click += new EventHandler(picAan_Click);
            this.Controls.Add(picAan);
            lblKnop = NewLabel(new Point(Touch.leftMargin + Touch.iconSize + Touch.smallMargin, Touch.topMargin), width - Touch.iconSize - Touch.smallMargin);

            btnVolMin = NewButton("-", new Point(Touch.leftMargin, Touch.topMargin + rowHeight), (byte)MaxTool.datas.AudioActionIDValues.MinVolume);
            // Starts right after the minus button and is 2 * iconSize narrower than the usable
            // width, so it ends exactly where btnVolPlus begins at Width - leftMargin - iconSize.
            lblVolume = NewLabel(new Point(Touch.leftMargin + Touch.iconSize, Touch.topMargin + rowHeight), width - 2 * Touch.iconSize);
            lblVolume.TextAlign = ContentAlignment.MiddleCenter;
            btnVolPlus = NewButton("+", new Point(this.Width - Touch.leftMargin - Touch.iconSize, Touch.topMargin + rowHeight), (byte)MaxTool.datas.AudioActionIDValues.PlusVolume);

            btnBron = NewButton(">", new Point(Touch.leftMargin, Touch.topMargin + 2 * rowHeight), (byte)MaxTool.datas.AudioActionIDValues.Source);
            lblBron = NewLabel(new Point(Touch.leftMargin + Touch.iconSize + Touch.smallMargin, Touch.topMargin + 2 * rowHeight), width - Touch.iconSize - Touch.smallMargin);
            // The preset row has no button; it lines up with the source name above it.
            lblPreset = NewLabel(new Point(Touch.leftMargin + Touch.iconSize + Touch.smallMargin, Touch.topMargin + 3 * rowHeight), width - Touch.iconSize - Touch.smallMargin);
        }

        private Label NewLabel(Point location, int width)
        {
            Label label = new Label();
            label.Size = new Size(width, Touch.iconSize);
            label.Location = location;
            label.Font = new Font("Segoe UI Light", 12);
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.BackColor = Color.Transparent;
            this.Controls.Add(label);
            return label;
        }

        // The button's Tag holds the audio action it sends.
        private Button NewButton(string text, Point location, byte actie)
        {
            Button button = new Button();
            button.Size = new Size(Touch.iconSize, Touch.iconSize);
            button.Location = location;
            button.FlatStyle = FlatStyle.Flat;
            button.Font = new Font("Segoe UI", 14F);
            button.Text = text;
            // Stored as a boxed byte; button_Click unboxes it as byte, so another type here would
            // throw on click.
            button.Tag = actie;
            button.Click += new EventHandler(button_Click);
            this.Controls.Add(button);
            return button;
        }

        public void Vullen()
        {
            // Tag is the template index; the zone is its first action.
            template = Convert.ToInt16(this.Tag);

            lblRuimte.Text = datas.itemVars[template].ruimte.ToUpper();
            // Four actions per template: template 3 shows actionVars[12].
            Vullen(datas.actionVars[template * 4]);
        }

        public void Vullen(actionVar action)
        {
            lastAction = action;
            // Moves the room label to the top-left margin, away from the designer position.
            lblRuimte.Location = new Point(Touch.leftMargin, Touch.leftMargin);
            lblKnop.Text = action.name;
            lblVolume.Text = Translator.Translate("txtVolume") + " --";
            lblBron.Text = "";
            lblPreset.Text = "";
            // Shows off until a status arrives, since nothing is known yet.
            picAan.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOffButton.png"));
            // Runs last, so the text colour also reaches the labels and buttons made in the
            // constructor.
            checkBackground();
        }

        private void checkBackground()
        {
            Color tekst;
            if (datas.Settings.layoutColor == 1)
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallBlackWidget.png"));
                tekst = Color.White;
            }
            else
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallWhiteWidget.png"));
                tekst = Color.FromArgb(60, 60, 60);
            }
            // Every child control gets the colour, buttons included.
            foreach (Control c in this.Controls) c.ForeColor = tekst;
        }

        /// <summary>
        /// Shows the zone's status once a c1 answer has set it (update true).
        /// </summary>
        public void Update(actionVar action)
        {
            // An action without fresh status leaves the tile as it was, lastAction included.
            if (!action.update) return;
            lastAction = action;
            if (action.statusAudio.onOff == 1)
                picAan.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOnButton.png"));
            else
                picAan.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SoundOffButton.png"));
            lblVolume.Text = Translator.Translate("txtVolume") + " " + action.statusAudio.volume;
            // Names outside the loaded table show empty.
            try
            {
                lblBron.Text = audioVar.audioSource[action.statusAudio.source];
                // Presets are indexed by source first. If the source is known but the preset is
                // not, the catch clears the source name as well.
                lblPreset.Text = audioVar.audioPresets[action.statusAudio.source, action.statusAudio.preset];
            }
            catch
            {
                lblBron.Text = "";
                lblPreset.Text = "";
            }
        }

        private void picAan_Click(object sender, EventArgs e)
        {
            // Always sends Toggle; the icon shown does not choose between on and off.
            SendAction((actionType)MaxTool.datas.AudioActionIDValues.Toggle);
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Turns the byte from NewButton's Tag into the action to send.
            SendAction((actionType)(byte)((Control)sender).Tag);
        }

        private void SendAction(actionType actie)
        {
            // Stops at the first LanSend that returns true or when the count reaches datas.poging,
            // so a datas.poging of 3 allows at most two sends.
            int poging = 0;

            //Wait until response on last request
            while (Com.IsLanConnect())
            { }

            do
            {
                poging++;
                if (poging == datas.poging)
                {
                    break;
                }

                if (Com.LanSend(lastAction.address, lastAction.output, actie))
                { break; }
            } while (true);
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
            this.lblRuimte = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRuimte
            // 
            this.lblRuimte.BackColor = System.Drawing.Color.Transparent;
            this.lblRuimte.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.lblRuimte.Location = new System.Drawing.Point(27, 18);
            this.lblRuimte.Name = "lblRuimte";
            this.lblRuimte.Size = new System.Drawing.Size(205, 46);
            this.lblRuimte.TabIndex = 0;
            this.lblRuimte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCAudio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblRuimte);
            this.DoubleBuffered = true;
            this.Name = "UCAudio";
            this.Size = new System.Drawing.Size(256, 384);
            this.ResumeLayout(false);
        }
    }
}
