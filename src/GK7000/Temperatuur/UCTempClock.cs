/*
 * A temperature tile for one clock-thermostat zone, built on UCTemp, showing the room name, the
 * current temperature and a heat/airco switch pair. The constructor applies the designer layout,
 * and on screens wider than 1024 pixels it widens the tile to half the screen and realigns the
 * controls into columns. Vullen is not called by the constructor. It hides the setpoint and time
 * controls, reads the zone name and airco flag from datas.itemVars[0], shows the heating view and
 * applies the color scheme. panelsShow swaps switch images between the two views, and
 * SendTempWaarde sends the current offsets through GK7000.Lan.Com with a bounded retry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GK7000.Temperatuur
{
    public class UCTempClock : UCTemp
    {
        /// <summary>
        /// This is the only control the class creates itself, since it is not partial and the other
        /// controls that InitializeComponent adjusts are inherited. In the wide layout it anchors
        /// the left column.
        /// </summary>
        private Label lblStreefTemp;
        private System.ComponentModel.IContainer components = null;

        public UCTempClock()
        {
            InitializeComponent();


            // Screens 1024 pixels wide or less keep the designer size of 512 by 155. On a
            // 1920-pixel screen, Width becomes 960 and lblStreefTemp moves to X 480 plus
            // Touch.leftMargin. Every later position is derived from lblStreefTemp or switchTemp,
            // so those two must be placed before the rest.
            if (Screen.PrimaryScreen.Bounds.Width > 1024)
            {
                this.Size = new Size(Screen.PrimaryScreen.Bounds.Width / 2, 155);
                lblStreefTemp.Location = new Point(this.Width / 2 + Touch.leftMargin, lblStreefTemp.Location.Y);


                /* recalculate positions */

                //col 1
                btnTmin.Location = new System.Drawing.Point(lblStreefTemp.Location.X, btnTmin.Location.Y);
                btnMin.Location = new System.Drawing.Point(lblStreefTemp.Location.X, btnMin.Location.Y);

                //col 2
                switchTemp.Location = new System.Drawing.Point(this.Width - Touch.leftMargin - Touch.iconSize, switchTemp.Location.Y);
                // switchAirco takes the same X as switchTemp, which sits Touch.leftMargin plus
                // Touch.iconSize in from the right edge. The plus buttons below are placed 55
                // pixels left of that X.
                switchAirco.Location = new System.Drawing.Point(switchTemp.Location.X, switchAirco.Location.Y);

                //col 3
                btnTplus.Location = new Point(switchTemp.Location.X - 55, btnTplus.Location.Y);
                btnPlus.Location = new Point(switchTemp.Location.X - 55, btnPlus.Location.Y);

                //Fill out others excess
                lblGevraagdeGraden.Location = new System.Drawing.Point(btnTmin.Location.X + Touch.iconSize, lblGevraagdeGraden.Location.Y);
                // The setpoint label spans the gap from btnTmin's right edge (X plus iconSize) to
                // btnTplus, so its width is btnTplus.X minus btnTmin.X minus iconSize. lblTime
                // does the same between btnMin and btnPlus.
                lblGevraagdeGraden.Size = new System.Drawing.Size(btnTplus.Location.X - btnTmin.Location.X - Touch.iconSize, Touch.iconSize);

                lblTime.Location = new System.Drawing.Point(btnMin.Location.X + Touch.iconSize, lblTime.Location.Y);
                lblTime.Size = new Size(btnPlus.Location.X - btnMin.Location.X - Touch.iconSize, Touch.iconSize);
            }

            // This runs after InitializeComponent, so it replaces the designer's DimGray
            // background.
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Value 1 selects the heating view and value 2 the airco view. Any other value changes no
        /// images and only refreshes the setpoint label. The chosen switch gets its On image when
        /// its valve flag in lastAction.statusTemp is set and its Active image otherwise. The other
        /// switch gets the plain Off image when layoutColor is 1, or the White variant otherwise.
        /// </summary>
        protected override void panelsShow(int value)
        {
            if (value == 1)
            {
                tempView = true;

                //on als de kleptemp aan staat anders active 
                try
                {
                    // Any exception while reading the valve flag, such as a null lastAction or
                    // statusTemp, falls back to the Active image, so imgStream is still assigned
                    // before the Bitmap is built.
                    if (lastAction.statusTemp.valveTemp)
                        imgStream = datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatHorizontalOn.png");
                    else
                        imgStream = datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatHorizontalActive.png");
                }
                catch (Exception ex)
                {

                    imgStream = datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatHorizontalActive.png");
                }                

                switchTemp.Image = new Bitmap(imgStream);

                if (datas.Settings.layoutColor == 1)
                    switchAirco.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.AircoOff.png"));
                else
                    switchAirco.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.AircoOffWhite.png"));
            }


            else if (value == 2)
            {
                tempView = false;

                //on als de kleptemp aan staat anders active
                try
                {
                    if (lastAction.statusTemp.valveAirco)
                        imgStream = datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.AircoHorizontalOn.png");
                    else
                        imgStream = datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.AircoHorizontalActive.png");
                }
                catch (Exception ex)
                {

                    imgStream = datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.AircoHorizontalActive.png");
                }
                

                switchAirco.Image = new Bitmap(imgStream);

                if (datas.Settings.layoutColor == 1)
                    switchTemp.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatOff.png"));
                else
                    switchTemp.Image = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.HeatOffWhite.png"));
            }


            updateRequestedTempLabel();
        }

        public override void Vullen()
        {
            // Convert.ToInt16 turns a null Tag into 0 and throws on a Tag it cannot convert to an
            // Int16.
            template = Convert.ToInt16(this.Tag);
            tempView = true;            // indien airco => verzetten naar false

            //instellingen laden
            lblActueleGraden.Text = "--°C";
            lblGevraagdeGraden.Text = "--°C";
            lblTime.Text = "--";


            // The time and setpoint controls start hidden, even though the wide layout in the
            // constructor has already positioned them.
            btnMin.Visible = false;
            lblTime.Visible = false;
            btnPlus.Visible = false;

            btnTmin.Visible = false;
            btnTplus.Visible = false;
            lblGevraagdeGraden.Visible = false;

            //naam ruimte
            try
            {
                // An empty itemVars or a null name throws here; the exception is swallowed and
                // lblRuimte keeps its previous text.
                lblRuimte.Text = datas.itemVars[0].clockTempName.ToUpper();
            }
            catch { }

            // The interval is in milliseconds, so tmrSturen ticks every 0.75 s.
            tmrSturen.Interval = 750;

            //airco enabled?
            if (datas.itemVars[0].clockTempAirco == 1)
                aircoEnabled = true;

            // aircoEnabled is only ever set to true in this method, so a clockTempAirco other than
            // 1 leaves whatever value it already held. The airco switch is visible only when the
            // flag is true.
            switchAirco.Visible = aircoEnabled;

            // This starts in the heating view, matching tempView = true above, and runs before the
            // colors are applied.
            panelsShow(1);

            checkBackground();
        }

        /// <summary>
        /// A layoutColor of 1 turns the five text labels white. Any other value uses dark grey RGB
        /// 60,60,60, the same color the designer gives lblStreefTemp.
        /// </summary>
        private void checkBackground()
        {
            if (datas.Settings.layoutColor == 1)
            {
                lblRuimte.ForeColor = System.Drawing.Color.White;
                lblActueleGraden.ForeColor = System.Drawing.Color.White;
                lblStreefTemp.ForeColor = System.Drawing.Color.White;
                lblGevraagdeGraden.ForeColor = System.Drawing.Color.White;
                lblTime.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                lblRuimte.ForeColor = Color.FromArgb(60, 60, 60);
                lblActueleGraden.ForeColor = Color.FromArgb(60, 60, 60);
                lblStreefTemp.ForeColor = Color.FromArgb(60, 60, 60);
                lblGevraagdeGraden.ForeColor = Color.FromArgb(60, 60, 60);
                lblTime.ForeColor = Color.FromArgb(60, 60, 60);
            }
        }

        /// <summary>
        /// The method spins in an empty loop until IsLanConnect returns false, then sends the zone,
        /// the heating offset and a time code, adding the airco offset when aircoEnabled is set.
        /// Convert.ToByte(tempAfwijkingVERW - 50) throws outside 0..255; for example, 70 sends 20.
        /// The time code is afwTijd[tijdAfwijkingVERW].sendValue.
        /// </summary>
        protected override void SendTempWaarde()
        {
            int r = 0;
            while (GK7000.Lan.Com.IsLanConnect() == true)
            { }

            //verzenden temperatuur
            if (aircoEnabled)
            {
                // The send is retried until it succeeds, up to datas.poging times. With poging
                // 3 it runs at most three times, and with poging 1 it runs once. Convert.ToByte throws
                // when tempAfwijkingAIRCO - 150 is outside 0..255; for example, 170 sends 20.
                do
                {
                    r++;
                    // The send sits in the loop condition, so this break is what ends the loop
                    // after repeated failures. With datas.poging at 0 or below, r is 1 on the
                    // first pass and nothing is sent.
                    if (r > datas.poging)
                        break;

                } while (!GK7000.Lan.Com.LanSendTempAircoMax((byte)datas.itemVars[0].clockTempZone, Convert.ToByte(tempAfwijkingVERW - 50), afwTijd[(tijdAfwijkingVERW)].sendValue, Convert.ToByte(tempAfwijkingAIRCO - 150)));
            }
            else
            {
                do
                {
                    r++;
                    // This is the same bounded retry as the airco branch, without the airco
                    // offset.
                    if (r > datas.poging)
                        break;

                } while (!GK7000.Lan.Com.LanSendTempMax((byte)datas.itemVars[0].clockTempZone, Convert.ToByte(tempAfwijkingVERW - 50), afwTijd[(tijdAfwijkingVERW)].sendValue));
            }
        }


        protected override void Dispose(bool disposing)
        {
                // components is disposed only when disposing is true and it is non-null, while
                // base.Dispose runs in every case.
                if ((disposing) && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);            
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTempClock));
            this.lblStreefTemp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblGevraagdeGraden
            // 
            this.lblGevraagdeGraden.BackColor = System.Drawing.Color.Transparent;
            this.lblGevraagdeGraden.Location = new System.Drawing.Point(260, 38);
            // 
            // lblActueleGraden
            // 
            this.lblActueleGraden.Font = new System.Drawing.Font("Segoe UI Light", 38F);
            this.lblActueleGraden.Location = new System.Drawing.Point(11, 15);
            this.lblActueleGraden.Size = new System.Drawing.Size(173, 84);
            this.lblActueleGraden.Text = "21,3°C";
            this.lblActueleGraden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRuimte
            // 
            this.lblRuimte.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.lblRuimte.Location = new System.Drawing.Point(22, 15);
            this.lblRuimte.Size = new System.Drawing.Size(100, 19);
            this.lblRuimte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMin
            // 
            this.btnMin.BackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnMin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnMin.Location = new System.Drawing.Point(211, 87);
            this.btnMin.UseVisualStyleBackColor = false;
            this.btnMin.Visible = true;
            // 
            // btnPlus
            // 
            this.btnPlus.BackColor = System.Drawing.Color.Transparent;
            this.btnPlus.FlatAppearance.BorderSize = 0;
            this.btnPlus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlus.Location = new System.Drawing.Point(374, 87);
            this.btnPlus.Visible = true;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(260, 87);
            this.lblTime.Visible = true;
            // 
            // btnTmin
            // 
            this.btnTmin.BackColor = System.Drawing.Color.Transparent;
            this.btnTmin.FlatAppearance.BorderSize = 0;
            this.btnTmin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTmin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTmin.Location = new System.Drawing.Point(211, 38);
            this.btnTmin.UseVisualStyleBackColor = false;
            // 
            // btnTplus
            // 
            this.btnTplus.BackColor = System.Drawing.Color.Transparent;
            this.btnTplus.FlatAppearance.BorderSize = 0;
            this.btnTplus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnTplus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnTplus.Location = new System.Drawing.Point(374, 38);
            this.btnTplus.UseVisualStyleBackColor = false;
            // 
            // switchAirco
            // 
            this.switchAirco.BackColor = System.Drawing.Color.Transparent;
            this.switchAirco.FlatAppearance.BorderSize = 0;
            this.switchAirco.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.switchAirco.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.switchAirco.Image = ((System.Drawing.Image)(resources.GetObject("switchAirco.Image")));
            this.switchAirco.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchAirco.Location = new System.Drawing.Point(429, 87);
            this.switchAirco.Size = new System.Drawing.Size(57, 43);
            this.switchAirco.UseVisualStyleBackColor = false;
            // 
            // switchTemp
            // 
            this.switchTemp.BackColor = System.Drawing.Color.Transparent;
            this.switchTemp.FlatAppearance.BorderSize = 0;
            this.switchTemp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.switchTemp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.switchTemp.Image = ((System.Drawing.Image)(resources.GetObject("switchTemp.Image")));
            this.switchTemp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.switchTemp.Location = new System.Drawing.Point(429, 38);
            this.switchTemp.Size = new System.Drawing.Size(57, 43);
            this.switchTemp.UseVisualStyleBackColor = false;
            // 
            // lblStreefTemp
            // 
            this.lblStreefTemp.AutoSize = true;
            this.lblStreefTemp.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.lblStreefTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lblStreefTemp.Location = new System.Drawing.Point(207, 15);
            this.lblStreefTemp.Name = "lblStreefTemp";
            this.lblStreefTemp.Size = new System.Drawing.Size(146, 19);
            this.lblStreefTemp.TabIndex = 11;
            this.lblStreefTemp.Text = "STREEFTEMPERATUUR";
            this.lblStreefTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCTempClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblStreefTemp);
            this.Name = "UCTempClock";
            this.Size = new System.Drawing.Size(512, 155);
            this.Controls.SetChildIndex(this.lblStreefTemp, 0);
            this.Controls.SetChildIndex(this.lblActueleGraden, 0);
            this.Controls.SetChildIndex(this.btnMin, 0);
            this.Controls.SetChildIndex(this.btnTmin, 0);
            this.Controls.SetChildIndex(this.btnPlus, 0);
            this.Controls.SetChildIndex(this.btnTplus, 0);
            this.Controls.SetChildIndex(this.lblTime, 0);
            this.Controls.SetChildIndex(this.lblGevraagdeGraden, 0);
            this.Controls.SetChildIndex(this.switchTemp, 0);
            this.Controls.SetChildIndex(this.switchAirco, 0);
            this.Controls.SetChildIndex(this.lblRuimte, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
