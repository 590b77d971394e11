namespace MaxTool.Configuration
{
    partial class UCConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.miniToolStrip = new System.Windows.Forms.ToolStrip();
            this.footer = new System.Windows.Forms.Panel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnStartScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsAddModule = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnGroups = new System.Windows.Forms.ToolStripButton();
            this.tsConfig = new System.Windows.Forms.ToolStrip();
            this.WriteConfigTSButton = new System.Windows.Forms.ToolStripButton();
            this.ReadConfigTSButton = new System.Windows.Forms.ToolStripButton();
            this.body = new System.Windows.Forms.Panel();
            this.bodyleft = new System.Windows.Forms.Panel();
            this.tabBody = new System.Windows.Forms.TabControl();
            this.tabModules = new System.Windows.Forms.TabPage();
            this.dgvConfigModules = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabGroups = new System.Windows.Forms.TabPage();
            this.dgvOutputs = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbGroupName = new System.Windows.Forms.TextBox();
            this.cmbGroups = new System.Windows.Forms.ComboBox();
            this.bodyright = new System.Windows.Forms.Panel();
            this.grbProject = new System.Windows.Forms.GroupBox();
            this.lblNTPSyncServer = new System.Windows.Forms.Label();
            this.tbNTPSyncIP3 = new System.Windows.Forms.TextBox();
            this.tbNTPSyncIP2 = new System.Windows.Forms.TextBox();
            this.tbNTPSyncIP1 = new System.Windows.Forms.TextBox();
            this.tbNTPSyncIP0 = new System.Windows.Forms.TextBox();
            this.chkNTPSync = new System.Windows.Forms.CheckBox();
            this.lblNTPSync = new System.Windows.Forms.Label();
            this.comboSensorLines = new System.Windows.Forms.ComboBox();
            this.lblSensorLines = new System.Windows.Forms.Label();
            this.lblTimeSecondFunction = new System.Windows.Forms.Label();
            this.comboTimeSecondFunction = new System.Windows.Forms.ComboBox();
            this.grbAudio = new System.Windows.Forms.GroupBox();
            this.comboAudio = new System.Windows.Forms.ComboBox();
            this.btnAudioConfig = new System.Windows.Forms.Button();
            this.lblOverzichtTitel = new System.Windows.Forms.Label();
            this.footer.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tsConfig.SuspendLayout();
            this.body.SuspendLayout();
            this.bodyleft.SuspendLayout();
            this.tabBody.SuspendLayout();
            this.tabModules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModules)).BeginInit();
            this.tabGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutputs)).BeginInit();
            this.panel1.SuspendLayout();
            this.bodyright.SuspendLayout();
            this.grbProject.SuspendLayout();
            this.grbAudio.SuspendLayout();
            this.SuspendLayout();
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.miniToolStrip.CanOverflow = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.miniToolStrip.Location = new System.Drawing.Point(107, 3);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.miniToolStrip.Size = new System.Drawing.Size(717, 25);
            this.miniToolStrip.TabIndex = 65;
            // 
            // footer
            // 
            this.footer.BackColor = System.Drawing.Color.DarkGray;
            this.footer.Controls.Add(this.toolStrip2);
            this.footer.Controls.Add(this.tsConfig);
            this.footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footer.Location = new System.Drawing.Point(0, 622);
            this.footer.Name = "footer";
            this.footer.Size = new System.Drawing.Size(878, 30);
            this.footer.TabIndex = 67;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnStartScan,
            this.toolStripSeparator2,
            this.tsAddModule,
            this.toolStripSeparator1,
            this.btnGroups});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip2.Size = new System.Drawing.Size(308, 30);
            this.toolStrip2.TabIndex = 67;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // btnStartScan
            // 
            this.btnStartScan.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnStartScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnStartScan.Image = ((System.Drawing.Image)(resources.GetObject("btnStartScan.Image")));
            this.btnStartScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnStartScan.Margin = new System.Windows.Forms.Padding(2);
            this.btnStartScan.Name = "btnStartScan";
            this.btnStartScan.Size = new System.Drawing.Size(94, 26);
            this.btnStartScan.Text = "Start adresseren";
            this.btnStartScan.Click += new System.EventHandler(this.btnStartScan_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // tsAddModule
            // 
            this.tsAddModule.BackColor = System.Drawing.Color.Gainsboro;
            this.tsAddModule.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsAddModule.Image = ((System.Drawing.Image)(resources.GetObject("tsAddModule.Image")));
            this.tsAddModule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddModule.Margin = new System.Windows.Forms.Padding(2);
            this.tsAddModule.Name = "tsAddModule";
            this.tsAddModule.Size = new System.Drawing.Size(77, 26);
            this.tsAddModule.Text = "Add module";
            this.tsAddModule.Click += new System.EventHandler(this.tsAddModule_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // btnGroups
            // 
            this.btnGroups.BackColor = System.Drawing.Color.Gainsboro;
            this.btnGroups.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnGroups.Image = ((System.Drawing.Image)(resources.GetObject("btnGroups.Image")));
            this.btnGroups.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGroups.Margin = new System.Windows.Forms.Padding(2);
            this.btnGroups.Name = "btnGroups";
            this.btnGroups.Size = new System.Drawing.Size(110, 26);
            this.btnGroups.Text = "Groepen bewerken";
            this.btnGroups.Click += new System.EventHandler(this.btnGroups_Click);
            // 
            // tsConfig
            // 
            this.tsConfig.BackColor = System.Drawing.Color.Transparent;
            this.tsConfig.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsConfig.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WriteConfigTSButton,
            this.ReadConfigTSButton});
            this.tsConfig.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsConfig.Location = new System.Drawing.Point(726, 0);
            this.tsConfig.Name = "tsConfig";
            this.tsConfig.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsConfig.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsConfig.Size = new System.Drawing.Size(152, 30);
            this.tsConfig.TabIndex = 66;
            this.tsConfig.Text = "toolStrip1";
            // 
            // WriteConfigTSButton
            // 
            this.WriteConfigTSButton.AutoToolTip = false;
            this.WriteConfigTSButton.BackColor = System.Drawing.Color.DimGray;
            this.WriteConfigTSButton.ForeColor = System.Drawing.Color.White;
            this.WriteConfigTSButton.Image = global::MaxTool.Properties.Resources.Export;
            this.WriteConfigTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteConfigTSButton.Margin = new System.Windows.Forms.Padding(2);
            this.WriteConfigTSButton.Name = "WriteConfigTSButton";
            this.WriteConfigTSButton.Size = new System.Drawing.Size(77, 26);
            this.WriteConfigTSButton.Text = "Versturen";
            this.WriteConfigTSButton.Click += new System.EventHandler(this.WriteConfigTSButton_Click);
            // 
            // ReadConfigTSButton
            // 
            this.ReadConfigTSButton.AutoToolTip = false;
            this.ReadConfigTSButton.BackColor = System.Drawing.Color.DimGray;
            this.ReadConfigTSButton.ForeColor = System.Drawing.Color.White;
            this.ReadConfigTSButton.Image = global::MaxTool.Properties.Resources.Import;
            this.ReadConfigTSButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadConfigTSButton.Margin = new System.Windows.Forms.Padding(2);
            this.ReadConfigTSButton.Name = "ReadConfigTSButton";
            this.ReadConfigTSButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ReadConfigTSButton.Size = new System.Drawing.Size(64, 26);
            this.ReadConfigTSButton.Text = "Inlezen";
            this.ReadConfigTSButton.Click += new System.EventHandler(this.ReadConfigTSButton_Click);
            // 
            // body
            // 
            this.body.Controls.Add(this.bodyleft);
            this.body.Controls.Add(this.bodyright);
            this.body.Controls.Add(this.lblOverzichtTitel);
            this.body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.body.Location = new System.Drawing.Point(0, 0);
            this.body.Name = "body";
            this.body.Size = new System.Drawing.Size(878, 622);
            this.body.TabIndex = 68;
            // 
            // bodyleft
            // 
            this.bodyleft.BackColor = System.Drawing.Color.White;
            this.bodyleft.Controls.Add(this.tabBody);
            this.bodyleft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyleft.Location = new System.Drawing.Point(0, 35);
            this.bodyleft.Name = "bodyleft";
            this.bodyleft.Size = new System.Drawing.Size(657, 587);
            this.bodyleft.TabIndex = 63;
            // 
            // tabBody
            // 
            this.tabBody.Controls.Add(this.tabModules);
            this.tabBody.Controls.Add(this.tabGroups);
            this.tabBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBody.Location = new System.Drawing.Point(0, 0);
            this.tabBody.Name = "tabBody";
            this.tabBody.SelectedIndex = 0;
            this.tabBody.Size = new System.Drawing.Size(657, 587);
            this.tabBody.TabIndex = 49;
            this.tabBody.SelectedIndexChanged += new System.EventHandler(this.tabBody_SelectedIndexChanged);
            // 
            // tabModules
            // 
            this.tabModules.Controls.Add(this.dgvConfigModules);
            this.tabModules.Location = new System.Drawing.Point(4, 22);
            this.tabModules.Name = "tabModules";
            this.tabModules.Padding = new System.Windows.Forms.Padding(3);
            this.tabModules.Size = new System.Drawing.Size(649, 561);
            this.tabModules.TabIndex = 0;
            this.tabModules.Text = "Modules";
            this.tabModules.UseVisualStyleBackColor = true;
            // 
            // dgvConfigModules
            // 
            this.dgvConfigModules.AllowUserToDeleteRows = false;
            this.dgvConfigModules.AllowUserToResizeColumns = false;
            this.dgvConfigModules.AllowUserToResizeRows = false;
            this.dgvConfigModules.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgvConfigModules.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvConfigModules.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfigModules.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvConfigModules.ColumnHeadersHeight = 25;
            this.dgvConfigModules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvConfigModules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConfigModules.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvConfigModules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConfigModules.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvConfigModules.Location = new System.Drawing.Point(3, 3);
            this.dgvConfigModules.Name = "dgvConfigModules";
            this.dgvConfigModules.ReadOnly = true;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfigModules.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgvConfigModules.RowHeadersVisible = false;
            this.dgvConfigModules.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvConfigModules.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvConfigModules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvConfigModules.Size = new System.Drawing.Size(643, 555);
            this.dgvConfigModules.TabIndex = 48;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Drukknop";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 90;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Tijdstip";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 120;
            // 
            // tabGroups
            // 
            this.tabGroups.Controls.Add(this.dgvOutputs);
            this.tabGroups.Controls.Add(this.panel1);
            this.tabGroups.Location = new System.Drawing.Point(4, 22);
            this.tabGroups.Name = "tabGroups";
            this.tabGroups.Padding = new System.Windows.Forms.Padding(3);
            this.tabGroups.Size = new System.Drawing.Size(649, 561);
            this.tabGroups.TabIndex = 1;
            this.tabGroups.Text = "Groups";
            this.tabGroups.UseVisualStyleBackColor = true;
            // 
            // dgvOutputs
            // 
            this.dgvOutputs.AllowUserToAddRows = false;
            this.dgvOutputs.AllowUserToDeleteRows = false;
            this.dgvOutputs.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOutputs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOutputs.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgvOutputs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOutputs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOutputs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOutputs.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOutputs.Location = new System.Drawing.Point(3, 35);
            this.dgvOutputs.Name = "dgvOutputs";
            this.dgvOutputs.RowHeadersVisible = false;
            this.dgvOutputs.ShowCellToolTips = false;
            this.dgvOutputs.Size = new System.Drawing.Size(643, 523);
            this.dgvOutputs.TabIndex = 1;
            this.dgvOutputs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOutputs_CellClick);
            this.dgvOutputs.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvOutputs_EditingControlShowing);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbGroupName);
            this.panel1.Controls.Add(this.cmbGroups);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(643, 32);
            this.panel1.TabIndex = 0;
            // 
            // tbGroupName
            // 
            this.tbGroupName.Location = new System.Drawing.Point(197, 3);
            this.tbGroupName.MaxLength = 32;
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new System.Drawing.Size(176, 20);
            this.tbGroupName.TabIndex = 1;
            this.tbGroupName.TextChanged += new System.EventHandler(this.tbGroupName_TextChanged);
            // 
            // cmbGroups
            // 
            this.cmbGroups.FormattingEnabled = true;
            this.cmbGroups.Location = new System.Drawing.Point(3, 3);
            this.cmbGroups.Name = "cmbGroups";
            this.cmbGroups.Size = new System.Drawing.Size(187, 21);
            this.cmbGroups.TabIndex = 0;
            this.cmbGroups.SelectedIndexChanged += new System.EventHandler(this.cmbGroups_SelectedIndexChanged);
            // 
            // bodyright
            // 
            this.bodyright.Controls.Add(this.grbProject);
            this.bodyright.Controls.Add(this.grbAudio);
            this.bodyright.Dock = System.Windows.Forms.DockStyle.Right;
            this.bodyright.Location = new System.Drawing.Point(657, 35);
            this.bodyright.Name = "bodyright";
            this.bodyright.Size = new System.Drawing.Size(221, 587);
            this.bodyright.TabIndex = 64;
            // 
            // grbProject
            // 
            this.grbProject.Controls.Add(this.lblNTPSyncServer);
            this.grbProject.Controls.Add(this.tbNTPSyncIP3);
            this.grbProject.Controls.Add(this.tbNTPSyncIP2);
            this.grbProject.Controls.Add(this.tbNTPSyncIP1);
            this.grbProject.Controls.Add(this.tbNTPSyncIP0);
            this.grbProject.Controls.Add(this.chkNTPSync);
            this.grbProject.Controls.Add(this.lblNTPSync);
            this.grbProject.Controls.Add(this.comboSensorLines);
            this.grbProject.Controls.Add(this.lblSensorLines);
            this.grbProject.Controls.Add(this.lblTimeSecondFunction);
            this.grbProject.Controls.Add(this.comboTimeSecondFunction);
            this.grbProject.ForeColor = System.Drawing.SystemColors.Control;
            this.grbProject.Location = new System.Drawing.Point(6, 0);
            this.grbProject.Name = "grbProject";
            this.grbProject.Size = new System.Drawing.Size(212, 229);
            this.grbProject.TabIndex = 63;
            this.grbProject.TabStop = false;
            this.grbProject.Text = "Project";
            // 
            // lblNTPSyncServer
            // 
            this.lblNTPSyncServer.AutoSize = true;
            this.lblNTPSyncServer.Location = new System.Drawing.Point(13, 175);
            this.lblNTPSyncServer.Name = "lblNTPSyncServer";
            this.lblNTPSyncServer.Size = new System.Drawing.Size(63, 13);
            this.lblNTPSyncServer.TabIndex = 10;
            this.lblNTPSyncServer.Text = "NTP Server";
            this.lblNTPSyncServer.Visible = false;
            // 
            // tbNTPSyncIP3
            // 
            this.tbNTPSyncIP3.Location = new System.Drawing.Point(152, 193);
            this.tbNTPSyncIP3.Name = "tbNTPSyncIP3";
            this.tbNTPSyncIP3.Size = new System.Drawing.Size(40, 20);
            this.tbNTPSyncIP3.TabIndex = 9;
            this.tbNTPSyncIP3.Text = "1";
            this.tbNTPSyncIP3.Visible = false;
            this.tbNTPSyncIP3.TextChanged += new System.EventHandler(this.tbNTPSyncIP_TextChanged);
            // 
            // tbNTPSyncIP2
            // 
            this.tbNTPSyncIP2.Location = new System.Drawing.Point(107, 193);
            this.tbNTPSyncIP2.Name = "tbNTPSyncIP2";
            this.tbNTPSyncIP2.Size = new System.Drawing.Size(40, 20);
            this.tbNTPSyncIP2.TabIndex = 8;
            this.tbNTPSyncIP2.Text = "199";
            this.tbNTPSyncIP2.Visible = false;
            this.tbNTPSyncIP2.TextChanged += new System.EventHandler(this.tbNTPSyncIP_TextChanged);
            // 
            // tbNTPSyncIP1
            // 
            this.tbNTPSyncIP1.Location = new System.Drawing.Point(61, 193);
            this.tbNTPSyncIP1.Name = "tbNTPSyncIP1";
            this.tbNTPSyncIP1.Size = new System.Drawing.Size(40, 20);
            this.tbNTPSyncIP1.TabIndex = 7;
            this.tbNTPSyncIP1.Text = "77";
            this.tbNTPSyncIP1.Visible = false;
            this.tbNTPSyncIP1.TextChanged += new System.EventHandler(this.tbNTPSyncIP_TextChanged);
            // 
            // tbNTPSyncIP0
            // 
            this.tbNTPSyncIP0.Location = new System.Drawing.Point(16, 193);
            this.tbNTPSyncIP0.Name = "tbNTPSyncIP0";
            this.tbNTPSyncIP0.Size = new System.Drawing.Size(40, 20);
            this.tbNTPSyncIP0.TabIndex = 6;
            this.tbNTPSyncIP0.Text = "185";
            this.tbNTPSyncIP0.Visible = false;
            this.tbNTPSyncIP0.TextChanged += new System.EventHandler(this.tbNTPSyncIP_TextChanged);
            // 
            // chkNTPSync
            // 
            this.chkNTPSync.AutoSize = true;
            this.chkNTPSync.Location = new System.Drawing.Point(16, 148);
            this.chkNTPSync.Name = "chkNTPSync";
            this.chkNTPSync.Size = new System.Drawing.Size(53, 17);
            this.chkNTPSync.TabIndex = 5;
            this.chkNTPSync.Text = "Actief";
            this.chkNTPSync.UseVisualStyleBackColor = true;
            this.chkNTPSync.Visible = false;
            this.chkNTPSync.CheckedChanged += new System.EventHandler(this.chkNTPSync_CheckedChanged);
            // 
            // lblNTPSync
            // 
            this.lblNTPSync.AutoSize = true;
            this.lblNTPSync.Location = new System.Drawing.Point(13, 131);
            this.lblNTPSync.Name = "lblNTPSync";
            this.lblNTPSync.Size = new System.Drawing.Size(94, 13);
            this.lblNTPSync.TabIndex = 4;
            this.lblNTPSync.Text = "Tijd synchronisatie";
            this.lblNTPSync.Visible = false;
            // 
            // comboSensorLines
            // 
            this.comboSensorLines.FormattingEnabled = true;
            this.comboSensorLines.Location = new System.Drawing.Point(16, 90);
            this.comboSensorLines.Name = "comboSensorLines";
            this.comboSensorLines.Size = new System.Drawing.Size(176, 21);
            this.comboSensorLines.TabIndex = 3;
            this.comboSensorLines.SelectedIndexChanged += new System.EventHandler(this.comboSensorLines_SelectedIndexChanged);
            // 
            // lblSensorLines
            // 
            this.lblSensorLines.AutoSize = true;
            this.lblSensorLines.Location = new System.Drawing.Point(13, 74);
            this.lblSensorLines.Name = "lblSensorLines";
            this.lblSensorLines.Size = new System.Drawing.Size(67, 13);
            this.lblSensorLines.TabIndex = 2;
            this.lblSensorLines.Text = "Sensor lijnen";
            // 
            // lblTimeSecondFunction
            // 
            this.lblTimeSecondFunction.AutoSize = true;
            this.lblTimeSecondFunction.Location = new System.Drawing.Point(13, 20);
            this.lblTimeSecondFunction.Name = "lblTimeSecondFunction";
            this.lblTimeSecondFunction.Size = new System.Drawing.Size(74, 13);
            this.lblTimeSecondFunction.TabIndex = 1;
            this.lblTimeSecondFunction.Text = "Tijd 2e functie";
            // 
            // comboTimeSecondFunction
            // 
            this.comboTimeSecondFunction.FormattingEnabled = true;
            this.comboTimeSecondFunction.Location = new System.Drawing.Point(16, 36);
            this.comboTimeSecondFunction.Name = "comboTimeSecondFunction";
            this.comboTimeSecondFunction.Size = new System.Drawing.Size(176, 21);
            this.comboTimeSecondFunction.TabIndex = 0;
            this.comboTimeSecondFunction.SelectedIndexChanged += new System.EventHandler(this.comboTimeSecondFunction_SelectedIndexChanged);
            // 
            // grbAudio
            // 
            this.grbAudio.BackColor = System.Drawing.Color.DimGray;
            this.grbAudio.Controls.Add(this.comboAudio);
            this.grbAudio.Controls.Add(this.btnAudioConfig);
            this.grbAudio.ForeColor = System.Drawing.SystemColors.Control;
            this.grbAudio.Location = new System.Drawing.Point(6, 235);
            this.grbAudio.Name = "grbAudio";
            this.grbAudio.Size = new System.Drawing.Size(212, 117);
            this.grbAudio.TabIndex = 62;
            this.grbAudio.TabStop = false;
            this.grbAudio.Text = "Audio:";
            // 
            // comboAudio
            // 
            this.comboAudio.FormattingEnabled = true;
            this.comboAudio.Location = new System.Drawing.Point(16, 36);
            this.comboAudio.Name = "comboAudio";
            this.comboAudio.Size = new System.Drawing.Size(176, 21);
            this.comboAudio.TabIndex = 58;
            this.comboAudio.SelectedIndexChanged += new System.EventHandler(this.comboAudio_SelectedIndexChanged);
            // 
            // btnAudioConfig
            // 
            this.btnAudioConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAudioConfig.Location = new System.Drawing.Point(16, 74);
            this.btnAudioConfig.Name = "btnAudioConfig";
            this.btnAudioConfig.Size = new System.Drawing.Size(176, 22);
            this.btnAudioConfig.TabIndex = 57;
            this.btnAudioConfig.Text = "Config";
            this.btnAudioConfig.UseVisualStyleBackColor = true;
            this.btnAudioConfig.Click += new System.EventHandler(this.btnAudioConfig_Click);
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
            this.lblOverzichtTitel.Size = new System.Drawing.Size(878, 35);
            this.lblOverzichtTitel.TabIndex = 65;
            this.lblOverzichtTitel.Text = "lblButtonTitel";
            this.lblOverzichtTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.body);
            this.Controls.Add(this.footer);
            this.Name = "UCConfig";
            this.Size = new System.Drawing.Size(878, 652);
            this.footer.ResumeLayout(false);
            this.footer.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tsConfig.ResumeLayout(false);
            this.tsConfig.PerformLayout();
            this.body.ResumeLayout(false);
            this.bodyleft.ResumeLayout(false);
            this.tabBody.ResumeLayout(false);
            this.tabModules.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModules)).EndInit();
            this.tabGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOutputs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.bodyright.ResumeLayout(false);
            this.grbProject.ResumeLayout(false);
            this.grbProject.PerformLayout();
            this.grbAudio.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private int BarPosition;
        private string ColName;
        System.Windows.Forms.ToolStrip miniToolStrip;
        private bool scanning = false;
        public enum dgvConfigColumns
        {
            Address,
            Type,
            Version,
            Config,
            ChangeAddress,
            Delete
        }
        private System.Windows.Forms.Panel footer;
        private System.Windows.Forms.Panel body;
        private System.Windows.Forms.Panel bodyleft;
        public System.Windows.Forms.DataGridView dgvConfigModules;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        public System.Windows.Forms.Label lblOverzichtTitel;
        // This timer to check if response is received
        private System.Windows.Forms.Timer timerScanning = new System.Windows.Forms.Timer();
        // this timer is used to stop scanning after 4 minutes scanning
        private System.Windows.Forms.Timer timerScanTimeout = new System.Windows.Forms.Timer();
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnStartScan;
        private System.Windows.Forms.ToolStrip tsConfig;
        public System.Windows.Forms.ToolStripButton WriteConfigTSButton;
        private System.Windows.Forms.ToolStripButton ReadConfigTSButton;
        private System.Windows.Forms.Panel bodyright;
        private System.Windows.Forms.ToolStripButton btnGroups;
        private System.Windows.Forms.GroupBox grbAudio;
        private System.Windows.Forms.Button btnAudioConfig;
        private System.Windows.Forms.GroupBox grbProject;
        private System.Windows.Forms.Label lblTimeSecondFunction;
        private System.Windows.Forms.ComboBox comboTimeSecondFunction;
        private System.Windows.Forms.ComboBox comboSensorLines;
        private System.Windows.Forms.Label lblSensorLines;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsAddModule;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabControl tabBody;
        private System.Windows.Forms.TabPage tabModules;
        private System.Windows.Forms.TabPage tabGroups;
        private System.Windows.Forms.DataGridView dgvOutputs;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbGroupName;
        private System.Windows.Forms.ComboBox cmbGroups;
        private System.Windows.Forms.TextBox tbNTPSyncIP0;
        private System.Windows.Forms.CheckBox chkNTPSync;
        private System.Windows.Forms.Label lblNTPSync;
        private System.Windows.Forms.TextBox tbNTPSyncIP1;
        private System.Windows.Forms.Label lblNTPSyncServer;
        private System.Windows.Forms.TextBox tbNTPSyncIP3;
        private System.Windows.Forms.TextBox tbNTPSyncIP2;
        private System.Windows.Forms.ComboBox comboAudio;
    }
}
