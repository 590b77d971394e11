/*
 * Lets a user send the PC's current time to a connected device, read the device's clock back, and
 * read or write a clock correction given as seconds to subtract or add. A one-second timer keeps
 * the two current-time pickers on DateTime.Now, and the write button packs them into seven values
 * for Com.ComDiagnose. A clock read returns seven bytes that are passed through
 * Globals.glForm1.Converteer and rebuilt into the device pickers. The correction combo boxes stay
 * disabled until a correction read has been attempted, and their handlers keep at most one of
 * ClockMin and ClockPlus nonzero for the correction write.
 */
using System;
using System.Windows.Forms;

namespace MaxTool.Diagnose
{
    public class UCDiagClock : System.Windows.Forms.UserControl
    {
        #region designer
        private System.Windows.Forms.GroupBox grbClockAfwijking;
        private System.Windows.Forms.Label lblClockCor;
        private System.Windows.Forms.Label lblClockPlus;
        private System.Windows.Forms.Label lblClockMin;
        private System.Windows.Forms.Button btnWriteClockCor;
        private System.Windows.Forms.Button btnReadClockCor;
        private System.Windows.Forms.ComboBox cmbClockMin;
        private System.Windows.Forms.ComboBox cmbClockPlus;
        private System.Windows.Forms.GroupBox grbClock;
        private System.Windows.Forms.Button btnDiagReadClock;
        private System.Windows.Forms.Label lblDiagMaxTime;
        private System.Windows.Forms.Button btnDiagWriteClock;
        private System.Windows.Forms.DateTimePicker dtpDiagMaxDate;
        private System.Windows.Forms.DateTimePicker dtpDiagMaxClock;
        private System.Windows.Forms.Label lblDiagCurrentTime;
        public System.Windows.Forms.DateTimePicker dtpDiagCurrentClock;
        public System.Windows.Forms.DateTimePicker dtpDiagCurrentDate;
        private System.Windows.Forms.Timer tmrDiagKlok;
        private System.Windows.Forms.Label lblTitel;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires only the four button Click handlers; the combo box and timer
        /// handlers are attached later in MakeForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grbClockAfwijking = new System.Windows.Forms.GroupBox();
            this.lblClockCor = new System.Windows.Forms.Label();
            this.lblClockPlus = new System.Windows.Forms.Label();
            this.lblClockMin = new System.Windows.Forms.Label();
            this.btnWriteClockCor = new System.Windows.Forms.Button();
            this.btnReadClockCor = new System.Windows.Forms.Button();
            this.cmbClockMin = new System.Windows.Forms.ComboBox();
            this.cmbClockPlus = new System.Windows.Forms.ComboBox();
            this.grbClock = new System.Windows.Forms.GroupBox();
            this.btnDiagReadClock = new System.Windows.Forms.Button();
            this.lblDiagMaxTime = new System.Windows.Forms.Label();
            this.btnDiagWriteClock = new System.Windows.Forms.Button();
            this.dtpDiagMaxDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDiagMaxClock = new System.Windows.Forms.DateTimePicker();
            this.lblDiagCurrentTime = new System.Windows.Forms.Label();
            this.dtpDiagCurrentClock = new System.Windows.Forms.DateTimePicker();
            this.dtpDiagCurrentDate = new System.Windows.Forms.DateTimePicker();
            this.tmrDiagKlok = new System.Windows.Forms.Timer(this.components);
            this.lblTitel = new System.Windows.Forms.Label();
            this.grbClockAfwijking.SuspendLayout();
            this.grbClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbClockAfwijking
            // 
            this.grbClockAfwijking.Controls.Add(this.lblClockCor);
            this.grbClockAfwijking.Controls.Add(this.lblClockPlus);
            this.grbClockAfwijking.Controls.Add(this.lblClockMin);
            this.grbClockAfwijking.Controls.Add(this.btnWriteClockCor);
            this.grbClockAfwijking.Controls.Add(this.btnReadClockCor);
            this.grbClockAfwijking.Controls.Add(this.cmbClockMin);
            this.grbClockAfwijking.Controls.Add(this.cmbClockPlus);
            this.grbClockAfwijking.ForeColor = System.Drawing.Color.White;
            this.grbClockAfwijking.Location = new System.Drawing.Point(34, 248);
            this.grbClockAfwijking.Name = "grbClockAfwijking";
            this.grbClockAfwijking.Size = new System.Drawing.Size(612, 226);
            this.grbClockAfwijking.TabIndex = 13;
            this.grbClockAfwijking.TabStop = false;
            this.grbClockAfwijking.Text = "Klok correctie:";
            // 
            // lblClockCor
            // 
            this.lblClockCor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(173)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
            this.lblClockCor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblClockCor.ForeColor = System.Drawing.Color.Black;
            this.lblClockCor.Location = new System.Drawing.Point(106, 30);
            this.lblClockCor.Name = "lblClockCor";
            this.lblClockCor.Size = new System.Drawing.Size(368, 44);
            this.lblClockCor.TabIndex = 14;
            this.lblClockCor.Text = "Indien de klok zou afwijken kan een klok correctie ingelast worden.\r\nDeze correctie zal dan gebeuren elke zondag om 1h30 's nachts.";
            this.lblClockCor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClockPlus
            // 
            this.lblClockPlus.AutoSize = true;
            this.lblClockPlus.Enabled = false;
            this.lblClockPlus.Location = new System.Drawing.Point(312, 136);
            this.lblClockPlus.Name = "lblClockPlus";
            this.lblClockPlus.Size = new System.Drawing.Size(65, 13);
            this.lblClockPlus.TabIndex = 13;
            this.lblClockPlus.Text = "sec. bijtellen";
            // 
            // lblClockMin
            // 
            this.lblClockMin.AutoSize = true;
            this.lblClockMin.Enabled = false;
            this.lblClockMin.Location = new System.Drawing.Point(312, 109);
            this.lblClockMin.Name = "lblClockMin";
            this.lblClockMin.Size = new System.Drawing.Size(75, 13);
            this.lblClockMin.TabIndex = 12;
            this.lblClockMin.Text = "sec. aftrekken";
            // 
            // btnWriteClockCor
            // 
            this.btnWriteClockCor.Enabled = false;
            this.btnWriteClockCor.ForeColor = System.Drawing.Color.Black;
            this.btnWriteClockCor.Location = new System.Drawing.Point(309, 175);
            this.btnWriteClockCor.Name = "btnWriteClockCor";
            this.btnWriteClockCor.Size = new System.Drawing.Size(131, 23);
            this.btnWriteClockCor.TabIndex = 11;
            this.btnWriteClockCor.Text = "Versturen correctie";
            this.btnWriteClockCor.UseVisualStyleBackColor = true;
            this.btnWriteClockCor.Click += new System.EventHandler(this.btnWriteClockCor_Click);
            // 
            // btnReadClockCor
            // 
            this.btnReadClockCor.ForeColor = System.Drawing.Color.Black;
            this.btnReadClockCor.Location = new System.Drawing.Point(161, 175);
            this.btnReadClockCor.Name = "btnReadClockCor";
            this.btnReadClockCor.Size = new System.Drawing.Size(131, 23);
            this.btnReadClockCor.TabIndex = 10;
            this.btnReadClockCor.Text = "Inlezen correctie";
            this.btnReadClockCor.UseVisualStyleBackColor = true;
            this.btnReadClockCor.Click += new System.EventHandler(this.btnReadClockCor_Click);
            // 
            // cmbClockMin
            // 
            this.cmbClockMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClockMin.Enabled = false;
            this.cmbClockMin.ForeColor = System.Drawing.Color.Black;
            this.cmbClockMin.FormattingEnabled = true;
            this.cmbClockMin.Location = new System.Drawing.Point(230, 101);
            this.cmbClockMin.Name = "cmbClockMin";
            this.cmbClockMin.Size = new System.Drawing.Size(76, 21);
            this.cmbClockMin.TabIndex = 8;
            // 
            // cmbClockPlus
            // 
            this.cmbClockPlus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClockPlus.Enabled = false;
            this.cmbClockPlus.ForeColor = System.Drawing.Color.Black;
            this.cmbClockPlus.FormattingEnabled = true;
            this.cmbClockPlus.Location = new System.Drawing.Point(230, 128);
            this.cmbClockPlus.Name = "cmbClockPlus";
            this.cmbClockPlus.Size = new System.Drawing.Size(76, 21);
            this.cmbClockPlus.TabIndex = 9;
            // 
            // grbClock
            // 
            this.grbClock.Controls.Add(this.btnDiagReadClock);
            this.grbClock.Controls.Add(this.lblDiagMaxTime);
            this.grbClock.Controls.Add(this.btnDiagWriteClock);
            this.grbClock.Controls.Add(this.dtpDiagMaxDate);
            this.grbClock.Controls.Add(this.dtpDiagMaxClock);
            this.grbClock.Controls.Add(this.lblDiagCurrentTime);
            this.grbClock.Controls.Add(this.dtpDiagCurrentClock);
            this.grbClock.Controls.Add(this.dtpDiagCurrentDate);
            this.grbClock.ForeColor = System.Drawing.Color.White;
            this.grbClock.Location = new System.Drawing.Point(34, 42);
            this.grbClock.Name = "grbClock";
            this.grbClock.Size = new System.Drawing.Size(612, 192);
            this.grbClock.TabIndex = 12;
            this.grbClock.TabStop = false;
            this.grbClock.Text = "Tijd en Datum instelling:";
            // 
            // btnDiagReadClock
            // 
            this.btnDiagReadClock.ForeColor = System.Drawing.Color.Black;
            this.btnDiagReadClock.Location = new System.Drawing.Point(374, 131);
            this.btnDiagReadClock.Name = "btnDiagReadClock";
            this.btnDiagReadClock.Size = new System.Drawing.Size(129, 23);
            this.btnDiagReadClock.TabIndex = 5;
            this.btnDiagReadClock.Text = "Read Max clock";
            this.btnDiagReadClock.UseVisualStyleBackColor = true;
            this.btnDiagReadClock.Click += new System.EventHandler(this.btnDiagReadClock_Click);
            // 
            // lblDiagMaxTime
            // 
            this.lblDiagMaxTime.AutoSize = true;
            this.lblDiagMaxTime.ForeColor = System.Drawing.Color.White;
            this.lblDiagMaxTime.Location = new System.Drawing.Point(348, 46);
            this.lblDiagMaxTime.Name = "lblDiagMaxTime";
            this.lblDiagMaxTime.Size = new System.Drawing.Size(122, 13);
            this.lblDiagMaxTime.TabIndex = 3;
            this.lblDiagMaxTime.Text = "Max200 : Time and date";
            // 
            // btnDiagWriteClock
            // 
            this.btnDiagWriteClock.ForeColor = System.Drawing.Color.Black;
            this.btnDiagWriteClock.Location = new System.Drawing.Point(131, 131);
            this.btnDiagWriteClock.Name = "btnDiagWriteClock";
            this.btnDiagWriteClock.Size = new System.Drawing.Size(134, 23);
            this.btnDiagWriteClock.TabIndex = 4;
            this.btnDiagWriteClock.Text = "Write clock to Max";
            this.btnDiagWriteClock.UseVisualStyleBackColor = true;
            this.btnDiagWriteClock.Click += new System.EventHandler(this.btnDiagWriteClock_Click);
            // 
            // dtpDiagMaxDate
            // 
            this.dtpDiagMaxDate.Enabled = false;
            this.dtpDiagMaxDate.Location = new System.Drawing.Point(345, 99);
            this.dtpDiagMaxDate.Name = "dtpDiagMaxDate";
            this.dtpDiagMaxDate.Size = new System.Drawing.Size(186, 20);
            this.dtpDiagMaxDate.TabIndex = 7;
            // 
            // dtpDiagMaxClock
            // 
            this.dtpDiagMaxClock.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDiagMaxClock.Enabled = false;
            this.dtpDiagMaxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpDiagMaxClock.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpDiagMaxClock.Location = new System.Drawing.Point(345, 71);
            this.dtpDiagMaxClock.Name = "dtpDiagMaxClock";
            this.dtpDiagMaxClock.Size = new System.Drawing.Size(186, 20);
            this.dtpDiagMaxClock.TabIndex = 1;
            // 
            // lblDiagCurrentTime
            // 
            this.lblDiagCurrentTime.AutoSize = true;
            this.lblDiagCurrentTime.ForeColor = System.Drawing.Color.White;
            this.lblDiagCurrentTime.Location = new System.Drawing.Point(108, 46);
            this.lblDiagCurrentTime.Name = "lblDiagCurrentTime";
            this.lblDiagCurrentTime.Size = new System.Drawing.Size(108, 13);
            this.lblDiagCurrentTime.TabIndex = 2;
            this.lblDiagCurrentTime.Text = "Current time and date";
            // 
            // dtpDiagCurrentClock
            // 
            this.dtpDiagCurrentClock.CustomFormat = "HH:mm";
            this.dtpDiagCurrentClock.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpDiagCurrentClock.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dtpDiagCurrentClock.Location = new System.Drawing.Point(106, 71);
            this.dtpDiagCurrentClock.Name = "dtpDiagCurrentClock";
            this.dtpDiagCurrentClock.Size = new System.Drawing.Size(186, 20);
            this.dtpDiagCurrentClock.TabIndex = 0;
            // 
            // dtpDiagCurrentDate
            // 
            this.dtpDiagCurrentDate.Location = new System.Drawing.Point(106, 99);
            this.dtpDiagCurrentDate.Name = "dtpDiagCurrentDate";
            this.dtpDiagCurrentDate.Size = new System.Drawing.Size(186, 20);
            this.dtpDiagCurrentDate.TabIndex = 6;
            // 
            // tmrDiagKlok
            // 
            this.tmrDiagKlok.Interval = 1000;
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.DarkGray;
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitel.Location = new System.Drawing.Point(0, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Padding = new System.Windows.Forms.Padding(5);
            this.lblTitel.Size = new System.Drawing.Size(680, 35);
            this.lblTitel.TabIndex = 69;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCDiagClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.grbClockAfwijking);
            this.Controls.Add(this.grbClock);
            this.Name = "UCDiagClock";
            this.Size = new System.Drawing.Size(680, 516);
            this.grbClockAfwijking.ResumeLayout(false);
            this.grbClockAfwijking.PerformLayout();
            this.grbClock.ResumeLayout(false);
            this.grbClock.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region its

