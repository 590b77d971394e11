namespace MaxTool.Configuration
{
    partial class ConfigProDimmer
    {
        /// <summary>
        /// Vereiste designervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gebruikte resources opschonen.
        /// </summary>
        /// <param name="disposing">true als beheerde resources moeten worden verwijderd; anders false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Vereiste methode voor Designer-ondersteuning. De inhoud van de methode
        /// hieronder kan niet worden gewijzigd met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigProDimmer));
            this.topNavigation = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.trackMinimumLevel = new System.Windows.Forms.TrackBar();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabDimSettings = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblMinimumLevel = new System.Windows.Forms.Label();
            this.lblRunspeed = new System.Windows.Forms.Label();
            this.lblRunspeedValue = new System.Windows.Forms.Label();
            this.lblStopTime = new System.Windows.Forms.Label();
            this.lblStopJump = new System.Windows.Forms.Label();
            this.lblStopTimeValue = new System.Windows.Forms.Label();
            this.lblStopJumpValue = new System.Windows.Forms.Label();
            this.lblSoftStop = new System.Windows.Forms.Label();
            this.chkSoftStop = new System.Windows.Forms.CheckBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblStartTimeValue = new System.Windows.Forms.Label();
            this.lblStartLevelValue = new System.Windows.Forms.Label();
            this.lblStartLevel = new System.Windows.Forms.Label();
            this.lblSoftStart = new System.Windows.Forms.Label();
            this.chkSoftStart = new System.Windows.Forms.CheckBox();
            this.lblMaximumLevel = new System.Windows.Forms.Label();
            this.lblMaximumLevelValue = new System.Windows.Forms.Label();
            this.pnlRunspeed = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMinRunspeed = new System.Windows.Forms.Button();
            this.trackRunspeed = new System.Windows.Forms.TrackBar();
            this.btnPlusRunspeed = new System.Windows.Forms.Button();
            this.lblMinimumLevelValue = new System.Windows.Forms.Label();
            this.pnlMinimumLevel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMinMinimumLevel = new System.Windows.Forms.Button();
            this.btnPlusMinimumLevel = new System.Windows.Forms.Button();
            this.pnlMaximumLevel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMinMaximumLevel = new System.Windows.Forms.Button();
            this.trackMaximumLevel = new System.Windows.Forms.TrackBar();
            this.btnPlusMaximumLevel = new System.Windows.Forms.Button();
            this.pnlStartLevel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMinStartLevel = new System.Windows.Forms.Button();
            this.trackStartLevel = new System.Windows.Forms.TrackBar();
            this.btnPlusStartLevel = new System.Windows.Forms.Button();
            this.pnlStartTime = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMinStartTime = new System.Windows.Forms.Button();
            this.trackStartTime = new System.Windows.Forms.TrackBar();
            this.btnPlusStartTime = new System.Windows.Forms.Button();
            this.pnlStopJump = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMinStopJump = new System.Windows.Forms.Button();
            this.trackStopJump = new System.Windows.Forms.TrackBar();
            this.btnPlusStopJump = new System.Windows.Forms.Button();
            this.pnlStopTime = new System.Windows.Forms.FlowLayoutPanel();
            this.btnMinStopTime = new System.Windows.Forms.Button();
            this.trackStopTime = new System.Windows.Forms.TrackBar();
            this.btnPlusStopTime = new System.Windows.Forms.Button();
            this.btnTestMinimum = new System.Windows.Forms.Button();
            this.btnTestMaximum = new System.Windows.Forms.Button();
            this.btnTestStart = new System.Windows.Forms.Button();
            this.btnTestStop = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.pnlCapInd = new System.Windows.Forms.FlowLayoutPanel();
            this.radioCap = new System.Windows.Forms.RadioButton();
            this.radioInd = new System.Windows.Forms.RadioButton();
            this.comboDaliAdress = new System.Windows.Forms.ComboBox();
            this.lblCapInd = new System.Windows.Forms.Label();
            this.tabDimSync = new System.Windows.Forms.TabPage();
            this.comboSyncOutput = new System.Windows.Forms.ComboBox();
            this.lblSyncOutput = new System.Windows.Forms.Label();
            this.topNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackMinimumLevel)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabDimSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlRunspeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackRunspeed)).BeginInit();
            this.pnlMinimumLevel.SuspendLayout();
            this.pnlMaximumLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackMaximumLevel)).BeginInit();
            this.pnlStartLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackStartLevel)).BeginInit();
            this.pnlStartTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackStartTime)).BeginInit();
            this.pnlStopJump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackStopJump)).BeginInit();
            this.pnlStopTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackStopTime)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlCapInd.SuspendLayout();
            this.tabDimSync.SuspendLayout();
            this.SuspendLayout();
            // 
            // topNavigation
            // 
            this.topNavigation.Controls.Add(this.btnNext);
            this.topNavigation.Controls.Add(this.btnPrev);
            this.topNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.topNavigation.Location = new System.Drawing.Point(0, 0);
            this.topNavigation.Name = "topNavigation";
            this.topNavigation.Size = new System.Drawing.Size(520, 29);
            this.topNavigation.TabIndex = 2;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(486, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(30, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = ">>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(4, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(30, 23);
            this.btnPrev.TabIndex = 0;
            this.btnPrev.Text = "<<";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // trackMinimumLevel
            // 
            this.trackMinimumLevel.AutoSize = false;
            this.trackMinimumLevel.Location = new System.Drawing.Point(27, 0);
            this.trackMinimumLevel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackMinimumLevel.Maximum = 99;
            this.trackMinimumLevel.Name = "trackMinimumLevel";
            this.trackMinimumLevel.Size = new System.Drawing.Size(120, 24);
            this.trackMinimumLevel.TabIndex = 6;
            this.trackMinimumLevel.Scroll += new System.EventHandler(this.trackBar_Scroll);
            this.trackMinimumLevel.ValueChanged += new System.EventHandler(this.trackMinimumLevel_ValueChanged);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabDimSettings);
            this.tabControl.Controls.Add(this.tabDimSync);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 29);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(520, 449);
            this.tabControl.TabIndex = 3;
            // 
            // tabDimSettings
            // 
            this.tabDimSettings.Controls.Add(this.tableLayoutPanel1);
            this.tabDimSettings.Location = new System.Drawing.Point(4, 22);
            this.tabDimSettings.Name = "tabDimSettings";
            this.tabDimSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabDimSettings.Size = new System.Drawing.Size(512, 423);
            this.tabDimSettings.TabIndex = 0;
            this.tabDimSettings.Text = "Dimmerinstellingen";
            this.tabDimSettings.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.Controls.Add(this.btnReset, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMinimumLevel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblRunspeed, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblRunspeedValue, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblStopTime, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblStopJump, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblStopTimeValue, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblStopJumpValue, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblSoftStop, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.chkSoftStop, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblStartTime, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblStartTimeValue, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblStartLevelValue, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblStartLevel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblSoftStart, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.chkSoftStart, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblMaximumLevel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblMaximumLevelValue, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlRunspeed, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblMinimumLevelValue, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlMinimumLevel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlMaximumLevel, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlStartLevel, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.pnlStartTime, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.pnlStopJump, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.pnlStopTime, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.btnTestMinimum, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnTestMaximum, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnTestStart, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnTestStop, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.pnlCapInd, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCapInd, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.tableLayoutPanel1.RowCount = 12;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(506, 417);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.RosyBrown;
            this.btnReset.Location = new System.Drawing.Point(213, 23);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblMinimumLevel
            // 
            this.lblMinimumLevel.AutoSize = true;
            this.lblMinimumLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinimumLevel.Location = new System.Drawing.Point(23, 139);
            this.lblMinimumLevel.Name = "lblMinimumLevel";
            this.lblMinimumLevel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMinimumLevel.Size = new System.Drawing.Size(97, 18);
            this.lblMinimumLevel.TabIndex = 2;
            this.lblMinimumLevel.Text = "Minimum niveau";
            // 
            // lblRunspeed
            // 
            this.lblRunspeed.AutoSize = true;
            this.lblRunspeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunspeed.Location = new System.Drawing.Point(23, 109);
            this.lblRunspeed.Name = "lblRunspeed";
            this.lblRunspeed.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblRunspeed.Size = new System.Drawing.Size(101, 18);
            this.lblRunspeed.TabIndex = 0;
            this.lblRunspeed.Text = "Manueel dimmen";
            // 
            // lblRunspeedValue
            // 
            this.lblRunspeedValue.AutoSize = true;
            this.lblRunspeedValue.Location = new System.Drawing.Point(423, 109);
            this.lblRunspeedValue.Name = "lblRunspeedValue";
            this.lblRunspeedValue.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblRunspeedValue.Size = new System.Drawing.Size(21, 23);
            this.lblRunspeedValue.TabIndex = 19;
            this.lblRunspeedValue.Text = "2 s";
            // 
            // lblStopTime
            // 
            this.lblStopTime.AutoSize = true;
            this.lblStopTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopTime.Location = new System.Drawing.Point(23, 349);
            this.lblStopTime.Name = "lblStopTime";
            this.lblStopTime.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblStopTime.Size = new System.Drawing.Size(65, 18);
            this.lblStopTime.TabIndex = 12;
            this.lblStopTime.Text = "Soft stop tijd";
            // 
            // lblStopJump
            // 
            this.lblStopJump.AutoSize = true;
            this.lblStopJump.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStopJump.Location = new System.Drawing.Point(23, 319);
            this.lblStopJump.Name = "lblStopJump";
            this.lblStopJump.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblStopJump.Size = new System.Drawing.Size(41, 18);
            this.lblStopJump.TabIndex = 11;
            this.lblStopJump.Text = "Sprong";
            // 
            // lblStopTimeValue
            // 
            this.lblStopTimeValue.AutoSize = true;
            this.lblStopTimeValue.Location = new System.Drawing.Point(423, 349);
            this.lblStopTimeValue.Name = "lblStopTimeValue";
            this.lblStopTimeValue.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblStopTimeValue.Size = new System.Drawing.Size(21, 23);
            this.lblStopTimeValue.TabIndex = 24;
            this.lblStopTimeValue.Text = "2 s";
            // 
            // lblStopJumpValue
            // 
            this.lblStopJumpValue.AutoSize = true;
            this.lblStopJumpValue.Location = new System.Drawing.Point(423, 319);
            this.lblStopJumpValue.Name = "lblStopJumpValue";
            this.lblStopJumpValue.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblStopJumpValue.Size = new System.Drawing.Size(21, 23);
            this.lblStopJumpValue.TabIndex = 23;
            this.lblStopJumpValue.Text = "2 s";
            // 
            // lblSoftStop
            // 
            this.lblSoftStop.AutoSize = true;
            this.lblSoftStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoftStop.Location = new System.Drawing.Point(23, 289);
            this.lblSoftStop.Name = "lblSoftStop";
            this.lblSoftStop.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSoftStop.Size = new System.Drawing.Size(58, 18);
            this.lblSoftStop.TabIndex = 10;
            this.lblSoftStop.Text = "Soft stop";
            // 
            // chkSoftStop
            // 
            this.chkSoftStop.AutoSize = true;
            this.chkSoftStop.Location = new System.Drawing.Point(213, 292);
            this.chkSoftStop.Name = "chkSoftStop";
            this.chkSoftStop.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkSoftStop.Size = new System.Drawing.Size(20, 14);
            this.chkSoftStop.TabIndex = 14;
            this.chkSoftStop.UseVisualStyleBackColor = true;
            this.chkSoftStop.CheckedChanged += new System.EventHandler(this.chkSoftStop_CheckedChanged);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartTime.Location = new System.Drawing.Point(23, 259);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblStartTime.Size = new System.Drawing.Size(65, 18);
            this.lblStartTime.TabIndex = 9;
            this.lblStartTime.Text = "Soft start tijd";
            // 
            // lblStartTimeValue
            // 
            this.lblStartTimeValue.AutoSize = true;
            this.lblStartTimeValue.Location = new System.Drawing.Point(423, 259);
            this.lblStartTimeValue.Name = "lblStartTimeValue";
            this.lblStartTimeValue.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblStartTimeValue.Size = new System.Drawing.Size(21, 23);
            this.lblStartTimeValue.TabIndex = 22;
            this.lblStartTimeValue.Text = "2 s";
            // 
            // lblStartLevelValue
            // 
            this.lblStartLevelValue.AutoSize = true;
            this.lblStartLevelValue.Location = new System.Drawing.Point(423, 229);
            this.lblStartLevelValue.Name = "lblStartLevelValue";
            this.lblStartLevelValue.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblStartLevelValue.Size = new System.Drawing.Size(21, 23);
            this.lblStartLevelValue.TabIndex = 21;
            this.lblStartLevelValue.Text = "2 s";
            // 
            // lblStartLevel
            // 
            this.lblStartLevel.AutoSize = true;
            this.lblStartLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartLevel.Location = new System.Drawing.Point(23, 229);
            this.lblStartLevel.Name = "lblStartLevel";
            this.lblStartLevel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblStartLevel.Size = new System.Drawing.Size(61, 18);
            this.lblStartLevel.TabIndex = 8;
            this.lblStartLevel.Text = "Startniveau";
            // 
            // lblSoftStart
            // 
            this.lblSoftStart.AutoSize = true;
            this.lblSoftStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoftStart.Location = new System.Drawing.Point(23, 199);
            this.lblSoftStart.Name = "lblSoftStart";
            this.lblSoftStart.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSoftStart.Size = new System.Drawing.Size(59, 18);
            this.lblSoftStart.TabIndex = 7;
            this.lblSoftStart.Text = "Soft start";
            // 
            // chkSoftStart
            // 
            this.chkSoftStart.AutoSize = true;
            this.chkSoftStart.Location = new System.Drawing.Point(213, 202);
            this.chkSoftStart.Name = "chkSoftStart";
            this.chkSoftStart.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkSoftStart.Size = new System.Drawing.Size(20, 14);
            this.chkSoftStart.TabIndex = 13;
            this.chkSoftStart.UseVisualStyleBackColor = true;
            this.chkSoftStart.CheckedChanged += new System.EventHandler(this.chkSoftStart_CheckedChanged);
            // 
            // lblMaximumLevel
            // 
            this.lblMaximumLevel.AutoSize = true;
            this.lblMaximumLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaximumLevel.Location = new System.Drawing.Point(23, 169);
            this.lblMaximumLevel.Name = "lblMaximumLevel";
            this.lblMaximumLevel.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMaximumLevel.Size = new System.Drawing.Size(100, 18);
            this.lblMaximumLevel.TabIndex = 27;
            this.lblMaximumLevel.Text = "Maximum niveau";
            // 
            // lblMaximumLevelValue
            // 
            this.lblMaximumLevelValue.AutoSize = true;
            this.lblMaximumLevelValue.Location = new System.Drawing.Point(423, 169);
            this.lblMaximumLevelValue.Name = "lblMaximumLevelValue";
            this.lblMaximumLevelValue.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblMaximumLevelValue.Size = new System.Drawing.Size(21, 23);
            this.lblMaximumLevelValue.TabIndex = 29;
            this.lblMaximumLevelValue.Text = "2 s";
            // 
            // pnlRunspeed
            // 
            this.pnlRunspeed.AutoSize = true;
            this.pnlRunspeed.Controls.Add(this.btnMinRunspeed);
            this.pnlRunspeed.Controls.Add(this.trackRunspeed);
            this.pnlRunspeed.Controls.Add(this.btnPlusRunspeed);
            this.pnlRunspeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRunspeed.Location = new System.Drawing.Point(213, 112);
            this.pnlRunspeed.Name = "pnlRunspeed";
            this.pnlRunspeed.Size = new System.Drawing.Size(204, 24);
            this.pnlRunspeed.TabIndex = 30;
            // 
            // btnMinRunspeed
            // 
            this.btnMinRunspeed.Location = new System.Drawing.Point(0, 0);
            this.btnMinRunspeed.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinRunspeed.Name = "btnMinRunspeed";
            this.btnMinRunspeed.Size = new System.Drawing.Size(24, 24);
            this.btnMinRunspeed.TabIndex = 6;
            this.btnMinRunspeed.Tag = "Runspeed";
            this.btnMinRunspeed.Text = "-";
            this.btnMinRunspeed.UseVisualStyleBackColor = true;
            this.btnMinRunspeed.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackRunspeed
            // 
            this.trackRunspeed.AutoSize = false;
            this.trackRunspeed.Location = new System.Drawing.Point(27, 0);
            this.trackRunspeed.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackRunspeed.Minimum = 1;
            this.trackRunspeed.Name = "trackRunspeed";
            this.trackRunspeed.Size = new System.Drawing.Size(120, 24);
            this.trackRunspeed.TabIndex = 5;
            this.trackRunspeed.Value = 1;
            this.trackRunspeed.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // btnPlusRunspeed
            // 
            this.btnPlusRunspeed.Location = new System.Drawing.Point(150, 0);
            this.btnPlusRunspeed.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlusRunspeed.Name = "btnPlusRunspeed";
            this.btnPlusRunspeed.Size = new System.Drawing.Size(24, 24);
            this.btnPlusRunspeed.TabIndex = 7;
            this.btnPlusRunspeed.Tag = "Runspeed";
            this.btnPlusRunspeed.Text = "+";
            this.btnPlusRunspeed.UseVisualStyleBackColor = true;
            this.btnPlusRunspeed.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // lblMinimumLevelValue
            // 
            this.lblMinimumLevelValue.AutoSize = true;
            this.lblMinimumLevelValue.Location = new System.Drawing.Point(423, 139);
            this.lblMinimumLevelValue.Name = "lblMinimumLevelValue";
            this.lblMinimumLevelValue.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblMinimumLevelValue.Size = new System.Drawing.Size(21, 23);
            this.lblMinimumLevelValue.TabIndex = 20;
            this.lblMinimumLevelValue.Text = "2 s";
            // 
            // pnlMinimumLevel
            // 
            this.pnlMinimumLevel.Controls.Add(this.btnMinMinimumLevel);
            this.pnlMinimumLevel.Controls.Add(this.trackMinimumLevel);
            this.pnlMinimumLevel.Controls.Add(this.btnPlusMinimumLevel);
            this.pnlMinimumLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMinimumLevel.Location = new System.Drawing.Point(213, 142);
            this.pnlMinimumLevel.Name = "pnlMinimumLevel";
            this.pnlMinimumLevel.Size = new System.Drawing.Size(204, 24);
            this.pnlMinimumLevel.TabIndex = 31;
            // 
            // btnMinMinimumLevel
            // 
            this.btnMinMinimumLevel.Location = new System.Drawing.Point(0, 0);
            this.btnMinMinimumLevel.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinMinimumLevel.Name = "btnMinMinimumLevel";
            this.btnMinMinimumLevel.Size = new System.Drawing.Size(24, 24);
            this.btnMinMinimumLevel.TabIndex = 8;
            this.btnMinMinimumLevel.Tag = "MinimumLevel";
            this.btnMinMinimumLevel.Text = "-";
            this.btnMinMinimumLevel.UseVisualStyleBackColor = true;
            this.btnMinMinimumLevel.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // btnPlusMinimumLevel
            // 
            this.btnPlusMinimumLevel.Location = new System.Drawing.Point(150, 0);
            this.btnPlusMinimumLevel.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlusMinimumLevel.Name = "btnPlusMinimumLevel";
            this.btnPlusMinimumLevel.Size = new System.Drawing.Size(24, 24);
            this.btnPlusMinimumLevel.TabIndex = 9;
            this.btnPlusMinimumLevel.Tag = "MinimumLevel";
            this.btnPlusMinimumLevel.Text = "+";
            this.btnPlusMinimumLevel.UseVisualStyleBackColor = true;
            this.btnPlusMinimumLevel.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // pnlMaximumLevel
            // 
            this.pnlMaximumLevel.Controls.Add(this.btnMinMaximumLevel);
            this.pnlMaximumLevel.Controls.Add(this.trackMaximumLevel);
            this.pnlMaximumLevel.Controls.Add(this.btnPlusMaximumLevel);
            this.pnlMaximumLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMaximumLevel.Location = new System.Drawing.Point(213, 172);
            this.pnlMaximumLevel.Name = "pnlMaximumLevel";
            this.pnlMaximumLevel.Size = new System.Drawing.Size(204, 24);
            this.pnlMaximumLevel.TabIndex = 32;
            // 
            // btnMinMaximumLevel
            // 
            this.btnMinMaximumLevel.Location = new System.Drawing.Point(0, 0);
            this.btnMinMaximumLevel.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinMaximumLevel.Name = "btnMinMaximumLevel";
            this.btnMinMaximumLevel.Size = new System.Drawing.Size(24, 24);
            this.btnMinMaximumLevel.TabIndex = 29;
            this.btnMinMaximumLevel.Tag = "MaximumLevel";
            this.btnMinMaximumLevel.Text = "-";
            this.btnMinMaximumLevel.UseVisualStyleBackColor = true;
            this.btnMinMaximumLevel.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackMaximumLevel
            // 
            this.trackMaximumLevel.AutoSize = false;
            this.trackMaximumLevel.Location = new System.Drawing.Point(27, 0);
            this.trackMaximumLevel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackMaximumLevel.Maximum = 100;
            this.trackMaximumLevel.Minimum = 1;
            this.trackMaximumLevel.Name = "trackMaximumLevel";
            this.trackMaximumLevel.Size = new System.Drawing.Size(120, 24);
            this.trackMaximumLevel.TabIndex = 28;
            this.trackMaximumLevel.Value = 100;
            this.trackMaximumLevel.Scroll += new System.EventHandler(this.trackBar_Scroll);
            this.trackMaximumLevel.ValueChanged += new System.EventHandler(this.trackMaximumLevel_ValueChanged);
            // 
            // btnPlusMaximumLevel
            // 
            this.btnPlusMaximumLevel.Location = new System.Drawing.Point(150, 0);
            this.btnPlusMaximumLevel.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlusMaximumLevel.Name = "btnPlusMaximumLevel";
            this.btnPlusMaximumLevel.Size = new System.Drawing.Size(24, 24);
            this.btnPlusMaximumLevel.TabIndex = 30;
            this.btnPlusMaximumLevel.Tag = "MaximumLevel";
            this.btnPlusMaximumLevel.Text = "+";
            this.btnPlusMaximumLevel.UseVisualStyleBackColor = true;
            this.btnPlusMaximumLevel.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // pnlStartLevel
            // 
            this.pnlStartLevel.Controls.Add(this.btnMinStartLevel);
            this.pnlStartLevel.Controls.Add(this.trackStartLevel);
            this.pnlStartLevel.Controls.Add(this.btnPlusStartLevel);
            this.pnlStartLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStartLevel.Location = new System.Drawing.Point(213, 232);
            this.pnlStartLevel.Name = "pnlStartLevel";
            this.pnlStartLevel.Size = new System.Drawing.Size(204, 24);
            this.pnlStartLevel.TabIndex = 33;
            // 
            // btnMinStartLevel
            // 
            this.btnMinStartLevel.Location = new System.Drawing.Point(0, 0);
            this.btnMinStartLevel.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinStartLevel.Name = "btnMinStartLevel";
            this.btnMinStartLevel.Size = new System.Drawing.Size(24, 24);
            this.btnMinStartLevel.TabIndex = 30;
            this.btnMinStartLevel.Tag = "StartLevel";
            this.btnMinStartLevel.Text = "-";
            this.btnMinStartLevel.UseVisualStyleBackColor = true;
            this.btnMinStartLevel.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackStartLevel
            // 
            this.trackStartLevel.AutoSize = false;
            this.trackStartLevel.Location = new System.Drawing.Point(27, 0);
            this.trackStartLevel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackStartLevel.Maximum = 50;
            this.trackStartLevel.Name = "trackStartLevel";
            this.trackStartLevel.Size = new System.Drawing.Size(120, 24);
            this.trackStartLevel.TabIndex = 15;
            this.trackStartLevel.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // btnPlusStartLevel
            // 
            this.btnPlusStartLevel.Location = new System.Drawing.Point(150, 0);
            this.btnPlusStartLevel.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlusStartLevel.Name = "btnPlusStartLevel";
            this.btnPlusStartLevel.Size = new System.Drawing.Size(24, 24);
            this.btnPlusStartLevel.TabIndex = 31;
            this.btnPlusStartLevel.Tag = "StartLevel";
            this.btnPlusStartLevel.Text = "+";
            this.btnPlusStartLevel.UseVisualStyleBackColor = true;
            this.btnPlusStartLevel.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // pnlStartTime
            // 
            this.pnlStartTime.Controls.Add(this.btnMinStartTime);
            this.pnlStartTime.Controls.Add(this.trackStartTime);
            this.pnlStartTime.Controls.Add(this.btnPlusStartTime);
            this.pnlStartTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStartTime.Location = new System.Drawing.Point(213, 262);
            this.pnlStartTime.Name = "pnlStartTime";
            this.pnlStartTime.Size = new System.Drawing.Size(204, 24);
            this.pnlStartTime.TabIndex = 34;
            // 
            // btnMinStartTime
            // 
            this.btnMinStartTime.Location = new System.Drawing.Point(0, 0);
            this.btnMinStartTime.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinStartTime.Name = "btnMinStartTime";
            this.btnMinStartTime.Size = new System.Drawing.Size(24, 24);
            this.btnMinStartTime.TabIndex = 31;
            this.btnMinStartTime.Tag = "StartTime";
            this.btnMinStartTime.Text = "-";
            this.btnMinStartTime.UseVisualStyleBackColor = true;
            this.btnMinStartTime.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackStartTime
            // 
            this.trackStartTime.AutoSize = false;
            this.trackStartTime.LargeChange = 10;
            this.trackStartTime.Location = new System.Drawing.Point(27, 0);
            this.trackStartTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackStartTime.Maximum = 3000;
            this.trackStartTime.Name = "trackStartTime";
            this.trackStartTime.Size = new System.Drawing.Size(120, 24);
            this.trackStartTime.TabIndex = 16;
            this.trackStartTime.TickFrequency = 50;
            this.trackStartTime.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // btnPlusStartTime
            // 
            this.btnPlusStartTime.Location = new System.Drawing.Point(150, 0);
            this.btnPlusStartTime.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlusStartTime.Name = "btnPlusStartTime";
            this.btnPlusStartTime.Size = new System.Drawing.Size(24, 24);
            this.btnPlusStartTime.TabIndex = 32;
            this.btnPlusStartTime.Tag = "StartTime";
            this.btnPlusStartTime.Text = "+";
            this.btnPlusStartTime.UseVisualStyleBackColor = true;
            this.btnPlusStartTime.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // pnlStopJump
            // 
            this.pnlStopJump.Controls.Add(this.btnMinStopJump);
            this.pnlStopJump.Controls.Add(this.trackStopJump);
            this.pnlStopJump.Controls.Add(this.btnPlusStopJump);
            this.pnlStopJump.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStopJump.Location = new System.Drawing.Point(213, 322);
            this.pnlStopJump.Name = "pnlStopJump";
            this.pnlStopJump.Size = new System.Drawing.Size(204, 24);
            this.pnlStopJump.TabIndex = 35;
            // 
            // btnMinStopJump
            // 
            this.btnMinStopJump.Location = new System.Drawing.Point(0, 0);
            this.btnMinStopJump.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinStopJump.Name = "btnMinStopJump";
            this.btnMinStopJump.Size = new System.Drawing.Size(24, 24);
            this.btnMinStopJump.TabIndex = 32;
            this.btnMinStopJump.Tag = "StopJump";
            this.btnMinStopJump.Text = "-";
            this.btnMinStopJump.UseVisualStyleBackColor = true;
            this.btnMinStopJump.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackStopJump
            // 
            this.trackStopJump.AutoSize = false;
            this.trackStopJump.Location = new System.Drawing.Point(27, 0);
            this.trackStopJump.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackStopJump.Maximum = 50;
            this.trackStopJump.Name = "trackStopJump";
            this.trackStopJump.Size = new System.Drawing.Size(120, 24);
            this.trackStopJump.TabIndex = 17;
            this.trackStopJump.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // btnPlusStopJump
            // 
            this.btnPlusStopJump.Location = new System.Drawing.Point(150, 0);
            this.btnPlusStopJump.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlusStopJump.Name = "btnPlusStopJump";
            this.btnPlusStopJump.Size = new System.Drawing.Size(24, 24);
            this.btnPlusStopJump.TabIndex = 33;
            this.btnPlusStopJump.Tag = "StopJump";
            this.btnPlusStopJump.Text = "+";
            this.btnPlusStopJump.UseVisualStyleBackColor = true;
            this.btnPlusStopJump.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // pnlStopTime
            // 
            this.pnlStopTime.Controls.Add(this.btnMinStopTime);
            this.pnlStopTime.Controls.Add(this.trackStopTime);
            this.pnlStopTime.Controls.Add(this.btnPlusStopTime);
            this.pnlStopTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStopTime.Location = new System.Drawing.Point(213, 352);
            this.pnlStopTime.Name = "pnlStopTime";
            this.pnlStopTime.Size = new System.Drawing.Size(204, 24);
            this.pnlStopTime.TabIndex = 36;
            // 
            // btnMinStopTime
            // 
            this.btnMinStopTime.Location = new System.Drawing.Point(0, 0);
            this.btnMinStopTime.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinStopTime.Name = "btnMinStopTime";
            this.btnMinStopTime.Size = new System.Drawing.Size(24, 24);
            this.btnMinStopTime.TabIndex = 33;
            this.btnMinStopTime.Tag = "StopTime";
            this.btnMinStopTime.Text = "-";
            this.btnMinStopTime.UseVisualStyleBackColor = true;
            this.btnMinStopTime.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackStopTime
            // 
            this.trackStopTime.AutoSize = false;
            this.trackStopTime.LargeChange = 10;
            this.trackStopTime.Location = new System.Drawing.Point(27, 0);
            this.trackStopTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackStopTime.Maximum = 3000;
            this.trackStopTime.Name = "trackStopTime";
            this.trackStopTime.Size = new System.Drawing.Size(120, 24);
            this.trackStopTime.TabIndex = 18;
            this.trackStopTime.TickFrequency = 50;
            this.trackStopTime.Scroll += new System.EventHandler(this.trackBar_Scroll);
            // 
            // btnPlusStopTime
            // 
            this.btnPlusStopTime.Location = new System.Drawing.Point(150, 0);
            this.btnPlusStopTime.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlusStopTime.Name = "btnPlusStopTime";
            this.btnPlusStopTime.Size = new System.Drawing.Size(24, 24);
            this.btnPlusStopTime.TabIndex = 34;
            this.btnPlusStopTime.Tag = "StopTime";
            this.btnPlusStopTime.Text = "+";
            this.btnPlusStopTime.UseVisualStyleBackColor = true;
            this.btnPlusStopTime.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // btnTestMinimum
            // 
            this.btnTestMinimum.Location = new System.Drawing.Point(163, 142);
            this.btnTestMinimum.Name = "btnTestMinimum";
            this.btnTestMinimum.Size = new System.Drawing.Size(44, 23);
            this.btnTestMinimum.TabIndex = 37;
            this.btnTestMinimum.Text = "TEST";
            this.btnTestMinimum.UseVisualStyleBackColor = true;
            this.btnTestMinimum.Click += new System.EventHandler(this.btnTestMinimum_Click);
            // 
            // btnTestMaximum
            // 
            this.btnTestMaximum.Location = new System.Drawing.Point(163, 172);
            this.btnTestMaximum.Name = "btnTestMaximum";
            this.btnTestMaximum.Size = new System.Drawing.Size(44, 23);
            this.btnTestMaximum.TabIndex = 38;
            this.btnTestMaximum.Text = "TEST";
            this.btnTestMaximum.UseVisualStyleBackColor = true;
            this.btnTestMaximum.Click += new System.EventHandler(this.btnTestMaximum_Click);
            // 
            // btnTestStart
            // 
            this.btnTestStart.Location = new System.Drawing.Point(163, 202);
            this.btnTestStart.Name = "btnTestStart";
            this.btnTestStart.Size = new System.Drawing.Size(44, 23);
            this.btnTestStart.TabIndex = 39;
            this.btnTestStart.Text = "TEST";
            this.btnTestStart.UseVisualStyleBackColor = true;
            this.btnTestStart.Click += new System.EventHandler(this.btnTestStart_Click);
            // 
            // btnTestStop
            // 
            this.btnTestStop.Location = new System.Drawing.Point(163, 292);
            this.btnTestStop.Name = "btnTestStop";
            this.btnTestStop.Size = new System.Drawing.Size(44, 23);
            this.btnTestStop.TabIndex = 40;
            this.btnTestStop.Text = "TEST";
            this.btnTestStop.UseVisualStyleBackColor = true;
            this.btnTestStop.Click += new System.EventHandler(this.btnTestStop_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCopy);
            this.panel1.Controls.Add(this.btnPaste);
            this.panel1.Location = new System.Drawing.Point(213, 382);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 24);
            this.panel1.TabIndex = 41;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(0, 0);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 42;
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Location = new System.Drawing.Point(99, 0);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(75, 23);
            this.btnPaste.TabIndex = 0;
            this.btnPaste.Text = "Paste";
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // pnlCapInd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlCapInd, 2);
            this.pnlCapInd.Controls.Add(this.radioCap);
            this.pnlCapInd.Controls.Add(this.radioInd);
            this.pnlCapInd.Controls.Add(this.comboDaliAdress);
            this.pnlCapInd.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlCapInd.Location = new System.Drawing.Point(213, 52);
            this.pnlCapInd.Name = "pnlCapInd";
            this.pnlCapInd.Size = new System.Drawing.Size(270, 54);
            this.pnlCapInd.TabIndex = 26;
            // 
            // radioCap
            // 
            this.radioCap.AutoSize = true;
            this.radioCap.Location = new System.Drawing.Point(3, 3);
            this.radioCap.Name = "radioCap";
            this.radioCap.Size = new System.Drawing.Size(72, 17);
            this.radioCap.TabIndex = 0;
            this.radioCap.TabStop = true;
            this.radioCap.Text = "Capacitief";
            this.radioCap.UseVisualStyleBackColor = true;
            // 
            // radioInd
            // 
            this.radioInd.AutoSize = true;
            this.radioInd.Location = new System.Drawing.Point(3, 26);
            this.radioInd.Name = "radioInd";
            this.radioInd.Size = new System.Drawing.Size(66, 17);
            this.radioInd.TabIndex = 1;
            this.radioInd.TabStop = true;
            this.radioInd.Text = "Inductief";
            this.radioInd.UseVisualStyleBackColor = true;
            // 
            // comboDaliAdress
            // 
            this.comboDaliAdress.FormattingEnabled = true;
            this.comboDaliAdress.Location = new System.Drawing.Point(81, 3);
            this.comboDaliAdress.Name = "comboDaliAdress";
            this.comboDaliAdress.Size = new System.Drawing.Size(121, 21);
            this.comboDaliAdress.TabIndex = 2;
            // 
            // lblCapInd
            // 
            this.lblCapInd.AutoSize = true;
            this.lblCapInd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapInd.Location = new System.Drawing.Point(23, 20);
            this.lblCapInd.Name = "lblCapInd";
            this.lblCapInd.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCapInd.Size = new System.Drawing.Size(90, 18);
            this.lblCapInd.TabIndex = 25;
            this.lblCapInd.Text = "Type belasting";
            // 
            // tabDimSync
            // 
            this.tabDimSync.Controls.Add(this.comboSyncOutput);
            this.tabDimSync.Controls.Add(this.lblSyncOutput);
            this.tabDimSync.Location = new System.Drawing.Point(4, 22);
            this.tabDimSync.Name = "tabDimSync";
            this.tabDimSync.Size = new System.Drawing.Size(512, 423);
            this.tabDimSync.TabIndex = 1;
            this.tabDimSync.Text = "Synchronisatie";
            this.tabDimSync.UseVisualStyleBackColor = true;
            // 
            // comboSyncOutput
            // 
            this.comboSyncOutput.FormattingEnabled = true;
            this.comboSyncOutput.Location = new System.Drawing.Point(342, 26);
            this.comboSyncOutput.Name = "comboSyncOutput";
            this.comboSyncOutput.Size = new System.Drawing.Size(162, 21);
            this.comboSyncOutput.TabIndex = 1;
            // 
            // lblSyncOutput
            // 
            this.lblSyncOutput.Location = new System.Drawing.Point(9, 29);
            this.lblSyncOutput.Name = "lblSyncOutput";
            this.lblSyncOutput.Size = new System.Drawing.Size(327, 118);
            this.lblSyncOutput.TabIndex = 0;
            this.lblSyncOutput.Text = "Selecteer hier de uitgang die u wilt synchroniseren met de huidige uitgang";
            // 
            // ConfigProDimmer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 478);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.topNavigation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigProDimmer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ConfigProDimmer";
            this.topNavigation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackMinimumLevel)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabDimSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlRunspeed.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackRunspeed)).EndInit();
            this.pnlMinimumLevel.ResumeLayout(false);
            this.pnlMaximumLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackMaximumLevel)).EndInit();
            this.pnlStartLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackStartLevel)).EndInit();
            this.pnlStartTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackStartTime)).EndInit();
            this.pnlStopJump.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackStopJump)).EndInit();
            this.pnlStopTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackStopTime)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlCapInd.ResumeLayout(false);
            this.pnlCapInd.PerformLayout();
            this.tabDimSync.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel topNavigation;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabDimSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblRunspeed;
        private System.Windows.Forms.Label lblMinimumLevel;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.TrackBar trackRunspeed;
        private System.Windows.Forms.TrackBar trackMinimumLevel;
        private System.Windows.Forms.Label lblSoftStart;
        private System.Windows.Forms.Label lblStartLevel;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblSoftStop;
        private System.Windows.Forms.Label lblStopJump;
        private System.Windows.Forms.Label lblStopTime;
        private System.Windows.Forms.CheckBox chkSoftStart;
        private System.Windows.Forms.CheckBox chkSoftStop;
        private System.Windows.Forms.TrackBar trackStartLevel;
        private System.Windows.Forms.TrackBar trackStartTime;
        private System.Windows.Forms.TrackBar trackStopJump;
        private System.Windows.Forms.TrackBar trackStopTime;
        private System.Windows.Forms.Label lblRunspeedValue;
        private System.Windows.Forms.Label lblMinimumLevelValue;
        private System.Windows.Forms.Label lblStartLevelValue;
        private System.Windows.Forms.Label lblStartTimeValue;
        private System.Windows.Forms.Label lblStopJumpValue;
        private System.Windows.Forms.Label lblStopTimeValue;
        private System.Windows.Forms.Label lblCapInd;
        private System.Windows.Forms.FlowLayoutPanel pnlCapInd;
        private System.Windows.Forms.RadioButton radioCap;
        private System.Windows.Forms.RadioButton radioInd;
        private System.Windows.Forms.Label lblMaximumLevel;
        private System.Windows.Forms.TrackBar trackMaximumLevel;
        private System.Windows.Forms.Label lblMaximumLevelValue;
        private System.Windows.Forms.FlowLayoutPanel pnlRunspeed;
        private System.Windows.Forms.Button btnMinRunspeed;
        private System.Windows.Forms.Button btnPlusRunspeed;
        private System.Windows.Forms.FlowLayoutPanel pnlMinimumLevel;
        private System.Windows.Forms.Button btnMinMinimumLevel;
        private System.Windows.Forms.Button btnPlusMinimumLevel;
        private System.Windows.Forms.FlowLayoutPanel pnlMaximumLevel;
        private System.Windows.Forms.Button btnMinMaximumLevel;
        private System.Windows.Forms.Button btnPlusMaximumLevel;
        private System.Windows.Forms.FlowLayoutPanel pnlStartLevel;
        private System.Windows.Forms.Button btnMinStartLevel;
        private System.Windows.Forms.Button btnPlusStartLevel;
        private System.Windows.Forms.FlowLayoutPanel pnlStartTime;
        private System.Windows.Forms.Button btnMinStartTime;
        private System.Windows.Forms.Button btnPlusStartTime;
        private System.Windows.Forms.FlowLayoutPanel pnlStopJump;
        private System.Windows.Forms.Button btnMinStopJump;
        private System.Windows.Forms.Button btnPlusStopJump;
        private System.Windows.Forms.FlowLayoutPanel pnlStopTime;
        private System.Windows.Forms.Button btnMinStopTime;
        private System.Windows.Forms.Button btnPlusStopTime;
        private System.Windows.Forms.Button btnTestMinimum;
        private System.Windows.Forms.Button btnTestMaximum;
        private System.Windows.Forms.Button btnTestStart;
        private System.Windows.Forms.Button btnTestStop;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.TabPage tabDimSync;
        private System.Windows.Forms.ComboBox comboSyncOutput;
        private System.Windows.Forms.Label lblSyncOutput;
        private System.Windows.Forms.ComboBox comboDaliAdress;
    }
}
