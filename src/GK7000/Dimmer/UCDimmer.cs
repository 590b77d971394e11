/*
 * Builds a two-channel dimmer tile in code, one row per channel with icon, name, level and a
 * hold-to-dim button, each control tagged with its channel index. Vullen reads the template's
 * first two actions into acties and shows or hides each channel; UpdateOne redraws a level from
 * its statusEntry. Clicks and button presses map the tag back to acties and send through
 * SendAction; the dimmen flags record which channels are dimming, so that MouseUp or Stop sends
 * one StopDim. The popup subclass reuses VullenKanaal, UpdateOne and checkBackground for a single
 * channel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GK7000.Lan;

namespace GK7000.Dimmer
{
    /// <summary>
    /// Small widget with two dimmer channels for one room; channel i is
    /// datas.actionVars[template * 4 + i]. The icon sends the channel's action (on/off), holding
    /// the dim button dims (DimFollow on press, StopDim on release), and the level shows in
    /// percent.
    /// </summary>
    public class UCDimmer : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblRuimte;
        protected PictureBox[] picKnop = new PictureBox[2];
        protected Label[] lblKnop = new Label[2];
        protected Label[] lblWaarde = new Label[2];
        protected Button[] btnDim = new Button[2];
        /// <summary>
        /// Current action per channel; null until filled, which UpdateOne checks.
        /// </summary>
        protected actionVar[] acties = new actionVar[2];
        /// <summary>
        /// True between a DimFollow and its StopDim for that channel.
        /// </summary>
        private bool[] dimmen = new bool[2];
        int template;

        public UCDimmer()
        {
            InitializeComponent();

            Touch.SetWidgetSize(this);

            // Two equal rows below the top margin, one per channel.
            int rowHeight = (this.Height - Touch.topMargin) / 2;

            for (int i = 0; i < 2; i++)
            {
                int y = i * rowHeight + Touch.topMargin;

                picKnop[i] = new PictureBox();
                picKnop[i].Size = new Size(Touch.iconSize, Touch.iconSize);
                picKnop[i].Location = new Point(Touch.leftMargin, y);
                picKnop[i].SizeMode = PictureBoxSizeMode.Zoom;
                picKnop[i].BackColor = Color.Transparent;
                // The tag is the channel index that knop_Click, btnDim_MouseDown and
                // btnDim_MouseUp look up in acties.
                picKnop[i].Tag = i;
                picKnop[i].Click += new EventHandler(knop_Click);
                this.Controls.Add(picKnop[i]);

                lblKnop[i] = new Label();
                lblKnop[i].Size = new Size(this.Width - 2 * Touch.leftMargin - Touch.iconSize - Touch.smallMargin, Touch.iconSize);
                lblKnop[i].Location = new Point(Touch.leftMargin + Touch.iconSize + Touch.smallMargin, y);
                lblKnop[i].Font = new Font("Segoe UI Light", 12);
                lblKnop[i].TextAlign = ContentAlignment.MiddleLeft;
                lblKnop[i].BackColor = Color.Transparent;
                this.Controls.Add(lblKnop[i]);

                // Level under the name, the dim button beside it.
                lblWaarde[i] = new Label();
                lblWaarde[i].Size = new Size(this.Width - 2 * Touch.leftMargin - Touch.iconSize - Touch.smallMargin, Touch.iconSize);
                // Placed under the icon at the left margin, not under the name.
                lblWaarde[i].Location = new Point(Touch.leftMargin, y + Touch.iconSize + Touch.smallMargin);
                lblWaarde[i].Font = new Font("Segoe UI Light", 22.75F);
                lblWaarde[i].TextAlign = ContentAlignment.MiddleLeft;
                lblWaarde[i].BackColor = Color.Transparent;
                this.Controls.Add(lblWaarde[i]);

                btnDim[i] = new Button();
                btnDim[i].Size = new Size(Touch.iconSize, Touch.iconSize);
                // Right edge of the tile, level with the value label.
                btnDim[i].Location = new Point(this.Width - Touch.leftMargin - Touch.iconSize, lblWaarde[i].Location.Y);
                btnDim[i].FlatStyle = FlatStyle.Flat;
                btnDim[i].Font = new Font("Segoe UI", 14F);
                btnDim[i].Text = "±";
                btnDim[i].Tag = i;
                // Down and up rather than Click, so dimming lasts as long as the button is held.
                btnDim[i].MouseDown += new MouseEventHandler(btnDim_MouseDown);
                btnDim[i].MouseUp += new MouseEventHandler(btnDim_MouseUp);
                this.Controls.Add(btnDim[i]);
            }
        }

        public void Vullen()
        {
            // Tag is the template index; the two channels are its first two actions.
            template = Convert.ToInt16(this.Tag);

            lblRuimte.Text = datas.itemVars[template].ruimte.ToUpper();
            lblRuimte.Location = new Point(Touch.leftMargin, Touch.leftMargin);

            for (int i = 0; i < 2; i++)
            {
                // Channel i of template 2 is actionVars[8 + i].
                VullenKanaal(i, datas.actionVars[template * 4 + i]);
            }
            checkBackground();
        }

        /// <summary>
        /// Shows channel i for action; a channel without an address is hidden.
        /// </summary>
        protected void VullenKanaal(int i, actionVar action)
        {
            acties[i] = action;
            // Clearing the flag here means a later MouseUp sends no StopDim for this channel.
            dimmen[i] = false;
            // Address 0 marks an unused channel; its text is still set, but it stays hidden and is
            // not updated.
            bool used = action.address != 0;
            picKnop[i].Visible = used;
            lblKnop[i].Visible = used;
            lblWaarde[i].Visible = used;
            btnDim[i].Visible = used;
            lblKnop[i].Text = action.name;
            lblWaarde[i].Text = "-- %";
            if (used) UpdateOne(i);
        }

        protected void checkBackground()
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
            // Only the labels and dim buttons get the colour; the icons keep their own images.
            lblRuimte.ForeColor = tekst;
            for (int i = 0; i < 2; i++)
            {
                lblKnop[i].ForeColor = tekst;
                lblWaarde[i].ForeColor = tekst;
                btnDim[i].ForeColor = tekst;
            }
        }

        /// <summary>
        /// Shows the level of channel i (0 or 1): the status is the level in percent, 0 is off.
        /// </summary>
        public void UpdateOne(int i)
        {
            actionVar action = acties[i];
            if (action == null) return;
            // A status of 40 shows "40 %" and the lamp-on icon; 0 shows "0 %" and the off icon.
            lblWaarde[i].Text = action.statusEntry.status + " %";
            // Lamp icon, "on" ten places after "off" in the image list.
            picKnop[i].Image = datas.imageListActies.Images[action.statusEntry.status != 0 ? 10 : 0];
        }

        /// <summary>
        /// Ends a dim still running, so a page change does not leave a channel dimming.
        /// </summary>
        public void Stop()
        {
            for (int i = 0; i < 2; i++)
            {
                // Only channels still flagged get a StopDim, so calling Stop twice sends nothing
                // the second time.
                if (dimmen[i])
                {
                    dimmen[i] = false;
                    SendAction(acties[i], (actionType)MaxTool.datas.ActionIDValues.StopDim);
                }
            }
        }

        private void knop_Click(object sender, EventArgs e)
        {
            actionVar action = acties[Convert.ToInt16(((Control)sender).Tag)];
            // Sends the channel's configured action, not a fixed on or off.
            SendAction(action, (actionType)action.action);
        }

        private void btnDim_MouseDown(object sender, MouseEventArgs e)
        {
            int i = Convert.ToInt16(((Control)sender).Tag);
            // The flag is set before sending, so Stop can end this dim even if the release never
            // arrives.
            dimmen[i] = true;
            SendAction(acties[i], (actionType)MaxTool.datas.ActionIDValues.DimFollow);
        }

        private void btnDim_MouseUp(object sender, MouseEventArgs e)
        {
            int i = Convert.ToInt16(((Control)sender).Tag);
            // A dim already ended by Stop is not stopped again.
            if (!dimmen[i]) return;
            dimmen[i] = false;
            SendAction(acties[i], (actionType)MaxTool.datas.ActionIDValues.StopDim);
        }

        private void SendAction(actionVar action, actionType actie)
        {
            // Same retry rule as the audio tile: with datas.poging at 3, at most two LanSend
            // calls, ending early on the first that returns true.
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

                if (Com.LanSend(action.address, action.output, actie))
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
            // UCDimmer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblRuimte);
            this.DoubleBuffered = true;
            this.Name = "UCDimmer";
            this.Size = new System.Drawing.Size(256, 384);
            this.ResumeLayout(false);
        }
    }
}
