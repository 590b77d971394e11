namespace MaxTool.Conditions
{
    partial class UCCondition
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabCondition = new System.Windows.Forms.TabControl();
            this.tabLightTime = new System.Windows.Forms.TabPage();
            this.flpnlDate = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDate = new System.Windows.Forms.Label();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.pnlDate = new System.Windows.Forms.Panel();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.comboDay = new System.Windows.Forms.ComboBox();
            this.flpnlTime = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTime = new System.Windows.Forms.Label();
            this.chkTime = new System.Windows.Forms.CheckBox();
            this.pnlTime = new System.Windows.Forms.Panel();
            this.timeEnd = new System.Windows.Forms.DateTimePicker();
            this.timeStart = new System.Windows.Forms.DateTimePicker();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.flpnlLight = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLight = new System.Windows.Forms.Label();
            this.chkLight = new System.Windows.Forms.CheckBox();
            this.pnlLight = new System.Windows.Forms.Panel();
            this.lblLightValue = new System.Windows.Forms.Label();
            this.comboLightOp = new System.Windows.Forms.ComboBox();
            this.trackLight = new System.Windows.Forms.TrackBar();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.pnlStatus3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStatus3 = new System.Windows.Forms.Label();
            this.comboGroup3 = new System.Windows.Forms.ComboBox();
            this.comboOutput3 = new System.Windows.Forms.ComboBox();
            this.comboOp3 = new System.Windows.Forms.ComboBox();
            this.comboValue3 = new System.Windows.Forms.ComboBox();
            this.pnlStatus2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.comboGroup2 = new System.Windows.Forms.ComboBox();
            this.comboOutput2 = new System.Windows.Forms.ComboBox();
            this.comboOp2 = new System.Windows.Forms.ComboBox();
            this.comboValue2 = new System.Windows.Forms.ComboBox();
            this.pnlStatus1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.comboGroup1 = new System.Windows.Forms.ComboBox();
            this.comboOutput1 = new System.Windows.Forms.ComboBox();
            this.comboOp1 = new System.Windows.Forms.ComboBox();
            this.comboValue1 = new System.Windows.Forms.ComboBox();
            this.tabConditions = new System.Windows.Forms.TabPage();
            this.pnlCond3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCond3 = new System.Windows.Forms.Label();
            this.comboCond3 = new System.Windows.Forms.ComboBox();
            this.lblCond3Op = new System.Windows.Forms.Label();
            this.comboCond3Op = new System.Windows.Forms.ComboBox();
            this.pnlCond2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCond2 = new System.Windows.Forms.Label();
            this.comboCond2 = new System.Windows.Forms.ComboBox();
            this.lblCond2Op = new System.Windows.Forms.Label();
            this.comboCond2Op = new System.Windows.Forms.ComboBox();
            this.pnlCond1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCond1 = new System.Windows.Forms.Label();
            this.comboCond1 = new System.Windows.Forms.ComboBox();
            this.lblCond1Op = new System.Windows.Forms.Label();
            this.comboCond1Op = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.comboOperator = new System.Windows.Forms.ComboBox();
            this.pnlOperator = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.tabCondition.SuspendLayout();
            this.tabLightTime.SuspendLayout();
            this.flpnlDate.SuspendLayout();
            this.pnlDate.SuspendLayout();
            this.flpnlTime.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.flpnlLight.SuspendLayout();
            this.pnlLight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackLight)).BeginInit();
            this.tabStatus.SuspendLayout();
            this.pnlStatus3.SuspendLayout();
            this.pnlStatus2.SuspendLayout();
            this.pnlStatus1.SuspendLayout();
            this.tabConditions.SuspendLayout();
            this.pnlCond3.SuspendLayout();
            this.pnlCond2.SuspendLayout();
            this.pnlCond1.SuspendLayout();
            this.pnlOperator.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCondition
            // 
            this.tabCondition.Controls.Add(this.tabLightTime);
            this.tabCondition.Controls.Add(this.tabStatus);
            this.tabCondition.Controls.Add(this.tabConditions);
            this.tabCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCondition.Location = new System.Drawing.Point(0, 45);
            this.tabCondition.Name = "tabCondition";
            this.tabCondition.SelectedIndex = 0;
            this.tabCondition.Size = new System.Drawing.Size(641, 307);
            this.tabCondition.TabIndex = 0;
            this.tabCondition.Visible = false;
            // 
            // tabLightTime
            // 
            this.tabLightTime.BackColor = System.Drawing.Color.Transparent;
            this.tabLightTime.Controls.Add(this.flpnlDate);
            this.tabLightTime.Controls.Add(this.flpnlTime);
            this.tabLightTime.Controls.Add(this.flpnlLight);
            this.tabLightTime.Location = new System.Drawing.Point(4, 22);
            this.tabLightTime.Name = "tabLightTime";
            this.tabLightTime.Size = new System.Drawing.Size(633, 281);
            this.tabLightTime.TabIndex = 0;
            this.tabLightTime.Text = "Light & Time";
            this.tabLightTime.UseVisualStyleBackColor = true;
            // 
            // flpnlDate
            // 
            this.flpnlDate.AutoSize = true;
            this.flpnlDate.Controls.Add(this.lblDate);
            this.flpnlDate.Controls.Add(this.chkDate);
            this.flpnlDate.Controls.Add(this.pnlDate);
            this.flpnlDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpnlDate.Location = new System.Drawing.Point(0, 124);
            this.flpnlDate.Name = "flpnlDate";
            this.flpnlDate.Padding = new System.Windows.Forms.Padding(10);
            this.flpnlDate.Size = new System.Drawing.Size(633, 50);
            this.flpnlDate.TabIndex = 17;
            // 
            // lblDate
            // 
            this.lblDate.Location = new System.Drawing.Point(13, 16);
            this.lblDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(100, 13);
            this.lblDate.TabIndex = 12;
            this.lblDate.Text = "Date";
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(119, 16);
            this.chkDate.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(15, 14);
            this.chkDate.TabIndex = 13;
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // pnlDate
            // 
            this.pnlDate.AutoSize = true;
            this.pnlDate.Controls.Add(this.datePicker);
            this.pnlDate.Controls.Add(this.comboDay);
            this.pnlDate.Location = new System.Drawing.Point(140, 13);
            this.pnlDate.Name = "pnlDate";
            this.pnlDate.Size = new System.Drawing.Size(258, 24);
            this.pnlDate.TabIndex = 14;
            this.pnlDate.Visible = false;
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(150, 0);
            this.datePicker.MaxDate = new System.DateTime(2255, 12, 31, 0, 0, 0, 0);
            this.datePicker.MinDate = new System.DateTime(2014, 1, 1, 0, 0, 0, 0);
            this.datePicker.Name = "datePicker";
            this.datePicker.Size = new System.Drawing.Size(105, 20);
            this.datePicker.TabIndex = 11;
            this.datePicker.Visible = false;
            // 
            // comboDay
            // 
            this.comboDay.FormattingEnabled = true;
            this.comboDay.Location = new System.Drawing.Point(0, 0);
            this.comboDay.Name = "comboDay";
            this.comboDay.Size = new System.Drawing.Size(144, 21);
            this.comboDay.TabIndex = 10;
            this.comboDay.SelectedIndexChanged += new System.EventHandler(this.comboDay_SelectedIndexChanged);
            // 
            // flpnlTime
            // 
            this.flpnlTime.Controls.Add(this.lblTime);
            this.flpnlTime.Controls.Add(this.chkTime);
            this.flpnlTime.Controls.Add(this.pnlTime);
            this.flpnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpnlTime.Location = new System.Drawing.Point(0, 75);
            this.flpnlTime.Name = "flpnlTime";
            this.flpnlTime.Padding = new System.Windows.Forms.Padding(10);
            this.flpnlTime.Size = new System.Drawing.Size(633, 49);
            this.flpnlTime.TabIndex = 16;
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(13, 16);
            this.lblTime.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(100, 13);
            this.lblTime.TabIndex = 2;
            this.lblTime.Text = "Time";
            // 
            // chkTime
            // 
            this.chkTime.AutoSize = true;
            this.chkTime.Location = new System.Drawing.Point(119, 16);
            this.chkTime.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.chkTime.Name = "chkTime";
            this.chkTime.Size = new System.Drawing.Size(15, 14);
            this.chkTime.TabIndex = 9;
            this.chkTime.UseVisualStyleBackColor = true;
            this.chkTime.CheckedChanged += new System.EventHandler(this.chkTime_CheckedChanged);
            // 
            // pnlTime
            // 
            this.pnlTime.AutoSize = true;
            this.pnlTime.Controls.Add(this.timeEnd);
            this.pnlTime.Controls.Add(this.timeStart);
            this.pnlTime.Controls.Add(this.lblSeparator);
            this.pnlTime.Location = new System.Drawing.Point(140, 13);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(147, 23);
            this.pnlTime.TabIndex = 10;
            this.pnlTime.Visible = false;
            // 
            // timeEnd
            // 
            this.timeEnd.CustomFormat = "HH:mm";
            this.timeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeEnd.Location = new System.Drawing.Point(84, 0);
            this.timeEnd.Name = "timeEnd";
            this.timeEnd.ShowUpDown = true;
            this.timeEnd.Size = new System.Drawing.Size(60, 20);
            this.timeEnd.TabIndex = 9;
            this.timeEnd.ValueChanged += new System.EventHandler(this.timeEnd_ValueChanged);
            // 
            // timeStart
            // 
            this.timeStart.CustomFormat = "HH:mm";
            this.timeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeStart.Location = new System.Drawing.Point(0, 0);
            this.timeStart.Name = "timeStart";
            this.timeStart.ShowUpDown = true;
            this.timeStart.Size = new System.Drawing.Size(60, 20);
            this.timeStart.TabIndex = 8;
            this.timeStart.ValueChanged += new System.EventHandler(this.timeStart_ValueChanged);
            // 
            // lblSeparator
            // 
            this.lblSeparator.AutoSize = true;
            this.lblSeparator.Location = new System.Drawing.Point(68, 0);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(10, 13);
            this.lblSeparator.TabIndex = 5;
            this.lblSeparator.Text = "-";
            // 
            // flpnlLight
            // 
            this.flpnlLight.Controls.Add(this.lblLight);
            this.flpnlLight.Controls.Add(this.chkLight);
            this.flpnlLight.Controls.Add(this.pnlLight);
            this.flpnlLight.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpnlLight.Location = new System.Drawing.Point(0, 0);
            this.flpnlLight.Name = "flpnlLight";
            this.flpnlLight.Padding = new System.Windows.Forms.Padding(10);
            this.flpnlLight.Size = new System.Drawing.Size(633, 75);
            this.flpnlLight.TabIndex = 15;
            // 
            // lblLight
            // 
            this.lblLight.Location = new System.Drawing.Point(13, 16);
            this.lblLight.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblLight.Name = "lblLight";
            this.lblLight.Size = new System.Drawing.Size(100, 45);
            this.lblLight.TabIndex = 0;
            this.lblLight.Text = "Light";
            // 
            // chkLight
            // 
            this.chkLight.AutoSize = true;
            this.chkLight.Location = new System.Drawing.Point(119, 16);
            this.chkLight.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.chkLight.Name = "chkLight";
            this.chkLight.Size = new System.Drawing.Size(15, 14);
            this.chkLight.TabIndex = 12;
            this.chkLight.UseVisualStyleBackColor = true;
            this.chkLight.CheckedChanged += new System.EventHandler(this.chkLight_CheckedChanged);
            // 
            // pnlLight
            // 
            this.pnlLight.AutoSize = true;
            this.pnlLight.Controls.Add(this.lblLightValue);
            this.pnlLight.Controls.Add(this.comboLightOp);
            this.pnlLight.Controls.Add(this.trackLight);
            this.pnlLight.Location = new System.Drawing.Point(140, 13);
            this.pnlLight.Name = "pnlLight";
            this.pnlLight.Size = new System.Drawing.Size(258, 48);
            this.pnlLight.TabIndex = 11;
            this.pnlLight.Visible = false;
            // 
            // lblLightValue
            // 
            this.lblLightValue.AutoSize = true;
            this.lblLightValue.Location = new System.Drawing.Point(240, 3);
            this.lblLightValue.Name = "lblLightValue";
            this.lblLightValue.Size = new System.Drawing.Size(15, 13);
            this.lblLightValue.TabIndex = 9;
            this.lblLightValue.Text = "%";
            // 
            // comboLightOp
            // 
            this.comboLightOp.FormattingEnabled = true;
            this.comboLightOp.Location = new System.Drawing.Point(0, 0);
            this.comboLightOp.Name = "comboLightOp";
            this.comboLightOp.Size = new System.Drawing.Size(50, 21);
            this.comboLightOp.TabIndex = 8;
            // 
            // trackLight
            // 
            this.trackLight.Location = new System.Drawing.Point(56, 0);
            this.trackLight.Maximum = 100;
            this.trackLight.Name = "trackLight";
            this.trackLight.Size = new System.Drawing.Size(178, 45);
            this.trackLight.TabIndex = 1;
            this.trackLight.ValueChanged += new System.EventHandler(this.trackLight_ValueChanged);
            // 
            // tabStatus
            // 
            this.tabStatus.BackColor = System.Drawing.Color.Transparent;
            this.tabStatus.Controls.Add(this.pnlStatus3);
            this.tabStatus.Controls.Add(this.pnlStatus2);
            this.tabStatus.Controls.Add(this.pnlStatus1);
            this.tabStatus.Location = new System.Drawing.Point(4, 22);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Size = new System.Drawing.Size(633, 281);
            this.tabStatus.TabIndex = 1;
            this.tabStatus.Text = "Status";
            this.tabStatus.UseVisualStyleBackColor = true;
            // 
            // pnlStatus3
            // 
            this.pnlStatus3.AutoSize = true;
            this.pnlStatus3.Controls.Add(this.lblStatus3);
            this.pnlStatus3.Controls.Add(this.comboGroup3);
            this.pnlStatus3.Controls.Add(this.comboOutput3);
            this.pnlStatus3.Controls.Add(this.comboOp3);
            this.pnlStatus3.Controls.Add(this.comboValue3);
            this.pnlStatus3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStatus3.Location = new System.Drawing.Point(0, 96);
            this.pnlStatus3.Name = "pnlStatus3";
            this.pnlStatus3.Padding = new System.Windows.Forms.Padding(10);
            this.pnlStatus3.Size = new System.Drawing.Size(633, 47);
            this.pnlStatus3.TabIndex = 2;
            // 
            // lblStatus3
            // 
            this.lblStatus3.Location = new System.Drawing.Point(13, 16);
            this.lblStatus3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblStatus3.Name = "lblStatus3";
            this.lblStatus3.Size = new System.Drawing.Size(100, 13);
            this.lblStatus3.TabIndex = 0;
            this.lblStatus3.Text = "Status 3";
            // 
            // comboGroup3
            // 
            this.comboGroup3.FormattingEnabled = true;
            this.comboGroup3.Location = new System.Drawing.Point(119, 13);
            this.comboGroup3.Name = "comboGroup3";
            this.comboGroup3.Size = new System.Drawing.Size(150, 21);
            this.comboGroup3.TabIndex = 1;
            this.comboGroup3.SelectedIndexChanged += new System.EventHandler(this.comboGroup3_SelectedIndexChanged);
            // 
            // comboOutput3
            // 
            this.comboOutput3.Enabled = false;
            this.comboOutput3.FormattingEnabled = true;
            this.comboOutput3.Location = new System.Drawing.Point(275, 13);
            this.comboOutput3.Name = "comboOutput3";
            this.comboOutput3.Size = new System.Drawing.Size(150, 21);
            this.comboOutput3.TabIndex = 2;
            this.comboOutput3.SelectedIndexChanged += new System.EventHandler(this.comboOutput3_SelectedIndexChanged);
            // 
            // comboOp3
            // 
            this.comboOp3.Enabled = false;
            this.comboOp3.FormattingEnabled = true;
            this.comboOp3.Location = new System.Drawing.Point(431, 13);
            this.comboOp3.Name = "comboOp3";
            this.comboOp3.Size = new System.Drawing.Size(40, 21);
            this.comboOp3.TabIndex = 4;
            // 
            // comboValue3
            // 
            this.comboValue3.Enabled = false;
            this.comboValue3.FormattingEnabled = true;
            this.comboValue3.Location = new System.Drawing.Point(477, 13);
            this.comboValue3.Name = "comboValue3";
            this.comboValue3.Size = new System.Drawing.Size(80, 21);
            this.comboValue3.TabIndex = 3;
            // 
            // pnlStatus2
            // 
            this.pnlStatus2.AutoSize = true;
            this.pnlStatus2.Controls.Add(this.lblStatus2);
            this.pnlStatus2.Controls.Add(this.comboGroup2);
            this.pnlStatus2.Controls.Add(this.comboOutput2);
            this.pnlStatus2.Controls.Add(this.comboOp2);
            this.pnlStatus2.Controls.Add(this.comboValue2);
            this.pnlStatus2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStatus2.Location = new System.Drawing.Point(0, 49);
            this.pnlStatus2.Name = "pnlStatus2";
            this.pnlStatus2.Padding = new System.Windows.Forms.Padding(10);
            this.pnlStatus2.Size = new System.Drawing.Size(633, 47);
            this.pnlStatus2.TabIndex = 1;
            // 
            // lblStatus2
            // 
            this.lblStatus2.Location = new System.Drawing.Point(13, 16);
            this.lblStatus2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(100, 13);
            this.lblStatus2.TabIndex = 0;
            this.lblStatus2.Text = "Status 2";
            // 
            // comboGroup2
            // 
            this.comboGroup2.FormattingEnabled = true;
            this.comboGroup2.Location = new System.Drawing.Point(119, 13);
            this.comboGroup2.Name = "comboGroup2";
            this.comboGroup2.Size = new System.Drawing.Size(150, 21);
            this.comboGroup2.TabIndex = 1;
            this.comboGroup2.SelectedIndexChanged += new System.EventHandler(this.comboGroup2_SelectedIndexChanged);
            // 
            // comboOutput2
            // 
            this.comboOutput2.Enabled = false;
            this.comboOutput2.FormattingEnabled = true;
            this.comboOutput2.Location = new System.Drawing.Point(275, 13);
            this.comboOutput2.Name = "comboOutput2";
            this.comboOutput2.Size = new System.Drawing.Size(150, 21);
            this.comboOutput2.TabIndex = 2;
            this.comboOutput2.SelectedIndexChanged += new System.EventHandler(this.comboOutput2_SelectedIndexChanged);
            // 
            // comboOp2
            // 
            this.comboOp2.Enabled = false;
            this.comboOp2.FormattingEnabled = true;
            this.comboOp2.Location = new System.Drawing.Point(431, 13);
            this.comboOp2.Name = "comboOp2";
            this.comboOp2.Size = new System.Drawing.Size(40, 21);
            this.comboOp2.TabIndex = 4;
            // 
            // comboValue2
            // 
            this.comboValue2.Enabled = false;
            this.comboValue2.FormattingEnabled = true;
            this.comboValue2.Location = new System.Drawing.Point(477, 13);
            this.comboValue2.Name = "comboValue2";
            this.comboValue2.Size = new System.Drawing.Size(80, 21);
            this.comboValue2.TabIndex = 3;
            // 
            // pnlStatus1
            // 
            this.pnlStatus1.AutoSize = true;
            this.pnlStatus1.Controls.Add(this.lblStatus1);
            this.pnlStatus1.Controls.Add(this.comboGroup1);
            this.pnlStatus1.Controls.Add(this.comboOutput1);
            this.pnlStatus1.Controls.Add(this.comboOp1);
            this.pnlStatus1.Controls.Add(this.comboValue1);
            this.pnlStatus1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStatus1.Location = new System.Drawing.Point(0, 0);
            this.pnlStatus1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStatus1.Name = "pnlStatus1";
            this.pnlStatus1.Padding = new System.Windows.Forms.Padding(10);
            this.pnlStatus1.Size = new System.Drawing.Size(633, 49);
            this.pnlStatus1.TabIndex = 0;
            // 
            // lblStatus1
            // 
            this.lblStatus1.Location = new System.Drawing.Point(13, 16);
            this.lblStatus1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(100, 23);
            this.lblStatus1.TabIndex = 0;
            this.lblStatus1.Text = "Status 1";
            // 
            // comboGroup1
            // 
            this.comboGroup1.FormattingEnabled = true;
            this.comboGroup1.Location = new System.Drawing.Point(119, 13);
            this.comboGroup1.Name = "comboGroup1";
            this.comboGroup1.Size = new System.Drawing.Size(150, 21);
            this.comboGroup1.TabIndex = 1;
            this.comboGroup1.SelectedIndexChanged += new System.EventHandler(this.comboGroup1_SelectedIndexChanged);
            // 
            // comboOutput1
            // 
            this.comboOutput1.Enabled = false;
            this.comboOutput1.FormattingEnabled = true;
            this.comboOutput1.Location = new System.Drawing.Point(275, 13);
            this.comboOutput1.Name = "comboOutput1";
            this.comboOutput1.Size = new System.Drawing.Size(150, 21);
            this.comboOutput1.TabIndex = 2;
            this.comboOutput1.SelectedIndexChanged += new System.EventHandler(this.comboOutput1_SelectedIndexChanged);
            // 
            // comboOp1
            // 
            this.comboOp1.Enabled = false;
            this.comboOp1.FormattingEnabled = true;
            this.comboOp1.Location = new System.Drawing.Point(431, 13);
            this.comboOp1.Name = "comboOp1";
            this.comboOp1.Size = new System.Drawing.Size(40, 21);
            this.comboOp1.TabIndex = 4;
            // 
            // comboValue1
            // 
            this.comboValue1.Enabled = false;
            this.comboValue1.FormattingEnabled = true;
            this.comboValue1.Location = new System.Drawing.Point(477, 13);
            this.comboValue1.Name = "comboValue1";
            this.comboValue1.Size = new System.Drawing.Size(80, 21);
            this.comboValue1.TabIndex = 3;
            // 
            // tabConditions
            // 
            this.tabConditions.BackColor = System.Drawing.Color.Transparent;
            this.tabConditions.Controls.Add(this.pnlCond3);
            this.tabConditions.Controls.Add(this.pnlCond2);
            this.tabConditions.Controls.Add(this.pnlCond1);
            this.tabConditions.Location = new System.Drawing.Point(4, 22);
            this.tabConditions.Name = "tabConditions";
            this.tabConditions.Size = new System.Drawing.Size(633, 281);
            this.tabConditions.TabIndex = 2;
            this.tabConditions.Text = "Conditions";
            this.tabConditions.UseVisualStyleBackColor = true;
            // 
            // pnlCond3
            // 
            this.pnlCond3.AutoSize = true;
            this.pnlCond3.Controls.Add(this.lblCond3);
            this.pnlCond3.Controls.Add(this.comboCond3);
            this.pnlCond3.Controls.Add(this.lblCond3Op);
            this.pnlCond3.Controls.Add(this.comboCond3Op);
            this.pnlCond3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCond3.Location = new System.Drawing.Point(0, 94);
            this.pnlCond3.Name = "pnlCond3";
            this.pnlCond3.Padding = new System.Windows.Forms.Padding(10);
            this.pnlCond3.Size = new System.Drawing.Size(633, 47);
            this.pnlCond3.TabIndex = 14;
            // 
            // lblCond3
            // 
            this.lblCond3.Location = new System.Drawing.Point(13, 16);
            this.lblCond3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCond3.Name = "lblCond3";
            this.lblCond3.Size = new System.Drawing.Size(100, 13);
            this.lblCond3.TabIndex = 4;
            this.lblCond3.Text = "Condition 3";
            // 
            // comboCond3
            // 
            this.comboCond3.FormattingEnabled = true;
            this.comboCond3.Location = new System.Drawing.Point(119, 13);
            this.comboCond3.Name = "comboCond3";
            this.comboCond3.Size = new System.Drawing.Size(216, 21);
            this.comboCond3.TabIndex = 5;
            this.comboCond3.SelectedIndexChanged += new System.EventHandler(this.comboCond3_SelectedIndexChanged);
            // 
            // lblCond3Op
            // 
            this.lblCond3Op.AutoSize = true;
            this.lblCond3Op.Location = new System.Drawing.Point(341, 16);
            this.lblCond3Op.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCond3Op.Name = "lblCond3Op";
            this.lblCond3Op.Size = new System.Drawing.Size(13, 13);
            this.lblCond3Op.TabIndex = 8;
            this.lblCond3Op.Text = "=";
            // 
            // comboCond3Op
            // 
            this.comboCond3Op.Enabled = false;
            this.comboCond3Op.FormattingEnabled = true;
            this.comboCond3Op.Location = new System.Drawing.Point(360, 13);
            this.comboCond3Op.Name = "comboCond3Op";
            this.comboCond3Op.Size = new System.Drawing.Size(76, 21);
            this.comboCond3Op.TabIndex = 11;
            // 
            // pnlCond2
            // 
            this.pnlCond2.AutoSize = true;
            this.pnlCond2.Controls.Add(this.lblCond2);
            this.pnlCond2.Controls.Add(this.comboCond2);
            this.pnlCond2.Controls.Add(this.lblCond2Op);
            this.pnlCond2.Controls.Add(this.comboCond2Op);
            this.pnlCond2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCond2.Location = new System.Drawing.Point(0, 47);
            this.pnlCond2.Name = "pnlCond2";
            this.pnlCond2.Padding = new System.Windows.Forms.Padding(10);
            this.pnlCond2.Size = new System.Drawing.Size(633, 47);
            this.pnlCond2.TabIndex = 13;
            // 
            // lblCond2
            // 
            this.lblCond2.Location = new System.Drawing.Point(13, 16);
            this.lblCond2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCond2.Name = "lblCond2";
            this.lblCond2.Size = new System.Drawing.Size(100, 13);
            this.lblCond2.TabIndex = 2;
            this.lblCond2.Text = "Condition 2";
            // 
            // comboCond2
            // 
            this.comboCond2.FormattingEnabled = true;
            this.comboCond2.Location = new System.Drawing.Point(119, 13);
            this.comboCond2.Name = "comboCond2";
            this.comboCond2.Size = new System.Drawing.Size(216, 21);
            this.comboCond2.TabIndex = 3;
            this.comboCond2.SelectedIndexChanged += new System.EventHandler(this.comboCond2_SelectedIndexChanged);
            // 
            // lblCond2Op
            // 
            this.lblCond2Op.AutoSize = true;
            this.lblCond2Op.Location = new System.Drawing.Point(341, 16);
            this.lblCond2Op.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCond2Op.Name = "lblCond2Op";
            this.lblCond2Op.Size = new System.Drawing.Size(13, 13);
            this.lblCond2Op.TabIndex = 7;
            this.lblCond2Op.Text = "=";
            // 
            // comboCond2Op
            // 
            this.comboCond2Op.Enabled = false;
            this.comboCond2Op.FormattingEnabled = true;
            this.comboCond2Op.Location = new System.Drawing.Point(360, 13);
            this.comboCond2Op.Name = "comboCond2Op";
            this.comboCond2Op.Size = new System.Drawing.Size(76, 21);
            this.comboCond2Op.TabIndex = 10;
            // 
            // pnlCond1
            // 
            this.pnlCond1.AutoSize = true;
            this.pnlCond1.Controls.Add(this.lblCond1);
            this.pnlCond1.Controls.Add(this.comboCond1);
            this.pnlCond1.Controls.Add(this.lblCond1Op);
            this.pnlCond1.Controls.Add(this.comboCond1Op);
            this.pnlCond1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCond1.Location = new System.Drawing.Point(0, 0);
            this.pnlCond1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCond1.Name = "pnlCond1";
            this.pnlCond1.Padding = new System.Windows.Forms.Padding(10);
            this.pnlCond1.Size = new System.Drawing.Size(633, 47);
            this.pnlCond1.TabIndex = 12;
            // 
            // lblCond1
            // 
            this.lblCond1.Location = new System.Drawing.Point(13, 16);
            this.lblCond1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCond1.Name = "lblCond1";
            this.lblCond1.Size = new System.Drawing.Size(100, 13);
            this.lblCond1.TabIndex = 0;
            this.lblCond1.Text = "Condition 1";
            // 
            // comboCond1
            // 
            this.comboCond1.FormattingEnabled = true;
            this.comboCond1.Location = new System.Drawing.Point(119, 13);
            this.comboCond1.Name = "comboCond1";
            this.comboCond1.Size = new System.Drawing.Size(216, 21);
            this.comboCond1.TabIndex = 1;
            this.comboCond1.SelectedIndexChanged += new System.EventHandler(this.comboCond1_SelectedIndexChanged);
            // 
            // lblCond1Op
            // 
            this.lblCond1Op.AutoSize = true;
            this.lblCond1Op.Location = new System.Drawing.Point(341, 16);
            this.lblCond1Op.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCond1Op.Name = "lblCond1Op";
            this.lblCond1Op.Size = new System.Drawing.Size(13, 13);
            this.lblCond1Op.TabIndex = 6;
            this.lblCond1Op.Text = "=";
            // 
            // comboCond1Op
            // 
            this.comboCond1Op.Enabled = false;
            this.comboCond1Op.FormattingEnabled = true;
            this.comboCond1Op.Location = new System.Drawing.Point(360, 13);
            this.comboCond1Op.Name = "comboCond1Op";
            this.comboCond1Op.Size = new System.Drawing.Size(76, 21);
            this.comboCond1Op.TabIndex = 9;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(12, 11);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(48, 13);
            this.lblOperator.TabIndex = 2;
            this.lblOperator.Text = "Operator";
            // 
            // comboOperator
            // 
            this.comboOperator.FormattingEnabled = true;
            this.comboOperator.Location = new System.Drawing.Point(123, 8);
            this.comboOperator.Name = "comboOperator";
            this.comboOperator.Size = new System.Drawing.Size(63, 21);
            this.comboOperator.TabIndex = 3;
            this.comboOperator.SelectedIndexChanged += new System.EventHandler(this.comboOperator_SelectedIndexChanged);
            // 
            // pnlOperator
            // 
            this.pnlOperator.Controls.Add(this.btnReset);
            this.pnlOperator.Controls.Add(this.comboOperator);
            this.pnlOperator.Controls.Add(this.lblOperator);
            this.pnlOperator.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOperator.Location = new System.Drawing.Point(0, 0);
            this.pnlOperator.Name = "pnlOperator";
            this.pnlOperator.Size = new System.Drawing.Size(641, 45);
            this.pnlOperator.TabIndex = 13;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.RosyBrown;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnReset.Location = new System.Drawing.Point(224, 8);
            this.btnReset.Name = "btnReset";
            this.btnReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 13;
            this.btnReset.Text = "Reset";
            this.btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // UCCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tabCondition);
            this.Controls.Add(this.pnlOperator);
            this.Name = "UCCondition";
            this.Size = new System.Drawing.Size(641, 352);
            this.tabCondition.ResumeLayout(false);
            this.tabLightTime.ResumeLayout(false);
            this.tabLightTime.PerformLayout();
            this.flpnlDate.ResumeLayout(false);
            this.flpnlDate.PerformLayout();
            this.pnlDate.ResumeLayout(false);
            this.flpnlTime.ResumeLayout(false);
            this.flpnlTime.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.flpnlLight.ResumeLayout(false);
            this.flpnlLight.PerformLayout();
            this.pnlLight.ResumeLayout(false);
            this.pnlLight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackLight)).EndInit();
            this.tabStatus.ResumeLayout(false);
            this.tabStatus.PerformLayout();
            this.pnlStatus3.ResumeLayout(false);
            this.pnlStatus2.ResumeLayout(false);
            this.pnlStatus1.ResumeLayout(false);
            this.tabConditions.ResumeLayout(false);
            this.tabConditions.PerformLayout();
            this.pnlCond3.ResumeLayout(false);
            this.pnlCond3.PerformLayout();
            this.pnlCond2.ResumeLayout(false);
            this.pnlCond2.PerformLayout();
            this.pnlCond1.ResumeLayout(false);
            this.pnlCond1.PerformLayout();
            this.pnlOperator.ResumeLayout(false);
            this.pnlOperator.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabCondition;
        private System.Windows.Forms.TabPage tabLightTime;
        private System.Windows.Forms.TabPage tabStatus;
        private System.Windows.Forms.TabPage tabConditions;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.ComboBox comboOperator;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.TrackBar trackLight;
        private System.Windows.Forms.Label lblLight;
        private System.Windows.Forms.ComboBox comboLightOp;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.CheckBox chkTime;
        private System.Windows.Forms.CheckBox chkLight;
        private System.Windows.Forms.Panel pnlLight;
        private System.Windows.Forms.Panel pnlOperator;
        private System.Windows.Forms.Label lblLightValue;
        private System.Windows.Forms.DateTimePicker timeStart;
        private System.Windows.Forms.DateTimePicker timeEnd;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Panel pnlDate;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.ComboBox comboDay;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox comboCond3;
        private System.Windows.Forms.Label lblCond3;
        private System.Windows.Forms.ComboBox comboCond2;
        private System.Windows.Forms.Label lblCond2;
        private System.Windows.Forms.ComboBox comboCond1;
        private System.Windows.Forms.Label lblCond1;
        private System.Windows.Forms.Label lblCond3Op;
        private System.Windows.Forms.Label lblCond2Op;
        private System.Windows.Forms.Label lblCond1Op;
        private System.Windows.Forms.ComboBox comboCond3Op;
        private System.Windows.Forms.ComboBox comboCond2Op;
        private System.Windows.Forms.ComboBox comboCond1Op;
        private System.Windows.Forms.FlowLayoutPanel pnlCond3;
        private System.Windows.Forms.FlowLayoutPanel pnlCond2;
        private System.Windows.Forms.FlowLayoutPanel pnlCond1;
        private System.Windows.Forms.FlowLayoutPanel flpnlDate;
        private System.Windows.Forms.FlowLayoutPanel flpnlTime;
        private System.Windows.Forms.FlowLayoutPanel flpnlLight;
        private System.Windows.Forms.FlowLayoutPanel pnlStatus3;
        private System.Windows.Forms.Label lblStatus3;
        private System.Windows.Forms.ComboBox comboGroup3;
        private System.Windows.Forms.ComboBox comboOutput3;
        private System.Windows.Forms.ComboBox comboValue3;
        private System.Windows.Forms.FlowLayoutPanel pnlStatus2;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.ComboBox comboGroup2;
        private System.Windows.Forms.ComboBox comboOutput2;
        private System.Windows.Forms.ComboBox comboValue2;
        private System.Windows.Forms.FlowLayoutPanel pnlStatus1;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.ComboBox comboGroup1;
        private System.Windows.Forms.ComboBox comboOutput1;
        private System.Windows.Forms.ComboBox comboValue1;
        private System.Windows.Forms.ComboBox comboOp3;
        private System.Windows.Forms.ComboBox comboOp2;
        private System.Windows.Forms.ComboBox comboOp1;
    }
}
