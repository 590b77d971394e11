using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Classes;

namespace GK7000.Temperatuur
{
    /// <summary>
    /// Small widget for one temperature zone of the controller (action address 91, output = zone):
    /// room, actual and requested temperature and how long the request holds. A changed setpoint
    /// or time is sent through GK7000.Lan.Com once tmrSturen runs out, so quick presses go as
    /// one request. Temperatures are in tenths of a degree, as the controller gives them.
    /// </summary>
    public class UCTemp : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblGevraagdeGraden;
        protected Label lblActueleGraden;
        protected Label lblRuimte;
        protected Label lblTime;
        protected Button btnMin;
        protected Button btnPlus;
        protected Button btnTmin;
        protected Button btnTplus;
        protected Button switchTemp;
        protected Button switchAirco;
        protected Timer tmrSturen;

        /// <summary>
        /// true shows and changes the heating setpoint, false the cooling (airco) setpoint.
        /// </summary>
        protected bool tempView = true;
        protected bool aircoEnabled = false;
        /// <summary>
        /// The zone's action, holding the last status read.
        /// </summary>
        protected actionVar lastAction;
        protected System.IO.Stream imgStream = null;
        protected int template;
        /// <summary>
        /// Requested heating and cooling temperature in tenths of a degree; the controller takes
        /// them as tenths above 5.0 and above 15.0 degrees.
        /// </summary>
        protected int tempAfwijkingVERW;
        protected int tempAfwijkingAIRCO;
        /// <summary>
        /// Index in afwTijd of how long the request holds.
        /// </summary>
        protected int tijdAfwijkingVERW;
        protected List<AfwTijd> afwTijd = new List<AfwTijd>();
        public bool groundPlan;

        public UCTemp()
        {
            InitializeComponent();

            Touch.SetWidgetSize(this);

            // Durations as the controller codes them: 0 till the next period, 254 without end,
            // otherwise steps of 5 minutes.
            int[] minuten = { 0, 30, 60, 120, 240, 480, 720, -1 };
            for (int i = 0; i < minuten.Length; i++)
            {
                AfwTijd tijd = new AfwTijd();
                tijd.index = i;
                tijd.realValue = minuten[i];
                if (minuten[i] == 0)
                {
                    tijd.sendValue = 0;
                    tijd.tekst = Translator.Translate("txtTillNextPeriod");
                }
                else if (minuten[i] < 0)
                {
                    tijd.sendValue = 254;
                    tijd.tekst = Translator.Translate("txtUndefinedPeriod");
                }
                else
                {
                    tijd.sendValue = (byte)(minuten[i] / 5);
                    tijd.tekst = minuten[i] + " " + Translator.Translate("txtMinutes");
                }
                afwTijd.Add(tijd);
            }
        }

        /// <summary>
        /// Fills the tile from its template (Tag); the zone is the template's first action.
        /// </summary>
        public virtual void Vullen()
        {
            template = Convert.ToInt16(this.Tag);
            lblRuimte.Text = datas.itemVars[template].ruimte.ToUpper();
            Vullen(datas.actionVars[template * 4]);
        }

        /// <summary>
        /// Fills the widget for one zone, as the ground plan opens it.
        /// </summary>
        public void Vullen(actionVar action)
        {
            lastAction = action;
            tempView = true;

            lblActueleGraden.Text = "--°C";
            lblGevraagdeGraden.Text = "--°C";
            lblTime.Text = "--";

            // The setpoint can only be changed once the zone's status is known.
            btnMin.Visible = false;
            lblTime.Visible = false;
            btnPlus.Visible = false;
            btnTmin.Visible = false;
            btnTplus.Visible = false;
            lblGevraagdeGraden.Visible = false;

            tmrSturen.Interval = 750;
            switchAirco.Visible = aircoEnabled;
            panelsShow(1);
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
            foreach (Control c in this.Controls) c.ForeColor = tekst;
        }

        /// <summary>
        /// Value 1 shows heating, value 2 cooling; the icons show whether that valve is open.
        /// </summary>
        protected virtual void panelsShow(int value)
        {
            if (value == 1) tempView = true;
            else if (value == 2) tempView = false;
            bool valveTemp = lastAction != null && lastAction.statusTemp.valveTemp;
            bool valveAirco = lastAction != null && lastAction.statusTemp.valveAirco;
            // Image list: 17/18 airco off/on, 19/20 heating off/on.
            switchTemp.Image = datas.imageListActies.Images[valveTemp ? 20 : 19];
            switchAirco.Image = datas.imageListActies.Images[valveAirco ? 18 : 17];
            updateRequestedTempLabel();
        }

