namespace MaxTool.Prog
{
    partial class UCProg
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

        private void InitializeComponent()
        {
            Dbi.WinControl.dbiColumnItem dbiColumnItem1 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem2 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem3 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem4 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem5 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem6 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem7 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem8 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem9 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem10 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem11 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.dbiColumnItem dbiColumnItem12 = new Dbi.WinControl.dbiColumnItem();
            Dbi.WinControl.List.dbiPageSettings dbiPageSettings1 = new Dbi.WinControl.List.dbiPageSettings();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCProg));
            this.panelProgDetail = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grpDateTime = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpDatum = new System.Windows.Forms.DateTimePicker();
            this.cmbDag = new System.Windows.Forms.ComboBox();
            this.rbDate = new System.Windows.Forms.RadioButton();
            this.rbDag = new System.Windows.Forms.RadioButton();
            this.dtpUur1 = new System.Windows.Forms.DateTimePicker();
            this.lblUur1 = new System.Windows.Forms.Label();
            this.lblUur2 = new System.Windows.Forms.Label();
            this.dtpUur2 = new System.Windows.Forms.DateTimePicker();
            this.pnlControle = new System.Windows.Forms.Panel();
            this.rbControle0 = new System.Windows.Forms.RadioButton();
            this.rbControle1 = new System.Windows.Forms.RadioButton();
            this.rbControle2 = new System.Windows.Forms.RadioButton();
            this.tbProgName = new System.Windows.Forms.TextBox();
            this.grbProgStart = new System.Windows.Forms.GroupBox();
            this.pnlStartLightCondition = new System.Windows.Forms.Panel();
            this.cmbLdr1 = new System.Windows.Forms.ComboBox();
            this.rbLdr1min = new System.Windows.Forms.RadioButton();
            this.rbLdr1plus = new System.Windows.Forms.RadioButton();
            this.lblStartConditions = new System.Windows.Forms.Label();
            this.lblStartLightCondition = new System.Windows.Forms.Label();
            this.chkStartConditions = new System.Windows.Forms.CheckBox();
            this.cmbStartCondition = new System.Windows.Forms.ComboBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.chbLdr1 = new System.Windows.Forms.CheckBox();
            this.cmbActie1 = new System.Windows.Forms.ComboBox();
            this.cmbOmschr1 = new System.Windows.Forms.ComboBox();
            this.cmbGroep1 = new System.Windows.Forms.ComboBox();
            this.lblActie1 = new System.Windows.Forms.Label();
            this.lblOmschr1 = new System.Windows.Forms.Label();
            this.lblGroep1 = new System.Windows.Forms.Label();
            this.chbProgOn = new System.Windows.Forms.CheckBox();
            this.lblProgrammatieGroep = new System.Windows.Forms.Label();
            this.cmbProgGroep = new System.Windows.Forms.ComboBox();
            this.grbProgStop = new System.Windows.Forms.GroupBox();
            this.pnlEndLightCondition = new System.Windows.Forms.Panel();
            this.cmbLdr2 = new System.Windows.Forms.ComboBox();
            this.rbLdr2min = new System.Windows.Forms.RadioButton();
            this.rbLdr2plus = new System.Windows.Forms.RadioButton();
            this.lblEndConditions = new System.Windows.Forms.Label();
            this.lblEndLightCondition = new System.Windows.Forms.Label();
            this.chkEndConditions = new System.Windows.Forms.CheckBox();
            this.cmbEndCondition = new System.Windows.Forms.ComboBox();
            this.lblEinde = new System.Windows.Forms.Label();
            this.chbLdr2 = new System.Windows.Forms.CheckBox();
            this.cmbActie2 = new System.Windows.Forms.ComboBox();
            this.cmbOmschr2 = new System.Windows.Forms.ComboBox();
            this.cmbGroep2 = new System.Windows.Forms.ComboBox();
            this.lblActie2 = new System.Windows.Forms.Label();
            this.lblOmschr2 = new System.Windows.Forms.Label();
            this.lblGroep2 = new System.Windows.Forms.Label();
            this.tsProgEdit = new System.Windows.Forms.ToolStrip();
            this.SaveProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.ExitProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.dbiListProg = new Dbi.WinControl.List.dbiList();
            this.footer = new System.Windows.Forms.Panel();
            this.tsProg = new System.Windows.Forms.ToolStrip();
            this.CollapsProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.ExpandProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.PrintProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.WriteProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.ReadProgTSButton = new System.Windows.Forms.ToolStripButton();
            this.header = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnNewProg = new System.Windows.Forms.ToolStripButton();
            this.btnEditNames = new System.Windows.Forms.ToolStripButton();
            this.lblOverzichtTitel = new System.Windows.Forms.Label();
            this.body = new System.Windows.Forms.Panel();
            this.panelProgDetail.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpDateTime.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlControle.SuspendLayout();
            this.grbProgStart.SuspendLayout();
            this.pnlStartLightCondition.SuspendLayout();
            this.grbProgStop.SuspendLayout();
            this.pnlEndLightCondition.SuspendLayout();
            this.tsProgEdit.SuspendLayout();
            this.footer.SuspendLayout();
            this.tsProg.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.header.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.body.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelProgDetail
            // 
            this.panelProgDetail.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelProgDetail.Controls.Add(this.panel3);
            this.panelProgDetail.Controls.Add(this.tsProgEdit);
            this.panelProgDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelProgDetail.Location = new System.Drawing.Point(0, 221);
            this.panelProgDetail.Name = "panelProgDetail";
            this.panelProgDetail.Size = new System.Drawing.Size(997, 377);
            this.panelProgDetail.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.DarkGray;
            this.panel3.Controls.Add(this.grpDateTime);
            this.panel3.Controls.Add(this.tbProgName);
            this.panel3.Controls.Add(this.grbProgStart);
            this.panel3.Controls.Add(this.chbProgOn);
            this.panel3.Controls.Add(this.lblProgrammatieGroep);
            this.panel3.Controls.Add(this.cmbProgGroep);
            this.panel3.Controls.Add(this.grbProgStop);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(997, 327);
            this.panel3.TabIndex = 40;
            // 
            // grpDateTime
            // 
            this.grpDateTime.Controls.Add(this.panel1);
            this.grpDateTime.Controls.Add(this.dtpUur1);
            this.grpDateTime.Controls.Add(this.lblUur1);
            this.grpDateTime.Controls.Add(this.lblUur2);
            this.grpDateTime.Controls.Add(this.dtpUur2);
            this.grpDateTime.Controls.Add(this.pnlControle);
            this.grpDateTime.Location = new System.Drawing.Point(8, 35);
            this.grpDateTime.Name = "grpDateTime";
            this.grpDateTime.Size = new System.Drawing.Size(800, 151);
            this.grpDateTime.TabIndex = 35;
            this.grpDateTime.TabStop = false;
            this.grpDateTime.Text = "Date - Time";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtpDatum);
            this.panel1.Controls.Add(this.cmbDag);
            this.panel1.Controls.Add(this.rbDate);
            this.panel1.Controls.Add(this.rbDag);
            this.panel1.Location = new System.Drawing.Point(5, 81);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(216, 53);
            this.panel1.TabIndex = 32;
            // 
            // dtpDatum
            // 
            this.dtpDatum.CustomFormat = "dd/MM/yy";
            this.dtpDatum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDatum.Location = new System.Drawing.Point(82, 6);
            this.dtpDatum.Name = "dtpDatum";
            this.dtpDatum.Size = new System.Drawing.Size(131, 20);
            this.dtpDatum.TabIndex = 25;
            // 
            // cmbDag
            // 
            this.cmbDag.BackColor = System.Drawing.SystemColors.Window;
            this.cmbDag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDag.FormattingEnabled = true;
            this.cmbDag.Location = new System.Drawing.Point(82, 29);
            this.cmbDag.MaxDropDownItems = 24;
            this.cmbDag.Name = "cmbDag";
            this.cmbDag.Size = new System.Drawing.Size(131, 21);
            this.cmbDag.TabIndex = 31;
            // 
            // rbDate
            // 
            this.rbDate.AutoSize = true;
            this.rbDate.Location = new System.Drawing.Point(10, 6);
            this.rbDate.Name = "rbDate";
            this.rbDate.Size = new System.Drawing.Size(59, 17);
            this.rbDate.TabIndex = 30;
            this.rbDate.TabStop = true;
            this.rbDate.Text = "Datum:";
            this.rbDate.UseVisualStyleBackColor = true;
            // 
            // rbDag
            // 
            this.rbDag.AutoSize = true;
            this.rbDag.Location = new System.Drawing.Point(10, 29);
            this.rbDag.Name = "rbDag";
            this.rbDag.Size = new System.Drawing.Size(66, 17);
            this.rbDag.TabIndex = 30;
            this.rbDag.TabStop = true;
            this.rbDag.Text = "Dag(en):";
            this.rbDag.UseVisualStyleBackColor = true;
            // 
            // dtpUur1
            // 
            this.dtpUur1.CustomFormat = "HH:mm";
            this.dtpUur1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUur1.Location = new System.Drawing.Point(9, 44);
            this.dtpUur1.Name = "dtpUur1";
            this.dtpUur1.ShowCheckBox = true;
            this.dtpUur1.ShowUpDown = true;
            this.dtpUur1.Size = new System.Drawing.Size(82, 20);
            this.dtpUur1.TabIndex = 32;
            // 
            // lblUur1
            // 
            this.lblUur1.AutoSize = true;
            this.lblUur1.Location = new System.Drawing.Point(6, 21);
            this.lblUur1.Name = "lblUur1";
            this.lblUur1.Size = new System.Drawing.Size(42, 13);
            this.lblUur1.TabIndex = 0;
            this.lblUur1.Text = "Starttijd";
            // 
            // lblUur2
            // 
            this.lblUur2.AutoSize = true;
            this.lblUur2.Location = new System.Drawing.Point(110, 19);
            this.lblUur2.Name = "lblUur2";
            this.lblUur2.Size = new System.Drawing.Size(41, 13);
            this.lblUur2.TabIndex = 0;
            this.lblUur2.Text = "Eindtijd";
            // 
            // dtpUur2
            // 
            this.dtpUur2.CustomFormat = "HH:mm";
            this.dtpUur2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpUur2.Location = new System.Drawing.Point(113, 44);
            this.dtpUur2.Name = "dtpUur2";
            this.dtpUur2.ShowCheckBox = true;
            this.dtpUur2.ShowUpDown = true;
            this.dtpUur2.Size = new System.Drawing.Size(82, 20);
            this.dtpUur2.TabIndex = 32;
            // 
            // pnlControle
            // 
            this.pnlControle.Controls.Add(this.rbControle0);
            this.pnlControle.Controls.Add(this.rbControle1);
            this.pnlControle.Controls.Add(this.rbControle2);
            this.pnlControle.Location = new System.Drawing.Point(229, 21);
            this.pnlControle.Name = "pnlControle";
            this.pnlControle.Size = new System.Drawing.Size(565, 69);
            this.pnlControle.TabIndex = 32;
            // 
            // rbControle0
            // 
            this.rbControle0.AutoSize = true;
            this.rbControle0.Location = new System.Drawing.Point(13, 6);
            this.rbControle0.Name = "rbControle0";
            this.rbControle0.Size = new System.Drawing.Size(155, 17);
            this.rbControle0.TabIndex = 31;
            this.rbControle0.TabStop = true;
            this.rbControle0.Text = "Controle enkel bij startactie.";
            this.rbControle0.UseVisualStyleBackColor = true;
            // 
            // rbControle1
            // 
            this.rbControle1.AutoSize = true;
            this.rbControle1.Location = new System.Drawing.Point(13, 49);
            this.rbControle1.Name = "rbControle1";
            this.rbControle1.Size = new System.Drawing.Size(304, 17);
            this.rbControle1.TabIndex = 30;
            this.rbControle1.TabStop = true;
            this.rbControle1.Text = "Controle tot einduur. Elke minuut wordt actie gecontroleerd.";
            this.rbControle1.UseVisualStyleBackColor = true;
            // 
            // rbControle2
            // 
            this.rbControle2.AutoSize = true;
            this.rbControle2.Location = new System.Drawing.Point(13, 27);
            this.rbControle2.Name = "rbControle2";
            this.rbControle2.Size = new System.Drawing.Size(261, 17);
            this.rbControle2.TabIndex = 30;
            this.rbControle2.TabStop = true;
            this.rbControle2.Text = "Controle tot einduur. Actie slechts éénmaal sturen.";
            this.rbControle2.UseVisualStyleBackColor = true;
            // 
            // tbProgName
            // 
            this.tbProgName.Location = new System.Drawing.Point(300, 9);
            this.tbProgName.Name = "tbProgName";
            this.tbProgName.Size = new System.Drawing.Size(173, 20);
            this.tbProgName.TabIndex = 34;
            // 
            // grbProgStart
            // 
            this.grbProgStart.Controls.Add(this.pnlStartLightCondition);
            this.grbProgStart.Controls.Add(this.lblStartConditions);
            this.grbProgStart.Controls.Add(this.lblStartLightCondition);
            this.grbProgStart.Controls.Add(this.chkStartConditions);
            this.grbProgStart.Controls.Add(this.cmbStartCondition);
            this.grbProgStart.Controls.Add(this.lblStart);
            this.grbProgStart.Controls.Add(this.chbLdr1);
            this.grbProgStart.Controls.Add(this.cmbActie1);
            this.grbProgStart.Controls.Add(this.cmbOmschr1);
            this.grbProgStart.Controls.Add(this.cmbGroep1);
            this.grbProgStart.Controls.Add(this.lblActie1);
            this.grbProgStart.Controls.Add(this.lblOmschr1);
            this.grbProgStart.Controls.Add(this.lblGroep1);
            this.grbProgStart.Location = new System.Drawing.Point(8, 192);
            this.grbProgStart.Name = "grbProgStart";
            this.grbProgStart.Size = new System.Drawing.Size(390, 126);
            this.grbProgStart.TabIndex = 29;
            this.grbProgStart.TabStop = false;
            this.grbProgStart.Text = "Start actie:";
            // 
            // pnlStartLightCondition
            // 
            this.pnlStartLightCondition.Controls.Add(this.cmbLdr1);
            this.pnlStartLightCondition.Controls.Add(this.rbLdr1min);
            this.pnlStartLightCondition.Controls.Add(this.rbLdr1plus);
            this.pnlStartLightCondition.Location = new System.Drawing.Point(224, 27);
            this.pnlStartLightCondition.Name = "pnlStartLightCondition";
            this.pnlStartLightCondition.Size = new System.Drawing.Size(133, 46);
            this.pnlStartLightCondition.TabIndex = 40;
            this.pnlStartLightCondition.Visible = false;
            // 
            // cmbLdr1
            // 
            this.cmbLdr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLdr1.FormattingEnabled = true;
            this.cmbLdr1.Location = new System.Drawing.Point(37, 12);
            this.cmbLdr1.MaxDropDownItems = 24;
            this.cmbLdr1.Name = "cmbLdr1";
            this.cmbLdr1.Size = new System.Drawing.Size(67, 21);
            this.cmbLdr1.TabIndex = 29;
            // 
            // rbLdr1min
            // 
            this.rbLdr1min.AutoSize = true;
            this.rbLdr1min.Location = new System.Drawing.Point(5, 3);
            this.rbLdr1min.Name = "rbLdr1min";
            this.rbLdr1min.Size = new System.Drawing.Size(31, 17);
            this.rbLdr1min.TabIndex = 33;
            this.rbLdr1min.TabStop = true;
            this.rbLdr1min.Text = "<";
            this.rbLdr1min.UseVisualStyleBackColor = true;
            // 
            // rbLdr1plus
            // 
            this.rbLdr1plus.AutoSize = true;
            this.rbLdr1plus.Location = new System.Drawing.Point(5, 24);
            this.rbLdr1plus.Name = "rbLdr1plus";
            this.rbLdr1plus.Size = new System.Drawing.Size(31, 17);
            this.rbLdr1plus.TabIndex = 33;
            this.rbLdr1plus.TabStop = true;
            this.rbLdr1plus.Text = ">";
            this.rbLdr1plus.UseVisualStyleBackColor = true;
            // 
            // lblStartConditions
            // 
            this.lblStartConditions.AutoSize = true;
            this.lblStartConditions.Location = new System.Drawing.Point(202, 77);
            this.lblStartConditions.Name = "lblStartConditions";
            this.lblStartConditions.Size = new System.Drawing.Size(50, 13);
            this.lblStartConditions.TabIndex = 39;
            this.lblStartConditions.Text = "Condities";
            this.lblStartConditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartLightCondition
            // 
            this.lblStartLightCondition.AutoSize = true;
            this.lblStartLightCondition.Location = new System.Drawing.Point(202, 12);
            this.lblStartLightCondition.Name = "lblStartLightCondition";
            this.lblStartLightCondition.Size = new System.Drawing.Size(62, 13);
            this.lblStartLightCondition.TabIndex = 38;
            this.lblStartLightCondition.Text = "Lichtsterkte";
            this.lblStartLightCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkStartConditions
            // 
            this.chkStartConditions.AutoSize = true;
            this.chkStartConditions.Location = new System.Drawing.Point(205, 96);
            this.chkStartConditions.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkStartConditions.Name = "chkStartConditions";
            this.chkStartConditions.Size = new System.Drawing.Size(15, 14);
            this.chkStartConditions.TabIndex = 37;
            this.chkStartConditions.UseVisualStyleBackColor = true;
            this.chkStartConditions.CheckedChanged += new System.EventHandler(this.chkStartConditions_CheckedChanged);
            // 
            // cmbStartCondition
            // 
            this.cmbStartCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartCondition.FormattingEnabled = true;
            this.cmbStartCondition.Location = new System.Drawing.Point(224, 93);
            this.cmbStartCondition.Name = "cmbStartCondition";
            this.cmbStartCondition.Size = new System.Drawing.Size(158, 21);
            this.cmbStartCondition.TabIndex = 36;
            this.cmbStartCondition.Visible = false;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStart.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblStart.Location = new System.Drawing.Point(50, 106);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(41, 15);
            this.lblStart.TabIndex = 35;
            this.lblStart.Text = "lblStart";
            this.lblStart.Visible = false;
            // 
            // chbLdr1
            // 
            this.chbLdr1.AutoSize = true;
            this.chbLdr1.Location = new System.Drawing.Point(205, 39);
            this.chbLdr1.Name = "chbLdr1";
            this.chbLdr1.Size = new System.Drawing.Size(15, 14);
            this.chbLdr1.TabIndex = 34;
            this.chbLdr1.UseVisualStyleBackColor = true;
            this.chbLdr1.CheckedChanged += new System.EventHandler(this.chbLdr1_CheckedChanged);
            // 
            // cmbActie1
            // 
            this.cmbActie1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActie1.FormattingEnabled = true;
            this.cmbActie1.Location = new System.Drawing.Point(47, 82);
            this.cmbActie1.MaxDropDownItems = 24;
            this.cmbActie1.Name = "cmbActie1";
            this.cmbActie1.Size = new System.Drawing.Size(152, 21);
            this.cmbActie1.TabIndex = 31;
            // 
            // cmbOmschr1
            // 
            this.cmbOmschr1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmschr1.FormattingEnabled = true;
            this.cmbOmschr1.Location = new System.Drawing.Point(47, 52);
            this.cmbOmschr1.MaxDropDownItems = 24;
            this.cmbOmschr1.Name = "cmbOmschr1";
            this.cmbOmschr1.Size = new System.Drawing.Size(152, 21);
            this.cmbOmschr1.Sorted = true;
            this.cmbOmschr1.TabIndex = 30;
            // 
            // cmbGroep1
            // 
            this.cmbGroep1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep1.FormattingEnabled = true;
            this.cmbGroep1.Location = new System.Drawing.Point(47, 22);
            this.cmbGroep1.MaxDropDownItems = 24;
            this.cmbGroep1.Name = "cmbGroep1";
            this.cmbGroep1.Size = new System.Drawing.Size(152, 21);
            this.cmbGroep1.Sorted = true;
            this.cmbGroep1.TabIndex = 29;
            // 
            // lblActie1
            // 
            this.lblActie1.Location = new System.Drawing.Point(5, 85);
            this.lblActie1.Name = "lblActie1";
            this.lblActie1.Size = new System.Drawing.Size(43, 13);
            this.lblActie1.TabIndex = 2;
            this.lblActie1.Text = "Actie:";
            this.lblActie1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOmschr1
            // 
            this.lblOmschr1.Location = new System.Drawing.Point(2, 55);
            this.lblOmschr1.Name = "lblOmschr1";
            this.lblOmschr1.Size = new System.Drawing.Size(46, 13);
            this.lblOmschr1.TabIndex = 1;
            this.lblOmschr1.Text = "Omschr:";
            this.lblOmschr1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroep1
            // 
            this.lblGroep1.Location = new System.Drawing.Point(2, 25);
            this.lblGroep1.Name = "lblGroep1";
            this.lblGroep1.Size = new System.Drawing.Size(46, 13);
            this.lblGroep1.TabIndex = 0;
            this.lblGroep1.Text = "Groep:";
            this.lblGroep1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbProgOn
            // 
            this.chbProgOn.AutoSize = true;
            this.chbProgOn.Location = new System.Drawing.Point(490, 10);
            this.chbProgOn.Name = "chbProgOn";
            this.chbProgOn.Size = new System.Drawing.Size(48, 17);
            this.chbProgOn.TabIndex = 33;
            this.chbProgOn.Text = "AAN";
            this.chbProgOn.UseVisualStyleBackColor = true;
            // 
            // lblProgrammatieGroep
            // 
            this.lblProgrammatieGroep.AutoSize = true;
            this.lblProgrammatieGroep.Location = new System.Drawing.Point(5, 12);
            this.lblProgrammatieGroep.Name = "lblProgrammatieGroep";
            this.lblProgrammatieGroep.Size = new System.Drawing.Size(104, 13);
            this.lblProgrammatieGroep.TabIndex = 26;
            this.lblProgrammatieGroep.Text = "Programmatie groep:";
            // 
            // cmbProgGroep
            // 
            this.cmbProgGroep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProgGroep.FormattingEnabled = true;
            this.cmbProgGroep.Location = new System.Drawing.Point(122, 8);
            this.cmbProgGroep.MaxDropDownItems = 24;
            this.cmbProgGroep.Name = "cmbProgGroep";
            this.cmbProgGroep.Size = new System.Drawing.Size(172, 21);
            this.cmbProgGroep.TabIndex = 28;
            this.cmbProgGroep.SelectedIndexChanged += new System.EventHandler(this.cmbProgGroep_SelectedIndexChanged);
            // 
            // grbProgStop
            // 
            this.grbProgStop.Controls.Add(this.pnlEndLightCondition);
            this.grbProgStop.Controls.Add(this.lblEndConditions);
            this.grbProgStop.Controls.Add(this.lblEndLightCondition);
            this.grbProgStop.Controls.Add(this.chkEndConditions);
            this.grbProgStop.Controls.Add(this.cmbEndCondition);
            this.grbProgStop.Controls.Add(this.lblEinde);
            this.grbProgStop.Controls.Add(this.chbLdr2);
            this.grbProgStop.Controls.Add(this.cmbActie2);
            this.grbProgStop.Controls.Add(this.cmbOmschr2);
            this.grbProgStop.Controls.Add(this.cmbGroep2);
            this.grbProgStop.Controls.Add(this.lblActie2);
            this.grbProgStop.Controls.Add(this.lblOmschr2);
            this.grbProgStop.Controls.Add(this.lblGroep2);
            this.grbProgStop.Location = new System.Drawing.Point(418, 192);
            this.grbProgStop.Name = "grbProgStop";
            this.grbProgStop.Size = new System.Drawing.Size(390, 126);
            this.grbProgStop.TabIndex = 29;
            this.grbProgStop.TabStop = false;
            this.grbProgStop.Text = "Einde actie:";
            // 
            // pnlEndLightCondition
            // 
            this.pnlEndLightCondition.Controls.Add(this.cmbLdr2);
            this.pnlEndLightCondition.Controls.Add(this.rbLdr2min);
            this.pnlEndLightCondition.Controls.Add(this.rbLdr2plus);
            this.pnlEndLightCondition.Location = new System.Drawing.Point(230, 27);
            this.pnlEndLightCondition.Name = "pnlEndLightCondition";
            this.pnlEndLightCondition.Size = new System.Drawing.Size(137, 46);
            this.pnlEndLightCondition.TabIndex = 42;
            this.pnlEndLightCondition.Visible = false;
            // 
            // cmbLdr2
            // 
            this.cmbLdr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLdr2.FormattingEnabled = true;
            this.cmbLdr2.Location = new System.Drawing.Point(35, 10);
            this.cmbLdr2.MaxDropDownItems = 24;
            this.cmbLdr2.Name = "cmbLdr2";
            this.cmbLdr2.Size = new System.Drawing.Size(67, 21);
            this.cmbLdr2.TabIndex = 29;
            // 
            // rbLdr2min
            // 
            this.rbLdr2min.AutoSize = true;
            this.rbLdr2min.Location = new System.Drawing.Point(2, 2);
            this.rbLdr2min.Name = "rbLdr2min";
            this.rbLdr2min.Size = new System.Drawing.Size(31, 17);
            this.rbLdr2min.TabIndex = 33;
            this.rbLdr2min.TabStop = true;
            this.rbLdr2min.Text = "<";
            this.rbLdr2min.UseVisualStyleBackColor = true;
            // 
            // rbLdr2plus
            // 
            this.rbLdr2plus.AutoSize = true;
            this.rbLdr2plus.Location = new System.Drawing.Point(2, 23);
            this.rbLdr2plus.Name = "rbLdr2plus";
            this.rbLdr2plus.Size = new System.Drawing.Size(31, 17);
            this.rbLdr2plus.TabIndex = 33;
            this.rbLdr2plus.TabStop = true;
            this.rbLdr2plus.Text = ">";
            this.rbLdr2plus.UseVisualStyleBackColor = true;
            // 
            // lblEndConditions
            // 
            this.lblEndConditions.AutoSize = true;
            this.lblEndConditions.Location = new System.Drawing.Point(204, 77);
            this.lblEndConditions.Name = "lblEndConditions";
            this.lblEndConditions.Size = new System.Drawing.Size(50, 13);
            this.lblEndConditions.TabIndex = 41;
            this.lblEndConditions.Text = "Condities";
            this.lblEndConditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndLightCondition
            // 
            this.lblEndLightCondition.AutoSize = true;
            this.lblEndLightCondition.Location = new System.Drawing.Point(204, 12);
            this.lblEndLightCondition.Name = "lblEndLightCondition";
            this.lblEndLightCondition.Size = new System.Drawing.Size(62, 13);
            this.lblEndLightCondition.TabIndex = 40;
            this.lblEndLightCondition.Text = "Lichtsterkte";
            this.lblEndLightCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEndConditions
            // 
            this.chkEndConditions.AutoSize = true;
            this.chkEndConditions.Location = new System.Drawing.Point(207, 96);
            this.chkEndConditions.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkEndConditions.Name = "chkEndConditions";
            this.chkEndConditions.Size = new System.Drawing.Size(15, 14);
            this.chkEndConditions.TabIndex = 39;
            this.chkEndConditions.UseVisualStyleBackColor = true;
            this.chkEndConditions.CheckedChanged += new System.EventHandler(this.chkEndConditions_CheckedChanged);
            // 
            // cmbEndCondition
            // 
            this.cmbEndCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndCondition.FormattingEnabled = true;
            this.cmbEndCondition.Location = new System.Drawing.Point(226, 93);
            this.cmbEndCondition.Name = "cmbEndCondition";
            this.cmbEndCondition.Size = new System.Drawing.Size(158, 21);
            this.cmbEndCondition.TabIndex = 38;
            this.cmbEndCondition.Visible = false;
            // 
            // lblEinde
            // 
            this.lblEinde.AutoSize = true;
            this.lblEinde.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblEinde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEinde.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblEinde.Location = new System.Drawing.Point(52, 107);
            this.lblEinde.Name = "lblEinde";
            this.lblEinde.Size = new System.Drawing.Size(46, 15);
            this.lblEinde.TabIndex = 35;
            this.lblEinde.Text = "lblEinde";
            this.lblEinde.Visible = false;
            // 
            // chbLdr2
            // 
            this.chbLdr2.AutoSize = true;
            this.chbLdr2.Location = new System.Drawing.Point(207, 39);
            this.chbLdr2.Name = "chbLdr2";
            this.chbLdr2.Size = new System.Drawing.Size(15, 14);
            this.chbLdr2.TabIndex = 35;
            this.chbLdr2.UseVisualStyleBackColor = true;
            this.chbLdr2.CheckedChanged += new System.EventHandler(this.chbLdr2_CheckedChanged);
            // 
            // cmbActie2
            // 
            this.cmbActie2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActie2.FormattingEnabled = true;
            this.cmbActie2.Location = new System.Drawing.Point(48, 82);
            this.cmbActie2.MaxDropDownItems = 24;
            this.cmbActie2.Name = "cmbActie2";
            this.cmbActie2.Size = new System.Drawing.Size(152, 21);
            this.cmbActie2.TabIndex = 31;
            // 
            // cmbOmschr2
            // 
            this.cmbOmschr2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOmschr2.FormattingEnabled = true;
            this.cmbOmschr2.Location = new System.Drawing.Point(48, 52);
            this.cmbOmschr2.MaxDropDownItems = 24;
            this.cmbOmschr2.Name = "cmbOmschr2";
            this.cmbOmschr2.Size = new System.Drawing.Size(152, 21);
            this.cmbOmschr2.Sorted = true;
            this.cmbOmschr2.TabIndex = 30;
            // 
            // cmbGroep2
            // 
            this.cmbGroep2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroep2.FormattingEnabled = true;
            this.cmbGroep2.Location = new System.Drawing.Point(48, 22);
            this.cmbGroep2.MaxDropDownItems = 24;
            this.cmbGroep2.Name = "cmbGroep2";
            this.cmbGroep2.Size = new System.Drawing.Size(152, 21);
            this.cmbGroep2.Sorted = true;
            this.cmbGroep2.TabIndex = 29;
            // 
            // lblActie2
            // 
            this.lblActie2.Location = new System.Drawing.Point(4, 85);
            this.lblActie2.Name = "lblActie2";
            this.lblActie2.Size = new System.Drawing.Size(45, 13);
            this.lblActie2.TabIndex = 2;
            this.lblActie2.Text = "Actie:";
            this.lblActie2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOmschr2
            // 
            this.lblOmschr2.Location = new System.Drawing.Point(3, 55);
            this.lblOmschr2.Name = "lblOmschr2";
            this.lblOmschr2.Size = new System.Drawing.Size(46, 13);
            this.lblOmschr2.TabIndex = 1;
            this.lblOmschr2.Text = "Omschr:";
            this.lblOmschr2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGroep2
            // 
            this.lblGroep2.Location = new System.Drawing.Point(3, 25);
            this.lblGroep2.Name = "lblGroep2";
            this.lblGroep2.Size = new System.Drawing.Size(46, 13);
            this.lblGroep2.TabIndex = 0;
            this.lblGroep2.Text = "Groep:";
            this.lblGroep2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tsProgEdit
            // 
            this.tsProgEdit.AutoSize = false;
            this.tsProgEdit.BackColor = System.Drawing.Color.DimGray;
            this.tsProgEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsProgEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsProgEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveProgTSButton,
            this.ExitProgTSButton,
            this.toolStripSeparator1,
            this.DeleteProgTSButton});
            this.tsProgEdit.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsProgEdit.Location = new System.Drawing.Point(0, 327);
            this.tsProgEdit.Name = "tsProgEdit";
            this.tsProgEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsProgEdit.Size = new System.Drawing.Size(997, 50);
            this.tsProgEdit.TabIndex = 38;
            this.tsProgEdit.Text = "toolStrip1";
            // 
            // SaveProgTSButton
            // 
            this.SaveProgTSButton.BackColor = System.Drawing.Color.Gainsboro;
            this.SaveProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveProgTSButton.Margin = new System.Windows.Forms.Padding(16, 10, 10, 10);
            this.SaveProgTSButton.Name = "SaveProgTSButton";
            this.SaveProgTSButton.Padding = new System.Windows.Forms.Padding(5);
            this.SaveProgTSButton.Size = new System.Drawing.Size(59, 30);
            this.SaveProgTSButton.Text = "Bewaar";
            this.SaveProgTSButton.Click += new System.EventHandler(this.SaveProgTSButton_Click);
            // 
            // ExitProgTSButton
            // 
            this.ExitProgTSButton.BackColor = System.Drawing.Color.Gainsboro;
            this.ExitProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExitProgTSButton.Margin = new System.Windows.Forms.Padding(16, 10, 10, 10);
            this.ExitProgTSButton.Name = "ExitProgTSButton";
            this.ExitProgTSButton.Padding = new System.Windows.Forms.Padding(5);
            this.ExitProgTSButton.Size = new System.Drawing.Size(64, 30);
            this.ExitProgTSButton.Text = "Verlaten";
            this.ExitProgTSButton.Click += new System.EventHandler(this.ExitProgTSButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // DeleteProgTSButton
            // 
            this.DeleteProgTSButton.BackColor = System.Drawing.Color.RosyBrown;
            this.DeleteProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteProgTSButton.Margin = new System.Windows.Forms.Padding(16, 10, 10, 10);
            this.DeleteProgTSButton.Name = "DeleteProgTSButton";
            this.DeleteProgTSButton.Padding = new System.Windows.Forms.Padding(5);
            this.DeleteProgTSButton.Size = new System.Drawing.Size(70, 30);
            this.DeleteProgTSButton.Text = "Verwijder";
            this.DeleteProgTSButton.Click += new System.EventHandler(this.DeleteProgTSButton_Click);
            // 
            // dbiListProg
            // 
            this.dbiListProg.BackColor = System.Drawing.Color.White;
            this.dbiListProg.BodyColumnEnd = 10;
            this.dbiListProg.BodyColumnStart = 1;
            this.dbiListProg.BodyForeColor = System.Drawing.Color.Firebrick;
            this.dbiListProg.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(123)))), ((int)(((byte)(68)))));
            this.dbiListProg.BorderType = Dbi.enumBorderType.Single;
            dbiColumnItem1.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem1.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem1.Text = "Groep";
            dbiColumnItem1.Width = 150;
            dbiColumnItem2.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem2.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem2.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem2.Text = "Omschrijving";
            dbiColumnItem3.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem3.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem3.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem3.Text = "Actie";
            dbiColumnItem4.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem4.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem4.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem4.Text = "Uur";
            dbiColumnItem5.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem5.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem5.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem5.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem5.Text = "Lichtsterkte";
            dbiColumnItem6.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem6.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem6.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem6.Text = "Dag / Datum";
            dbiColumnItem7.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem7.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem7.Text = "Groep";
            dbiColumnItem8.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem8.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem8.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem8.Text = "Omschrijving";
            dbiColumnItem9.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem9.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem9.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem9.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem9.Text = "Actie";
            dbiColumnItem10.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem10.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem10.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem10.Format.CheckBox = Dbi.enumCheckBox.None;
            dbiColumnItem10.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem10.Text = "Uur";
            dbiColumnItem11.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem11.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem11.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem11.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem11.Text = "Lichtsterkte";
            dbiColumnItem12.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem12.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem12.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.BackColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.BackColorTo = System.Drawing.Color.Empty;
            dbiColumnItem12.Format.ForeColor = System.Drawing.Color.Empty;
            dbiColumnItem12.Text = "On";
            this.dbiListProg.Columns.Add(dbiColumnItem1);
            this.dbiListProg.Columns.Add(dbiColumnItem2);
            this.dbiListProg.Columns.Add(dbiColumnItem3);
            this.dbiListProg.Columns.Add(dbiColumnItem4);
            this.dbiListProg.Columns.Add(dbiColumnItem5);
            this.dbiListProg.Columns.Add(dbiColumnItem6);
            this.dbiListProg.Columns.Add(dbiColumnItem7);
            this.dbiListProg.Columns.Add(dbiColumnItem8);
            this.dbiListProg.Columns.Add(dbiColumnItem9);
            this.dbiListProg.Columns.Add(dbiColumnItem10);
            this.dbiListProg.Columns.Add(dbiColumnItem11);
            this.dbiListProg.Columns.Add(dbiColumnItem12);
            this.dbiListProg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbiListProg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dbiListProg.HeaderBackColor = System.Drawing.Color.White;
            this.dbiListProg.HeaderBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListProg.HeaderBorder = Dbi.enumBorderType.Line;
            this.dbiListProg.HeaderFillType = Dbi.enumFillType.GradientVertical;
            this.dbiListProg.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.HeaderForeColor = System.Drawing.Color.Black;
            this.dbiListProg.HeaderHeight = 25;
            this.dbiListProg.HeaderStyle = Dbi.WinControl.enumStyle.Flat;
            this.dbiListProg.Location = new System.Drawing.Point(0, 0);
            this.dbiListProg.Name = "dbiListProg";
            this.dbiListProg.PrintPageFooterFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dbiPageSettings1.Color = true;
            dbiPageSettings1.Landscape = false;
            dbiPageSettings1.Margins = new System.Drawing.Printing.Margins(14, 14, 13, 13);
            dbiPageSettings1.PaperKind = System.Drawing.Printing.PaperKind.Letter;
            dbiPageSettings1.PaperName = "Letter";
            dbiPageSettings1.PaperSize = new System.Drawing.Size(850, 1100);
            this.dbiListProg.PrintPageSettings = dbiPageSettings1;
            this.dbiListProg.PrintPageSubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.PrintPageTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.SelectedBackColor = System.Drawing.Color.PowderBlue;
            this.dbiListProg.SelectedBorder = Dbi.enumBorderType.Line;
            this.dbiListProg.SelectedBorderColor = System.Drawing.Color.Gray;
            this.dbiListProg.SelectedForeColor = System.Drawing.Color.Tomato;
            this.dbiListProg.Size = new System.Drawing.Size(997, 221);
            this.dbiListProg.SortColumn = 1;
            this.dbiListProg.TabIndex = 47;
            this.dbiListProg.TitleAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dbiListProg.TitleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(234)))), ((int)(((byte)(181)))));
            this.dbiListProg.TitleBackColorTo = System.Drawing.Color.DarkGray;
            this.dbiListProg.TitleFillType = Dbi.enumFillType.GradientHorizontal;
            this.dbiListProg.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbiListProg.TitleHeight = 25;
            this.dbiListProg.TitleText = "Overzicht programmaties";
            this.dbiListProg.FirstDraw += new System.EventHandler(this.dbiListProg_FirstDraw);
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.DarkGray;
            this.footer.Controls.Add(this.tsProg);
            this.footer.Controls.Add(this.toolStrip1);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 660);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(997, 30);
            this.footer.TabIndex = 48;
            // 
            // tsProg
            // 
            this.tsProg.BackColor = System.Drawing.Color.Transparent;
            this.tsProg.Dock = System.Windows.Forms.DockStyle.Left;
            this.tsProg.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsProg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CollapsProgTSButton,
            this.ExpandProgTSButton,
            this.PrintProgTSButton});
            this.tsProg.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsProg.Location = new System.Drawing.Point(0, 0);
            this.tsProg.Name = "tsProg";
            this.tsProg.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsProg.Size = new System.Drawing.Size(210, 30);
            this.tsProg.TabIndex = 46;
            this.tsProg.Text = "toolStrip1";
            // 
            // CollapsProgTSButton
            // 
            this.CollapsProgTSButton.AutoToolTip = false;
            this.CollapsProgTSButton.BackColor = System.Drawing.Color.Gainsboro;
            this.CollapsProgTSButton.Image = global::MaxTool.Properties.Resources.VW_SMLIC;
            this.CollapsProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CollapsProgTSButton.Margin = new System.Windows.Forms.Padding(2);
            this.CollapsProgTSButton.Name = "CollapsProgTSButton";
            this.CollapsProgTSButton.Size = new System.Drawing.Size(72, 26);
            this.CollapsProgTSButton.Text = "Collapse";
            this.CollapsProgTSButton.Click += new System.EventHandler(this.CollapsProgTSButton_Click);
            // 
            // ExpandProgTSButton
            // 
            this.ExpandProgTSButton.AutoToolTip = false;
            this.ExpandProgTSButton.BackColor = System.Drawing.Color.Gainsboro;
            this.ExpandProgTSButton.Image = global::MaxTool.Properties.Resources.VW_DTLS;
            this.ExpandProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExpandProgTSButton.Margin = new System.Windows.Forms.Padding(2);
            this.ExpandProgTSButton.Name = "ExpandProgTSButton";
            this.ExpandProgTSButton.Size = new System.Drawing.Size(65, 26);
            this.ExpandProgTSButton.Text = "Expand";
            this.ExpandProgTSButton.Click += new System.EventHandler(this.ExpandProgTSButton_Click);
            // 
            // PrintProgTSButton
            // 
            this.PrintProgTSButton.AutoToolTip = false;
            this.PrintProgTSButton.BackColor = System.Drawing.Color.Gainsboro;
            this.PrintProgTSButton.Image = global::MaxTool.Properties.Resources.Printer;
            this.PrintProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintProgTSButton.Margin = new System.Windows.Forms.Padding(2);
            this.PrintProgTSButton.Name = "PrintProgTSButton";
            this.PrintProgTSButton.Size = new System.Drawing.Size(56, 26);
            this.PrintProgTSButton.Text = "Print";
            this.PrintProgTSButton.Click += new System.EventHandler(this.PrintProgTSButton_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WriteProgTSButton,
            this.ReadProgTSButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(845, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.toolStrip1.Size = new System.Drawing.Size(152, 30);
            this.toolStrip1.TabIndex = 47;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // WriteProgTSButton
            // 
            this.WriteProgTSButton.AutoToolTip = false;
            this.WriteProgTSButton.BackColor = System.Drawing.Color.DimGray;
            this.WriteProgTSButton.ForeColor = System.Drawing.Color.White;
            this.WriteProgTSButton.Image = global::MaxTool.Properties.Resources.Export;
            this.WriteProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteProgTSButton.Margin = new System.Windows.Forms.Padding(2);
            this.WriteProgTSButton.Name = "WriteProgTSButton";
            this.WriteProgTSButton.Size = new System.Drawing.Size(77, 26);
            this.WriteProgTSButton.Text = "Versturen";
            this.WriteProgTSButton.Click += new System.EventHandler(this.WriteProgTSButton_Click);
            // 
            // ReadProgTSButton
            // 
            this.ReadProgTSButton.AutoToolTip = false;
            this.ReadProgTSButton.BackColor = System.Drawing.Color.DimGray;
            this.ReadProgTSButton.ForeColor = System.Drawing.Color.White;
            this.ReadProgTSButton.Image = global::MaxTool.Properties.Resources.Import;
            this.ReadProgTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadProgTSButton.Margin = new System.Windows.Forms.Padding(2);
            this.ReadProgTSButton.Name = "ReadProgTSButton";
            this.ReadProgTSButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ReadProgTSButton.Size = new System.Drawing.Size(64, 26);
            this.ReadProgTSButton.Text = "Inlezen";
            this.ReadProgTSButton.Click += new System.EventHandler(this.ReadProgTSButton_Click);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.Color.DarkGray;
            this.header.Controls.Add(this.toolStrip2);
            this.header.Controls.Add(this.lblOverzichtTitel);
            this.header.Dock = System.Windows.Forms.DockStyle.Top;
            this.header.Location = new System.Drawing.Point(0, 0);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(997, 62);
            this.header.TabIndex = 49;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewProg,
            this.btnEditNames});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 35);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(245, 27);
            this.toolStrip2.TabIndex = 67;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // btnNewProg
            // 
            this.btnNewProg.BackColor = System.Drawing.Color.Gainsboro;
            this.btnNewProg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNewProg.Image = ((System.Drawing.Image)(resources.GetObject("btnNewProg.Image")));
            this.btnNewProg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewProg.Margin = new System.Windows.Forms.Padding(2);
            this.btnNewProg.Name = "btnNewProg";
            this.btnNewProg.Size = new System.Drawing.Size(130, 23);
            this.btnNewProg.Text = "Nieuwe programmatie";
            this.btnNewProg.Click += new System.EventHandler(this.NewProgTSButton_Click);
            // 
            // btnEditNames
            // 
            this.btnEditNames.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEditNames.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnEditNames.Image = ((System.Drawing.Image)(resources.GetObject("btnEditNames.Image")));
            this.btnEditNames.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditNames.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditNames.Name = "btnEditNames";
            this.btnEditNames.Size = new System.Drawing.Size(104, 23);
            this.btnEditNames.Text = "Namen bewerken";
            this.btnEditNames.Click += new System.EventHandler(this.EditProgBenaming_Click);
            // 
            // lblOverzichtTitel
            // 
            this.lblOverzichtTitel.BackColor = System.Drawing.Color.DarkGray;
            this.lblOverzichtTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOverzichtTitel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOverzichtTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOverzichtTitel.Location = new System.Drawing.Point(0, 0);
            this.lblOverzichtTitel.Name = "lblOverzichtTitel";
            this.lblOverzichtTitel.Padding = new System.Windows.Forms.Padding(5);
            this.lblOverzichtTitel.Size = new System.Drawing.Size(997, 35);
            this.lblOverzichtTitel.TabIndex = 66;
            this.lblOverzichtTitel.Text = "lblButtonTitel";
            this.lblOverzichtTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // body
            // 
            this.body.Controls.Add(this.dbiListProg);
            this.body.Controls.Add(this.panelProgDetail);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 62);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(997, 598);
            this.body.TabIndex = 50;
            // 
            // UCProg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.body);
            this.Controls.Add(this.header);
            this.Controls.Add(this.footer);
            this.Name = "UCProg";
            this.Size = new System.Drawing.Size(997, 690);
            this.panelProgDetail.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grpDateTime.ResumeLayout(false);
            this.grpDateTime.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlControle.ResumeLayout(false);
            this.pnlControle.PerformLayout();
            this.grbProgStart.ResumeLayout(false);
            this.grbProgStart.PerformLayout();
            this.pnlStartLightCondition.ResumeLayout(false);
            this.pnlStartLightCondition.PerformLayout();
            this.grbProgStop.ResumeLayout(false);
            this.grbProgStop.PerformLayout();
            this.pnlEndLightCondition.ResumeLayout(false);
            this.pnlEndLightCondition.PerformLayout();
            this.tsProgEdit.ResumeLayout(false);
            this.tsProgEdit.PerformLayout();
            this.footer.ResumeLayout(false);
            this.footer.PerformLayout();
            this.tsProg.ResumeLayout(false);
            this.tsProg.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.header.ResumeLayout(false);
            this.header.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.body.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.Panel panelProgDetail;
        private System.Windows.Forms.ToolStrip tsProgEdit;
        private System.Windows.Forms.ToolStripButton ExitProgTSButton;
        private System.Windows.Forms.ToolStripButton DeleteProgTSButton;
        private System.Windows.Forms.ToolStripButton SaveProgTSButton;
        public System.Windows.Forms.CheckBox chbProgOn;
        private System.Windows.Forms.Panel pnlControle;
        public System.Windows.Forms.RadioButton rbControle0;
        public System.Windows.Forms.RadioButton rbControle1;
        public System.Windows.Forms.RadioButton rbControle2;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DateTimePicker dtpDatum;
        public System.Windows.Forms.ComboBox cmbDag;
        public System.Windows.Forms.RadioButton rbDate;
        public System.Windows.Forms.RadioButton rbDag;
        private System.Windows.Forms.GroupBox grbProgStop;
        public System.Windows.Forms.Label lblEinde;
        public System.Windows.Forms.CheckBox chbLdr2;
        public System.Windows.Forms.RadioButton rbLdr2plus;
        public System.Windows.Forms.RadioButton rbLdr2min;
        public System.Windows.Forms.DateTimePicker dtpUur2;
        public System.Windows.Forms.ComboBox cmbActie2;
        public System.Windows.Forms.ComboBox cmbOmschr2;
        public System.Windows.Forms.ComboBox cmbLdr2;
        public System.Windows.Forms.ComboBox cmbGroep2;
        private System.Windows.Forms.Label lblActie2;
        private System.Windows.Forms.Label lblOmschr2;
        private System.Windows.Forms.Label lblUur2;
        private System.Windows.Forms.Label lblGroep2;
        private System.Windows.Forms.GroupBox grbProgStart;
        public System.Windows.Forms.Label lblStart;
        public System.Windows.Forms.CheckBox chbLdr1;
        public System.Windows.Forms.RadioButton rbLdr1plus;
        public System.Windows.Forms.RadioButton rbLdr1min;
        public System.Windows.Forms.DateTimePicker dtpUur1;
        public System.Windows.Forms.ComboBox cmbActie1;
        public System.Windows.Forms.ComboBox cmbOmschr1;
        public System.Windows.Forms.ComboBox cmbLdr1;
        public System.Windows.Forms.ComboBox cmbGroep1;
        private System.Windows.Forms.Label lblActie1;
        private System.Windows.Forms.Label lblOmschr1;
        private System.Windows.Forms.Label lblUur1;
        private System.Windows.Forms.Label lblGroep1;
        public System.Windows.Forms.ComboBox cmbProgGroep;
        internal System.Windows.Forms.Label lblProgrammatieGroep;
        public Dbi.WinControl.List.dbiList dbiListProg;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton WriteProgTSButton;
        private System.Windows.Forms.ToolStripButton ReadProgTSButton;
        private System.Windows.Forms.ToolStrip tsProg;
        private System.Windows.Forms.ToolStripButton CollapsProgTSButton;
        private System.Windows.Forms.ToolStripButton ExpandProgTSButton;
        private System.Windows.Forms.ToolStripButton PrintProgTSButton;
        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Panel body;
        public System.Windows.Forms.Label lblOverzichtTitel;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnEditNames;
        private System.Windows.Forms.ToolStripButton btnNewProg;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TextBox tbProgName;
        private System.Windows.Forms.GroupBox grpDateTime;
        private System.Windows.Forms.CheckBox chkStartConditions;
        private System.Windows.Forms.ComboBox cmbStartCondition;
        private System.Windows.Forms.CheckBox chkEndConditions;
        private System.Windows.Forms.ComboBox cmbEndCondition;
        private System.Windows.Forms.Label lblStartConditions;
        private System.Windows.Forms.Label lblStartLightCondition;
        private System.Windows.Forms.Label lblEndConditions;
        private System.Windows.Forms.Label lblEndLightCondition;
        private System.Windows.Forms.Panel pnlStartLightCondition;
        private System.Windows.Forms.Panel pnlEndLightCondition;
    }
}