        #region globale vars
        /// <summary>
        /// 255 marks a correction value not yet chosen; btnReadClockCor_Click treats 255 from the
        /// device the same way and shows it as 0.
        /// </summary>
        private byte ClockMin = 255;
        private byte ClockPlus = 255;
        /// <summary>
        /// Created fresh inside each click handler that talks to the device and set back to null
        /// after its call.
        /// </summary>
        private Com.ComDiagnose comDiagnose;
        #endregion

        #region constructor
        public UCDiagClock()
        {
            InitializeComponent();
            MakeForm();
        }
        #endregion

        #endregion

        /// <summary>
        /// Handlers are attached before the lists are filled; adding items to a box with no
        /// selection leaves SelectedIndex unchanged, so they do not fire here.
        /// </summary>
        private void MakeForm()
        {
            SetTaal();

            cmbClockMin.SelectedIndexChanged += new EventHandler(cmbClockMin_SelectedIndexChanged);
            cmbClockPlus.SelectedIndexChanged += new EventHandler(cmbClockPlus_SelectedIndexChanged);
            tmrDiagKlok.Tick += new EventHandler(tmrDiagKlok_Tick);
            dtpDiagCurrentClock.Value = DateTime.Now;
            dtpDiagCurrentDate.Value = DateTime.Now;
            // Strikeout marks the device pickers as not yet filled by a read or write; both clock
            // click handlers switch them back to Regular.
            dtpDiagMaxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Strikeout);
            dtpDiagMaxDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Strikeout);
            tmrDiagKlok.Enabled = true;

