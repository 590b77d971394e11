/*
 * Shows one room's four actions as rows of icon and label, and sends an action when its row is
 * touched. The constructor builds the rows, each taking a quarter of the height below the top
 * margin. Vullen must be called once Tag holds the template index: it reads the room name and the
 * actionVars at template*4 to template*4+3, and it decides which rows are shown. UpdateOne
 * refreshes one icon from its status, and a click on a row's icon or label sends its action
 * through Com.LanSend with a limited number of attempts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GK7000.Lan;

namespace GK7000.Knoppen
{
    /// <summary>
    /// Small widget with four buttons for one room; button i sends datas.actionVars[template * 4 + i]
    /// and shows its status.
    /// </summary>
    public class UCKnoppen : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblRuimte;
        PictureBox[] picKnop = new PictureBox[4];
        Label[] lblKnop = new Label[4];
        /// <summary>
        /// Set by Vullen; every actionVars index in this class is template * 4 + row.
        /// </summary>
        int template;

        public UCKnoppen()
        {
            InitializeComponent();

            Touch.SetWidgetSize(this);

            // With height 384 and a topMargin of 64, each row is 80 high and the rows start at y
            // 64, 144, 224 and 304.
            int rowHeight = (this.Height - Touch.topMargin) / 4;

            for (int i = 0; i < 4; i++)
            {
                // icoon, met de status
                picKnop[i] = new PictureBox();
                picKnop[i].Size = new Size(Touch.iconSize, Touch.iconSize);
                picKnop[i].Location = new Point(Touch.leftMargin, i * rowHeight + Touch.topMargin);
                picKnop[i].SizeMode = PictureBoxSizeMode.Zoom;
                picKnop[i].BackColor = Color.Transparent;
                // The row number tells the click handler which action to send.
                picKnop[i].Tag = i;
                picKnop[i].Click += new EventHandler(knop_Click);
                this.Controls.Add(picKnop[i]);

                // label met de naam
                lblKnop[i] = new Label();
                // The label fills the width between the icon and the right margin, at the icon's
                // height.
                lblKnop[i].Size = new Size(this.Width - 2 * Touch.leftMargin - Touch.iconSize - Touch.smallMargin, Touch.iconSize);
                lblKnop[i].Location = new Point(Touch.leftMargin + Touch.iconSize + Touch.smallMargin, picKnop[i].Location.Y);
                lblKnop[i].Font = new Font("Segoe UI Light", 12);
                lblKnop[i].TextAlign = ContentAlignment.MiddleLeft;
                lblKnop[i].BackColor = Color.Transparent;
                lblKnop[i].Tag = i;
                lblKnop[i].Click += new EventHandler(knop_Click);
                this.Controls.Add(lblKnop[i]);
            }
        }

        public void Vullen()
        {
            // Tag must be set by the caller before this call, since every lookup below depends on
            // it.
            template = Convert.ToInt16(this.Tag);

            lblRuimte.Text = datas.itemVars[template].ruimte.ToUpper();
            lblRuimte.Location = new Point(Touch.leftMargin, Touch.leftMargin);

            for (int i = 0; i < 4; i++)
            {
                actionVar action = datas.actionVars[template * 4 + i];
                // An iconType past the end of the image list marks an unused slot: its row is
                // hidden and no status icon is drawn.
                bool used = action.iconType < datas.imageListActies.Images.Count;
                picKnop[i].Visible = used;
                lblKnop[i].Visible = used;
                lblKnop[i].Text = used ? action.name : "";
                if (used) UpdateOne(i);
            }
            // Runs after the labels exist and have text, and recolours the room label and all four
            // row labels.
            checkBackground();
        }

        private void checkBackground()
        {
            if (datas.Settings.layoutColor == 1)
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallBlackWidget.png"));
                lblRuimte.ForeColor = Color.White;
                for (int i = 0; i < 4; i++) lblKnop[i].ForeColor = Color.White;
            }
            else
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallWhiteWidget.png"));
                lblRuimte.ForeColor = Color.FromArgb(60, 60, 60);
                for (int i = 0; i < 4; i++) lblKnop[i].ForeColor = Color.FromArgb(60, 60, 60);
            }
        }

        /// <summary>
        /// Shows the status of button i, 0 to 3. The image list holds the "off" icon of iconType
        /// 0 to 6 at that index and its "on" icon ten places further; the push icons (7 to 9)
        /// have no "on" icon.
        /// </summary>
        public void UpdateOne(int i)
        {
            actionVar action = datas.actionVars[template * 4 + i];
            if (action.iconType >= datas.imageListActies.Images.Count) return;
            int index = action.iconType;
            // Example: iconType 3 with a nonzero status shows image 13, while iconType 8 always
            // shows image 8.
            if (action.statusEntry.status != 0 && action.iconType < 7) index += 10;
            picKnop[i].Image = datas.imageListActies.Images[index];
        }

        private void knop_Click(object sender, EventArgs e)
        {
            // The icon and the label of a row share the same row-number tag, so either one sends
            // the same action.
            actionVar action = datas.actionVars[template * 4 + Convert.ToInt16(((Control)sender).Tag)];
            // Zonder adres is er niets te sturen.
            if (action.address == 0) return;
            SendAction(action);
        }

        private void SendAction(actionVar action)
        {
            int poging = 0;

            //Wait until response on last request
            while (Com.IsLanConnect())
            { }

            // Each pass counts an attempt before sending, so with datas.poging 3 at most two sends
            // happen (attempts 1 and 2) and the third pass stops; a LanSend that returns true ends
            // the loop earlier.
            do
            {
                poging++;
                if (poging == datas.poging)
                {
                    break;
                }

                // True once the connection is made and all bytes are written; no reply is awaited.
                if (Com.LanSend(action.address, action.output, (actionType)action.action))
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

        /// <summary>
        /// Only the room label comes from the designer; the icons and labels of the rows are built
        /// in the constructor.
        /// </summary>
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
            // UCKnoppen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblRuimte);
            this.DoubleBuffered = true;
            this.Name = "UCKnoppen";
            this.Size = new System.Drawing.Size(256, 384);
            this.ResumeLayout(false);
        }
    }
}