        protected void updateRequestedTempLabel()
        {
            lblGevraagdeGraden.Text = Graden(tempView ? tempAfwijkingVERW : tempAfwijkingAIRCO);
            lblTime.Text = afwTijd[tijdAfwijkingVERW].tekst;
        }

        /// <summary>
        /// Tenths of a degree as text, e.g. 215 gives "21,5°C".
        /// </summary>
        private static string Graden(int tienden)
        {
            return (tienden / 10) + "," + (tienden % 10) + "°C";
        }

        /// <summary>
        /// Shows the zone's status as LanAskTempMax read it: actual temperature, setpoints, time
        /// and valves. A request still waiting in tmrSturen keeps what the user set.
        /// </summary>
        public void UpdateMax(actionVar action)
        {
            lastAction = action;
            if (!action.update) return;
            ShowActual(action);
            if (!tmrSturen.Enabled)
            {
                // The controller gives the setpoints as sent: tenths above 5.0 and above 15.0.
                tempAfwijkingVERW = action.statusTemp.askTTemp + 50;
                tempAfwijkingAIRCO = action.statusTemp.askTAirco + 150;
                int tijd = tempView ? action.statusTemp.timeTemp : action.statusTemp.timeAirco;
                AfwTijd gevonden = afwTijd.Find(t => t.sendValue == tijd);
                tijdAfwijkingVERW = gevonden != null ? gevonden.index : 0;
            }
            btnMin.Visible = true;
            lblTime.Visible = true;
            btnPlus.Visible = true;
            btnTmin.Visible = true;
            btnTplus.Visible = true;
            lblGevraagdeGraden.Visible = true;
            panelsShow(tempView ? 1 : 2);
        }

        /// <summary>
        /// Shows only the actual temperature, for a zone that is not read with LanAskTempMax.
        /// </summary>
        public void Update(actionVar action)
        {
            if (!action.update) return;
            ShowActual(action);
        }

        private void ShowActual(actionVar action)
        {
            // As the analog tile shows it: below zero only whole degrees.
            if (!action.statusTemp.posT)
                lblActueleGraden.Text = "-" + (action.statusTemp.actT / 10) + "°C";
            else
                lblActueleGraden.Text = Graden(action.statusTemp.actT);
        }

        private void btnTplus_Click(object sender, EventArgs e)
        {
            // Steps of half a degree, within what the controller takes (5.0-30.0 heating,
            // 15.0-40.0 cooling).
            if (tempView) tempAfwijkingVERW = Math.Min(tempAfwijkingVERW + 5, 300);
            else tempAfwijkingAIRCO = Math.Min(tempAfwijkingAIRCO + 5, 400);
            Gewijzigd();
        }

        private void btnTmin_Click(object sender, EventArgs e)
        {
            if (tempView) tempAfwijkingVERW = Math.Max(tempAfwijkingVERW - 5, 50);
            else tempAfwijkingAIRCO = Math.Max(tempAfwijkingAIRCO - 5, 150);
            Gewijzigd();
        }

        private void btnPlus_Click(object sender, EventArgs e)
        {
            if (tijdAfwijkingVERW < afwTijd.Count - 1) tijdAfwijkingVERW++;
            Gewijzigd();
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            if (tijdAfwijkingVERW > 0) tijdAfwijkingVERW--;
            Gewijzigd();
        }

        private void Gewijzigd()
        {
            updateRequestedTempLabel();
            // Restarted on every press; the request goes when the presses stop.
            tmrSturen.Stop();
            tmrSturen.Start();
        }

        private void tmrSturen_Tick(object sender, EventArgs e)
        {
            tmrSturen.Stop();
            SendTempWaarde();
        }

        private void switchTemp_Click(object sender, EventArgs e)
        {
            panelsShow(1);
        }

        private void switchAirco_Click(object sender, EventArgs e)
        {
            panelsShow(2);
        }