            // Fills both lists with 0 to 90, so each item's index equals its value and a
            // correction is at most 90 seconds either way.
            for (int i = 0; i < 91; i++)
            {
                cmbClockMin.Items.Add(i);
                cmbClockPlus.Items.Add(i);
            }
        }

        /// <summary>
        /// Overwrites the designer text of all twelve captioned controls with Translator results
        /// for fixed keys.
        /// </summary>
        private void SetTaal()
        {
            lblTitel.Text = Classes.Translator.Translate("txtClock");
            grbClock.Text = Classes.Translator.Translate("txtTimeDateSetting");
            grbClockAfwijking.Text = Classes.Translator.Translate("txtClockCorrection");
            lblDiagCurrentTime.Text = Classes.Translator.Translate("txtCurrentTimeDate");
            lblDiagMaxTime.Text = Classes.Translator.Translate("txtMasterTimeDate");
            btnDiagWriteClock.Text = Classes.Translator.Translate("txtExport");
            btnDiagReadClock.Text = Classes.Translator.Translate("txtImport");
            lblClockCor.Text = Classes.Translator.Translate("txtClockCorrectionHelp");
            lblClockMin.Text = Classes.Translator.Translate("txtClockDecreaseSec");
            lblClockPlus.Text = Classes.Translator.Translate("txtClockIncreaseSec");
            btnReadClockCor.Text = Classes.Translator.Translate("txtImportCorrection");
            btnWriteClockCor.Text = Classes.Translator.Translate("txtExportCorrection");
        }

        #region events

        private void cmbClockMin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // er mag maar 1 waarde ingegeven worden bij korrigeren;
            // vandaar het onderstaande
            ClockMin = System.Convert.ToByte(cmbClockMin.Text);
            // Worked case: picking 5 sets ClockMin to 5 and forces the other box and ClockPlus to
            // 0, while picking 0 leaves the other side as it was.
            if (ClockMin != 0)
            {
                // Setting Text selects the matching item and runs
                // cmbClockPlus_SelectedIndexChanged, which sees 0 and changes nothing further.
                cmbClockPlus.Text = "0";
                ClockPlus = 0;
            }
        }

        private void cmbClockPlus_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClockPlus = System.Convert.ToByte(cmbClockPlus.Text);
            if (ClockPlus != 0)
            {
                cmbClockMin.Text = "0";
                ClockMin = 0;
            }
        }
        private void tmrDiagKlok_Tick(object sender, System.EventArgs e)
        {
            // klok op scherm doen tellen
            dtpDiagCurrentClock.Value = System.DateTime.Now;
            // Any edit in either current picker is replaced within a second, so a write normally
            // sends PC time as of the last tick.
            dtpDiagCurrentDate.Value = System.DateTime.Now;
        }

        private void btnDiagWriteClock_Click(object sender, System.EventArgs e)
        {
            // Order sent is seconds, minutes, hours, weekday, day, month, year; for example
            // 14:05:09 fills the first three slots with 9, 5 and 14.
            int[] klokset = new int[7];

            // huidige pc klok instellen op max200
            klokset[0] = dtpDiagCurrentClock.Value.Second;
            klokset[1] = dtpDiagCurrentClock.Value.Minute;
            klokset[2] = dtpDiagCurrentClock.Value.Hour;
            // DayOfWeek counts Sunday as 0, so the +1 sends Sunday as 1 and Saturday as 7.
            klokset[3] = System.Convert.ToInt16(dtpDiagCurrentDate.Value.DayOfWeek)+1;
            klokset[4] = dtpDiagCurrentDate.Value.Day;
            klokset[5] = dtpDiagCurrentDate.Value.Month;
            // Keeps the last two digits of the year text, so 2024 becomes "24" and then 24.
            klokset[6] = System.Convert.ToInt16(System.Convert.ToString(dtpDiagCurrentDate.Value.Year).Substring(2, 2));

            dtpDiagMaxClock.Value = dtpDiagCurrentClock.Value;
            dtpDiagMaxDate.Value = dtpDiagCurrentDate.Value;

            dtpDiagMaxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);
            dtpDiagMaxDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);
            comDiagnose = new Com.ComDiagnose();
            comDiagnose.LanSendKlok(klokset);
            comDiagnose = null;
        }

        private void btnDiagReadClock_Click(object sender, System.EventArgs e)
        {
            // afgelezen klok in maxtool weergeven
            dtpDiagMaxClock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);
            dtpDiagMaxDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular);

            byte[] klokread = new byte[7];

            comDiagnose = new Com.ComDiagnose();
            // The device pickers change only when LanReadKlok returns true; the font switch above
            // happens either way.
            if (comDiagnose.LanReadKlok(out klokread))
            {
                byte iSeconde = Globals.glForm1.Converteer(klokread[0]);
                byte iMinuut = Globals.glForm1.Converteer(klokread[1]);
                byte iUur = Globals.glForm1.Converteer(klokread[2]);
                // Adding 100 and taking two characters zero-pads each part, so 7 becomes 107 and
                // then "07"; Convert.ToDateTime puts the time on today's date and throws for an
                // hour above 23 or a minute or second above 59.
                dtpDiagMaxClock.Value = System.Convert.ToDateTime(
                                System.Convert.ToString(iUur + 100).Substring(1, 2) + ":" +
                                System.Convert.ToString(iMinuut + 100).Substring(1, 2) + ":" +
                                System.Convert.ToString(iSeconde + 100).Substring(1, 2));
                byte iDag = Globals.glForm1.Converteer(klokread[3]);
                byte iDatum = Globals.glForm1.Converteer(klokread[4]);
                byte iMaand = Globals.glForm1.Converteer(klokread[5]);
                byte iJaar = Globals.glForm1.Converteer(klokread[6]);
                // The year is read as 20xx, so 24 gives "2024"; a value of 100 or more keeps only
                // its last two digits, as 123 gives 223 and then "23".
                int iJrID = System.Convert.ToInt32("20" + System.Convert.ToString(iJaar + 100).Substring(1, 2));
                int iMotID = System.Convert.ToInt32(System.Convert.ToString(iMaand + 100).Substring(1, 2));
                int iDgID = System.Convert.ToInt32(System.Convert.ToString(iDatum + 100).Substring(1, 2));
                // Throws ArgumentOutOfRangeException if the month is not 1 to 12 or the day does
                // not exist in that month.
                dtpDiagMaxDate.Value = new DateTime(iJrID, iMotID, iDgID);
            }
            comDiagnose = null;
        }

        private void btnWriteClockCor_Click(object sender, System.EventArgs e)
        {
            // klokcorrectie doorgeven
            byte[] bDsp = new byte[2];
            // Decrease goes first and increase second, the same order btnReadClockCor_Click reads
            // them back.
            bDsp[0] = ClockMin;
            bDsp[1] = ClockPlus;

            comDiagnose = new Com.ComDiagnose();
            comDiagnose.LanSendKlokCorrectie(bDsp);
            comDiagnose = null;
        }

        private void btnReadClockCor_Click(object sender, System.EventArgs e)
        {
            // klokcorresctie inlezen
            byte[] bDsp = new byte[2];
            comDiagnose = new Com.ComDiagnose();
            if (comDiagnose.LanReadKlokCorrectie(out bDsp))
            {
                // Setting Text selects the matching list item and runs the SelectedIndexChanged
                // handlers, so a nonzero decrease resets the increase box, which the next
                // statement then sets from bDsp[1].
                if (bDsp[0] != 255) cmbClockMin.Text = System.Convert.ToString(bDsp[0]); else cmbClockMin.Text = "0";
                if (bDsp[1] != 255) cmbClockPlus.Text = System.Convert.ToString(bDsp[1]); else cmbClockPlus.Text = "0";
            }
            comDiagnose = null;

            // These controls are enabled after the read attempt whether or not LanReadKlok
            // returned true.
            cmbClockMin.Enabled = true;
            lblClockMin.Enabled = true;
            cmbClockPlus.Enabled = true;
            lblClockPlus.Enabled = true;
            btnWriteClockCor.Enabled = true;
        }
        #endregion
    }
}
