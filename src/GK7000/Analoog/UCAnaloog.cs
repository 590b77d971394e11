/*
 * Shows up to four analog readings for one item under a room title, each row made of a
 * description, a value and an underline drawn with underscores. The constructor lays out the rows
 * from the Touch sizes. Vullen reads the item index from Tag, fills each row's name and a unit
 * placeholder from actionVars entries template × 4 to template × 4 + 3, and sets the colour
 * scheme. UpdateOne then rewrites one row's value from the same entries. UpdateOne relies on
 * template and unities as Vullen leaves them, so Vullen has to run first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GK7000.Analoog
{
    public class UCAnaloog : UserControl
    {
        private Label valGas;
        private Label valRegen;
        private Label valWind;
        private Label valLicht;
        private Label lblGas;
        private Label lblRegen;
        private Label lblWind;
        private Label lblLicht;
        private Label line1;
        private Label line2;
        private Label line3;
        private Label line4;
        private System.ComponentModel.IContainer components = null;
        Label[] lblOmschrijving = new Label[4];
        Label[] lblValue = new Label[4];
        /// <summary>
        /// Unit chosen per row by Vullen ("percent", "degrees" or "nothing") and read by UpdateOne
        /// to reset the placeholder. A row whose iconType isn't 1 to 3 keeps its earlier value or
        /// null.
        /// </summary>
        string[] unities = new string[4];
        Label[] lblLine = new Label[4];
        private Label lblRuimte;
        /// <summary>
        /// Item index taken from Tag; row i of this widget reads actionVars[template * 4 + i].
        /// </summary>
        int template;

        public UCAnaloog()
        {
            InitializeComponent();

            Touch.SetWidgetSize(this);

            // Splits the height below the top margin into four equal rows; for example, a height
            // of 384 and a margin of 64 give rows of 80.
            int rowHeight = (this.Height - Touch.topMargin) / 4;
            int labelwidth = (this.Width - 2 * Touch.leftMargin) / 2;

            for (int i = 0; i < 4; i++)
            {
                // label met de naam
                lblOmschrijving[i] = new Label();
                lblOmschrijving[i].Size = new Size(labelwidth, Touch.iconSize);
                lblOmschrijving[i].Location = new Point(Touch.leftMargin, i * rowHeight + Touch.topMargin);
                lblOmschrijving[i].Font = new Font("Segoe UI Light", 12);
                lblOmschrijving[i].TextAlign = ContentAlignment.MiddleLeft;
                lblOmschrijving[i].BackColor = Color.Transparent;
                this.Controls.Add(lblOmschrijving[i]);

                // Label met de status
                lblValue[i] = new Label();
                lblValue[i].Size = new Size(labelwidth, Touch.iconSize);
                lblValue[i].Location = new Point(this.Width - Touch.leftMargin - labelwidth, lblOmschrijving[i].Location.Y);
                lblValue[i].Font = new Font("Segoe UI Light", 22.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblValue[i].TextAlign = ContentAlignment.MiddleRight;
                lblValue[i].BackColor = Color.Transparent;
                this.Controls.Add(lblValue[i]);

                lblLine[i] = new Label();
                lblLine[i].Size = new Size(this.Width - 2 * Touch.leftMargin, 20);
                // The chained assignment also sets the widget's own Font, which any child label
                // without a font of its own inherits.
                lblLine[i].Font = this.Font = new System.Drawing.Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                lblLine[i].Text = "_________________________________________________________________________________________________________________________________";
                // Placed half a row below the description's top, so it falls between this row and
                // the next.
                lblLine[i].Location = new Point(Touch.leftMargin, lblOmschrijving[i].Location.Y + rowHeight / 2);
                lblLine[i].BackColor = Color.Transparent;
                lblLine[i].TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(lblLine[i]);
            }

            // The last row gets no separator, so lines only fall between rows.
            lblLine[lblLine.Length - 1].Visible = false;
        }

        public void Vullen()
        {
            // Convert.ToInt16 throws on a Tag that isn't a number.
            template = Convert.ToInt16(this.Tag);

            lblRuimte.Text = datas.itemVars[template].ruimte.ToUpper();
            lblRuimte.Location = new Point(Touch.leftMargin, Touch.leftMargin);

            for (int i = 0; i < 4; i++)
            {
                int iconTypeScope = datas.actionVars[template * 4 + i].iconType;
                // An iconType at or past the image list count blanks the row's text.
                if (iconTypeScope >= (datas.imageListActies.Images.Count))
                {
                    lblOmschrijving[i].Text = "";
                    lblValue[i].Text = "";
                }
                else
                {
                    lblOmschrijving[i].Text = datas.actionVars[template * 4 + i].name;
                    // Shows "--" plus the unit, e.g. "--°C", until UpdateOne sets a reading.
                    lblValue[i].Text = "--";

                    switch (datas.actionVars[template * 4 + i].iconType)
                    {
                        case 1:
                            lblValue[i].Text += "%";
                            lblValue[i].Font = new System.Drawing.Font("Segoe UI Light", 22.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            unities[i] = "percent";
                            break;
                        case 2:
                            lblValue[i].Text += "°C";
                            lblValue[i].Font = new System.Drawing.Font("Segoe UI Light", 22.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            unities[i] = "degrees";
                            break;
                        case 3:
                            lblValue[i].Text +=  "";
                            lblValue[i].Font = new System.Drawing.Font("Segoe UI Light", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                            unities[i] = "nothing";
                            break;
                    }
                }
                checkBackground();
            }
        }

        private void checkBackground()
        {
            // layoutColor 1 selects the dark background with white text and dim grey lines; any
            // other value selects the light one with grey text and white lines. Each call loads a
            // fresh Bitmap from the resource stream.
            if (datas.Settings.layoutColor == 1)
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallBlackWidget.png"));
                lblRuimte.ForeColor = Color.White;

                for (int i = 0; i < 4; i++)
                {
                    lblOmschrijving[i].ForeColor = Color.White;
                    lblValue[i].ForeColor = Color.White;
                    lblLine[i].ForeColor = Color.DimGray;
                }
            }
            else
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.SmallWhiteWidget.png"));
                lblRuimte.ForeColor = Color.FromArgb(60, 60, 60);

                for (int i = 0; i < 4; i++)
                {
                    lblOmschrijving[i].ForeColor = Color.FromArgb(60, 60, 60);
                    lblValue[i].ForeColor = Color.FromArgb(60, 60, 60);
                    lblLine[i].ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Rewrites row i (0–3). When called off the UI thread, it re-enters itself through Invoke,
        /// which waits for the UI thread to run it.
        /// </summary>
        public void UpdateOne(int i)
        {
            if (!this.InvokeRequired)
            {
                // With update clear, the row falls back to the bare unit, without the "--"
                // placeholder.
                if (!datas.actionVars[template * 4 + i].update)
                {
                    switch (unities[i])
                    {
                        case "percent":
                            lblValue[i].Text = "%";
                            lblValue[i].Font = new Font("Segoe UI Light", 22.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            break;
                        case "degrees":
                            lblValue[i].Text = "°C";
                            lblValue[i].Font = new Font("Segoe UI Light", 22.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            break;
                        case "nothing":
                            lblValue[i].Text = "";
                            lblValue[i].Font = new Font("Segoe UI Light", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                            break;
                    }
                }
                else
                {
                    if (datas.actionVars[template * 4 + i].address == 86) //ldr
                    {
                        lblValue[i].Text = datas.actionVars[template * 4 + i].statusAnalog.ldr + " %";
                    }
                    else if (datas.actionVars[template * 4 + i].address == 91) //temp
                    {
                        if (!datas.actionVars[template * 4 + i].statusTemp.posT)
                        {
                            // actT is in tenths. On this branch only the whole part is shown,
                            // after a minus sign, so actT 57 reads "-5°C".
                            int temp2 = (datas.actionVars[template * 4 + i].statusTemp.actT / 10);
                            lblValue[i].Text = "-" + temp2 + "°C";
                        }
                        else
                        {
                            int temp2 = (datas.actionVars[template * 4 + i].statusTemp.actT / 10);
                            // Extracts the tenths digit: actT 215 gives 21 and 5, shown as
                            // "21,5°C".
                            int temp3 = datas.actionVars[template * 4 + i].statusTemp.actT - temp2 * 10;

                            lblValue[i].Text = temp2 + "," + temp3 + "°C";
                        }
                    }
                    else if (datas.actionVars[template * 4 + i].address == 94) //temperature program
                    {
                        try
                        {
                            // status indexes the regime names, and a failed lookup leaves the text
                            // empty. Any other address leaves the row's text unchanged.
                            lblValue[i].Text = tempRegimeVar.name[datas.actionVars[template * 4 + i].statusEntry.status];
                        }
                        catch
                        {
                            lblValue[i].Text = "";
                        }
                    }
                }
            }
            else
            {
                VullenServiceOneDelegate WidgetStatus = UpdateOne;
                this.Invoke(WidgetStatus, i);
            }
        }

        delegate void VullenServiceOneDelegate(int i);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Of these labels only lblRuimte is visible, and Vullen fills and
        /// repositions it.
        /// </summary>
        private void InitializeComponent()
        {
            this.valGas = new System.Windows.Forms.Label();
            this.valRegen = new System.Windows.Forms.Label();
            this.valWind = new System.Windows.Forms.Label();
            this.valLicht = new System.Windows.Forms.Label();
            this.lblGas = new System.Windows.Forms.Label();
            this.lblRegen = new System.Windows.Forms.Label();
            this.lblWind = new System.Windows.Forms.Label();
            this.lblLicht = new System.Windows.Forms.Label();
            this.line1 = new System.Windows.Forms.Label();
            this.line2 = new System.Windows.Forms.Label();
            this.line3 = new System.Windows.Forms.Label();
            this.line4 = new System.Windows.Forms.Label();
            this.lblRuimte = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // valGas
            // 
            this.valGas.BackColor = System.Drawing.Color.Transparent;
            this.valGas.Font = new System.Drawing.Font("Segoe UI Light", 22.75F);
            this.valGas.Location = new System.Drawing.Point(132, 308);
            this.valGas.Margin = new System.Windows.Forms.Padding(0);
            this.valGas.Name = "valGas";
            this.valGas.Size = new System.Drawing.Size(100, 42);
            this.valGas.TabIndex = 0;
            this.valGas.Text = "21,5°C";
            this.valGas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.valGas.Visible = false;
            // 
            // valRegen
            // 
            this.valRegen.BackColor = System.Drawing.Color.Transparent;
            this.valRegen.Font = new System.Drawing.Font("Segoe UI Light", 22.75F);
            this.valRegen.Location = new System.Drawing.Point(125, 243);
            this.valRegen.Name = "valRegen";
            this.valRegen.Size = new System.Drawing.Size(107, 42);
            this.valRegen.TabIndex = 1;
            this.valRegen.Text = "19,5°C";
            this.valRegen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.valRegen.Visible = false;
            // 
            // valWind
            // 
            this.valWind.BackColor = System.Drawing.Color.Transparent;
            this.valWind.Font = new System.Drawing.Font("Segoe UI Light", 22.75F);
            this.valWind.Location = new System.Drawing.Point(129, 178);
            this.valWind.Name = "valWind";
            this.valWind.Size = new System.Drawing.Size(103, 42);
            this.valWind.TabIndex = 2;
            this.valWind.Text = "21,5°C";
            this.valWind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.valWind.Visible = false;
            // 
            // valLicht
            // 
            this.valLicht.BackColor = System.Drawing.Color.Transparent;
            this.valLicht.Font = new System.Drawing.Font("Segoe UI Light", 22.75F);
            this.valLicht.Location = new System.Drawing.Point(128, 113);
            this.valLicht.Name = "valLicht";
            this.valLicht.Size = new System.Drawing.Size(104, 42);
            this.valLicht.TabIndex = 3;
            this.valLicht.Text = "22,9°C";
            this.valLicht.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.valLicht.Visible = false;
            // 
            // lblGas
            // 
            this.lblGas.BackColor = System.Drawing.Color.Transparent;
            this.lblGas.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.lblGas.Location = new System.Drawing.Point(27, 324);
            this.lblGas.Name = "lblGas";
            this.lblGas.Size = new System.Drawing.Size(106, 24);
            this.lblGas.TabIndex = 4;
            this.lblGas.Text = "Slaapkamer 1";
            this.lblGas.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblGas.Visible = false;
            // 
            // lblRegen
            // 
            this.lblRegen.BackColor = System.Drawing.Color.Transparent;
            this.lblRegen.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.lblRegen.Location = new System.Drawing.Point(27, 259);
            this.lblRegen.Name = "lblRegen";
            this.lblRegen.Size = new System.Drawing.Size(106, 24);
            this.lblRegen.TabIndex = 5;
            this.lblRegen.Text = "Living";
            this.lblRegen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRegen.Visible = false;
            // 
            // lblWind
            // 
            this.lblWind.BackColor = System.Drawing.Color.Transparent;
            this.lblWind.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.lblWind.Location = new System.Drawing.Point(27, 194);
            this.lblWind.Name = "lblWind";
            this.lblWind.Size = new System.Drawing.Size(106, 24);
            this.lblWind.TabIndex = 6;
            this.lblWind.Text = "Keuken";
            this.lblWind.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWind.Visible = false;
            // 
            // lblLicht
            // 
            this.lblLicht.BackColor = System.Drawing.Color.Transparent;
            this.lblLicht.Font = new System.Drawing.Font("Segoe UI Light", 12F);
            this.lblLicht.Location = new System.Drawing.Point(27, 129);
            this.lblLicht.Name = "lblLicht";
            this.lblLicht.Size = new System.Drawing.Size(106, 24);
            this.lblLicht.TabIndex = 7;
            this.lblLicht.Text = "Badkamer";
            this.lblLicht.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLicht.Visible = false;
            // 
            // line1
            // 
            this.line1.BackColor = System.Drawing.Color.Transparent;
            this.line1.Font = new System.Drawing.Font("Segoe UI Light", 11.25F);
            this.line1.Location = new System.Drawing.Point(0, 345);
            this.line1.Margin = new System.Windows.Forms.Padding(0);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(256, 20);
            this.line1.TabIndex = 9;
            this.line1.Text = "________________________________";
            this.line1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.line1.Visible = false;
            // 
            // line2
            // 
            this.line2.BackColor = System.Drawing.Color.Transparent;
            this.line2.Font = new System.Drawing.Font("Segoe UI Light", 11.25F);
            this.line2.Location = new System.Drawing.Point(0, 282);
            this.line2.Margin = new System.Windows.Forms.Padding(0);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(256, 23);
            this.line2.TabIndex = 0;
            this.line2.Text = "________________________________";
            this.line2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.line2.Visible = false;
            // 
            // line3
            // 
            this.line3.BackColor = System.Drawing.Color.Transparent;
            this.line3.Font = new System.Drawing.Font("Segoe UI Light", 11.25F);
            this.line3.Location = new System.Drawing.Point(0, 217);
            this.line3.Margin = new System.Windows.Forms.Padding(0);
            this.line3.Name = "line3";
            this.line3.Size = new System.Drawing.Size(256, 23);
            this.line3.TabIndex = 10;
            this.line3.Text = "________________________________";
            this.line3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.line3.Visible = false;
            // 
            // line4
            // 
            this.line4.BackColor = System.Drawing.Color.Transparent;
            this.line4.Font = new System.Drawing.Font("Segoe UI Light", 11.25F);
            this.line4.Location = new System.Drawing.Point(0, 152);
            this.line4.Margin = new System.Windows.Forms.Padding(0);
            this.line4.Name = "line4";
            this.line4.Size = new System.Drawing.Size(256, 23);
            this.line4.TabIndex = 11;
            this.line4.Text = "________________________________";
            this.line4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.line4.Visible = false;
            // 
            // lblRuimte
            // 
            this.lblRuimte.BackColor = System.Drawing.Color.Transparent;
            this.lblRuimte.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.lblRuimte.Location = new System.Drawing.Point(27, 18);
            this.lblRuimte.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblRuimte.Name = "lblRuimte";
            this.lblRuimte.Size = new System.Drawing.Size(205, 46);
            this.lblRuimte.TabIndex = 30;
            this.lblRuimte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCAnaloog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblRuimte);
            this.Controls.Add(this.lblGas);
            this.Controls.Add(this.lblRegen);
            this.Controls.Add(this.lblWind);
            this.Controls.Add(this.lblLicht);
            this.Controls.Add(this.valGas);
            this.Controls.Add(this.valRegen);
            this.Controls.Add(this.valWind);
            this.Controls.Add(this.valLicht);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line3);
            this.Controls.Add(this.line4);
            this.DoubleBuffered = true;
            this.Name = "UCAnaloog";
            this.Size = new System.Drawing.Size(256, 384);
            this.ResumeLayout(false);
        }
    }
}