        /// <summary>
        /// Sends the requested temperature and time for the zone, retried up to datas.poging - 1
        /// times as the other widgets do.
        /// </summary>
        protected virtual void SendTempWaarde()
        {
            int r = 0;
            while (GK7000.Lan.Com.IsLanConnect() == true)
            { }

            if (aircoEnabled)
            {
                do
                {
                    r++;
                    if (r > datas.poging)
                        break;

                } while (!GK7000.Lan.Com.LanSendTempAircoMax(lastAction.output, Convert.ToByte(tempAfwijkingVERW - 50), afwTijd[(tijdAfwijkingVERW)].sendValue, Convert.ToByte(tempAfwijkingAIRCO - 150)));
            }
            else
            {
                do
                {
                    r++;
                    if (r > datas.poging)
                        break;

                } while (!GK7000.Lan.Com.LanSendTempMax(lastAction.output, Convert.ToByte(tempAfwijkingVERW - 50), afwTijd[(tijdAfwijkingVERW)].sendValue));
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
            this.components = new System.ComponentModel.Container();
            this.lblGevraagdeGraden = new System.Windows.Forms.Label();
            this.lblActueleGraden = new System.Windows.Forms.Label();
            this.lblRuimte = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnPlus = new System.Windows.Forms.Button();
            this.btnTmin = new System.Windows.Forms.Button();
            this.btnTplus = new System.Windows.Forms.Button();
            this.switchTemp = new System.Windows.Forms.Button();
            this.switchAirco = new System.Windows.Forms.Button();
            this.tmrSturen = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblRuimte
            // 
            this.lblRuimte.BackColor = System.Drawing.Color.Transparent;
            this.lblRuimte.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.lblRuimte.Location = new System.Drawing.Point(25, 25);
            this.lblRuimte.Name = "lblRuimte";
            this.lblRuimte.Size = new System.Drawing.Size(205, 39);
            this.lblRuimte.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblActueleGraden
            // 
            this.lblActueleGraden.BackColor = System.Drawing.Color.Transparent;
            this.lblActueleGraden.Font = new System.Drawing.Font("Segoe UI Light", 32F);
            this.lblActueleGraden.Location = new System.Drawing.Point(25, 70);
            this.lblActueleGraden.Name = "lblActueleGraden";
            this.lblActueleGraden.Size = new System.Drawing.Size(205, 80);
            this.lblActueleGraden.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTmin
            // 
            this.btnTmin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTmin.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btnTmin.Location = new System.Drawing.Point(25, 170);
            this.btnTmin.Name = "btnTmin";
            this.btnTmin.Size = new System.Drawing.Size(43, 43);
            this.btnTmin.Text = "-";
            this.btnTmin.Click += new System.EventHandler(this.btnTmin_Click);
            // 
            // lblGevraagdeGraden
            // 
            this.lblGevraagdeGraden.BackColor = System.Drawing.Color.Transparent;
            this.lblGevraagdeGraden.Font = new System.Drawing.Font("Segoe UI Light", 16F);
            this.lblGevraagdeGraden.Location = new System.Drawing.Point(68, 170);
            this.lblGevraagdeGraden.Name = "lblGevraagdeGraden";
            this.lblGevraagdeGraden.Size = new System.Drawing.Size(119, 43);
            this.lblGevraagdeGraden.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTplus
            // 
            this.btnTplus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTplus.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btnTplus.Location = new System.Drawing.Point(187, 170);
            this.btnTplus.Name = "btnTplus";
            this.btnTplus.Size = new System.Drawing.Size(43, 43);
            this.btnTplus.Text = "+";
            this.btnTplus.Click += new System.EventHandler(this.btnTplus_Click);
            // 
            // btnMin
            // 
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btnMin.Location = new System.Drawing.Point(25, 225);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(43, 43);
            this.btnMin.Text = "-";
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("Segoe UI Light", 10F);
            this.lblTime.Location = new System.Drawing.Point(68, 225);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(119, 43);
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPlus
            // 
            this.btnPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlus.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.btnPlus.Location = new System.Drawing.Point(187, 225);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(43, 43);
            this.btnPlus.Text = "+";
            this.btnPlus.Click += new System.EventHandler(this.btnPlus_Click);
            // 
            // switchTemp
            // 
            this.switchTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switchTemp.Location = new System.Drawing.Point(25, 290);
            this.switchTemp.Name = "switchTemp";
            this.switchTemp.Size = new System.Drawing.Size(57, 43);
            this.switchTemp.Click += new System.EventHandler(this.switchTemp_Click);
            // 
            // switchAirco
            // 
            this.switchAirco.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.switchAirco.Location = new System.Drawing.Point(90, 290);
            this.switchAirco.Name = "switchAirco";
            this.switchAirco.Size = new System.Drawing.Size(57, 43);
            this.switchAirco.Click += new System.EventHandler(this.switchAirco_Click);
            // 
            // tmrSturen
            // 
            this.tmrSturen.Tick += new System.EventHandler(this.tmrSturen_Tick);
            // 
            // UCTemp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblRuimte);
            this.Controls.Add(this.lblActueleGraden);
            this.Controls.Add(this.btnTmin);
            this.Controls.Add(this.lblGevraagdeGraden);
            this.Controls.Add(this.btnTplus);
            this.Controls.Add(this.btnMin);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.switchTemp);
            this.Controls.Add(this.switchAirco);
            this.DoubleBuffered = true;
            this.Name = "UCTemp";
            this.Size = new System.Drawing.Size(256, 384);
            this.ResumeLayout(false);
        }
    }
}
