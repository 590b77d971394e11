namespace MaxTool.Configuration
{
    partial class UCActionSimple
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.lblValue = new System.Windows.Forms.Label();
            this.lblVolume = new System.Windows.Forms.Label();
            this.pnlValue = new System.Windows.Forms.FlowLayoutPanel();
            this.lblValueValue = new System.Windows.Forms.Label();
            this.btnMinValue = new System.Windows.Forms.Button();
            this.trackValue = new System.Windows.Forms.TrackBar();
            this.btnPlusValue = new System.Windows.Forms.Button();
            this.lblSoftdim = new System.Windows.Forms.Label();
            this.pnlSoftdim = new System.Windows.Forms.FlowLayoutPanel();
            this.chkSoftdim = new System.Windows.Forms.CheckBox();
            this.lblSoftdimValue = new System.Windows.Forms.Label();
            this.btnMinSoftdim = new System.Windows.Forms.Button();
            this.trackSoftdim = new System.Windows.Forms.TrackBar();
            this.btnPlusSoftdim = new System.Windows.Forms.Button();
            this.pnlAudio = new System.Windows.Forms.FlowLayoutPanel();
            this.chkVolume = new System.Windows.Forms.CheckBox();
            this.lblVolumeValue = new System.Windows.Forms.Label();
            this.btnMinVolume = new System.Windows.Forms.Button();
            this.trackVolume = new System.Windows.Forms.TrackBar();
            this.btnPlusVolume = new System.Windows.Forms.Button();
            this.lblCondition = new System.Windows.Forms.Label();
            this.pnlCondition = new System.Windows.Forms.FlowLayoutPanel();
            this.chkCondition = new System.Windows.Forms.CheckBox();
            this.lblConditionValue = new System.Windows.Forms.Label();
            this.btnMinCondition = new System.Windows.Forms.Button();
            this.trackCondition = new System.Windows.Forms.TrackBar();
            this.btnPlusCondition = new System.Windows.Forms.Button();
            this.lblSource = new System.Windows.Forms.Label();
            this.cmbSource = new System.Windows.Forms.ComboBox();
            this.pnlConditions = new System.Windows.Forms.Panel();
            this.chkConditions = new System.Windows.Forms.CheckBox();
            this.cmbCondition = new System.Windows.Forms.ComboBox();
            this.lblConditions = new System.Windows.Forms.Label();
            this.lblDelayOn = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.cmbDelayOnValue = new System.Windows.Forms.ComboBox();
            this.cmbDelayOnUnit = new System.Windows.Forms.ComboBox();
            this.lblDelayOff = new System.Windows.Forms.Label();
            this.cmbDelayOffValue = new System.Windows.Forms.ComboBox();
            this.cmbDelayOffUnit = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblOutput = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ListBox();
            this.cmbOutput = new System.Windows.Forms.ListBox();
            this.cmbAction = new System.Windows.Forms.ListBox();
            this.tableOutputSelect = new System.Windows.Forms.TableLayoutPanel();
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAudioSourceSoftDim = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackValue)).BeginInit();
            this.pnlSoftdim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoftdim)).BeginInit();
            this.pnlAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackVolume)).BeginInit();
            this.pnlCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackCondition)).BeginInit();
            this.pnlConditions.SuspendLayout();
            this.tableOutputSelect.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.pnlAudioSourceSoftDim.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.Location = new System.Drawing.Point(3, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblValue.Size = new System.Drawing.Size(69, 18);
            this.lblValue.TabIndex = 15;
            this.lblValue.Text = "Dimwaarde";
            // 
            // lblVolume
            // 
            this.lblVolume.AutoSize = true;
            this.lblVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVolume.Location = new System.Drawing.Point(78, 0);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblVolume.Size = new System.Drawing.Size(48, 18);
            this.lblVolume.TabIndex = 18;
            this.lblVolume.Text = "Volume";
            // 
            // pnlValue
            // 
            this.pnlValue.BackColor = System.Drawing.Color.Transparent;
            this.pnlValue.Controls.Add(this.lblValueValue);
            this.pnlValue.Controls.Add(this.btnMinValue);
            this.pnlValue.Controls.Add(this.trackValue);
            this.pnlValue.Controls.Add(this.btnPlusValue);
            this.pnlValue.Location = new System.Drawing.Point(3, 68);
            this.pnlValue.Name = "pnlValue";
            this.pnlValue.Size = new System.Drawing.Size(234, 53);
            this.pnlValue.TabIndex = 21;
            // 
            // lblValueValue
            // 
            this.lblValueValue.Location = new System.Drawing.Point(3, 0);
            this.lblValueValue.Name = "lblValueValue";
            this.lblValueValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblValueValue.Size = new System.Drawing.Size(231, 18);
            this.lblValueValue.TabIndex = 18;
            this.lblValueValue.Text = "%";
            // 
            // btnMinValue
            // 
            this.btnMinValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMinValue.Location = new System.Drawing.Point(3, 21);
            this.btnMinValue.Name = "btnMinValue";
            this.btnMinValue.Size = new System.Drawing.Size(23, 30);
            this.btnMinValue.TabIndex = 19;
            this.btnMinValue.Tag = "trackValue";
            this.btnMinValue.Text = "-";
            this.btnMinValue.UseVisualStyleBackColor = true;
            this.btnMinValue.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackValue
            // 
            this.trackValue.AutoSize = false;
            this.trackValue.Location = new System.Drawing.Point(32, 21);
            this.trackValue.Maximum = 100;
            this.trackValue.Name = "trackValue";
            this.trackValue.Size = new System.Drawing.Size(165, 30);
            this.trackValue.TabIndex = 17;
            this.trackValue.ValueChanged += new System.EventHandler(this.trackValue_ValueChanged);
            // 
            // btnPlusValue
            // 
            this.btnPlusValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPlusValue.Location = new System.Drawing.Point(203, 21);
            this.btnPlusValue.Name = "btnPlusValue";
            this.btnPlusValue.Size = new System.Drawing.Size(23, 30);
            this.btnPlusValue.TabIndex = 20;
            this.btnPlusValue.Tag = "trackValue";
            this.btnPlusValue.Text = "+";
            this.btnPlusValue.UseVisualStyleBackColor = true;
            this.btnPlusValue.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // lblSoftdim
            // 
            this.lblSoftdim.AutoSize = true;
            this.lblSoftdim.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoftdim.Location = new System.Drawing.Point(3, 0);
            this.lblSoftdim.Name = "lblSoftdim";
            this.lblSoftdim.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSoftdim.Size = new System.Drawing.Size(89, 18);
            this.lblSoftdim.TabIndex = 16;
            this.lblSoftdim.Text = "Soft start/stop";
            // 
            // pnlSoftdim
            // 
            this.pnlSoftdim.BackColor = System.Drawing.Color.Transparent;
            this.pnlSoftdim.Controls.Add(this.chkSoftdim);
            this.pnlSoftdim.Controls.Add(this.lblSoftdimValue);
            this.pnlSoftdim.Controls.Add(this.btnMinSoftdim);
            this.pnlSoftdim.Controls.Add(this.trackSoftdim);
            this.pnlSoftdim.Controls.Add(this.btnPlusSoftdim);
            this.pnlSoftdim.Location = new System.Drawing.Point(3, 40);
            this.pnlSoftdim.Name = "pnlSoftdim";
            this.pnlSoftdim.Size = new System.Drawing.Size(234, 53);
            this.pnlSoftdim.TabIndex = 22;
            // 
            // chkSoftdim
            // 
            this.chkSoftdim.AutoSize = true;
            this.chkSoftdim.Location = new System.Drawing.Point(3, 0);
            this.chkSoftdim.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkSoftdim.Name = "chkSoftdim";
            this.chkSoftdim.Size = new System.Drawing.Size(15, 14);
            this.chkSoftdim.TabIndex = 20;
            this.chkSoftdim.UseVisualStyleBackColor = true;
            this.chkSoftdim.CheckedChanged += new System.EventHandler(this.chkSoftdim_CheckedChanged);
            // 
            // lblSoftdimValue
            // 
            this.lblSoftdimValue.Location = new System.Drawing.Point(24, 0);
            this.lblSoftdimValue.Name = "lblSoftdimValue";
            this.lblSoftdimValue.Size = new System.Drawing.Size(200, 17);
            this.lblSoftdimValue.TabIndex = 21;
            this.lblSoftdimValue.Text = "x s (0->100%) / x s (100->0%)";
            this.lblSoftdimValue.Visible = false;
            // 
            // btnMinSoftdim
            // 
            this.btnMinSoftdim.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMinSoftdim.Location = new System.Drawing.Point(3, 20);
            this.btnMinSoftdim.Name = "btnMinSoftdim";
            this.btnMinSoftdim.Size = new System.Drawing.Size(23, 30);
            this.btnMinSoftdim.TabIndex = 22;
            this.btnMinSoftdim.Tag = "trackSoftdim";
            this.btnMinSoftdim.Text = "-";
            this.btnMinSoftdim.UseVisualStyleBackColor = true;
            this.btnMinSoftdim.Visible = false;
            this.btnMinSoftdim.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackSoftdim
            // 
            this.trackSoftdim.AutoSize = false;
            this.trackSoftdim.Location = new System.Drawing.Point(32, 20);
            this.trackSoftdim.Maximum = 250;
            this.trackSoftdim.Name = "trackSoftdim";
            this.trackSoftdim.Size = new System.Drawing.Size(165, 30);
            this.trackSoftdim.TabIndex = 19;
            this.trackSoftdim.Visible = false;
            this.trackSoftdim.ValueChanged += new System.EventHandler(this.trackSoftdim_ValueChanged);
            // 
            // btnPlusSoftdim
            // 
            this.btnPlusSoftdim.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPlusSoftdim.Location = new System.Drawing.Point(203, 20);
            this.btnPlusSoftdim.Name = "btnPlusSoftdim";
            this.btnPlusSoftdim.Size = new System.Drawing.Size(23, 30);
            this.btnPlusSoftdim.TabIndex = 23;
            this.btnPlusSoftdim.Tag = "trackSoftdim";
            this.btnPlusSoftdim.Text = "+";
            this.btnPlusSoftdim.UseVisualStyleBackColor = true;
            this.btnPlusSoftdim.Visible = false;
            this.btnPlusSoftdim.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // pnlAudio
            // 
            this.pnlAudio.BackColor = System.Drawing.Color.Transparent;
            this.pnlAudio.Controls.Add(this.chkVolume);
            this.pnlAudio.Controls.Add(this.lblVolumeValue);
            this.pnlAudio.Controls.Add(this.btnMinVolume);
            this.pnlAudio.Controls.Add(this.trackVolume);
            this.pnlAudio.Controls.Add(this.btnPlusVolume);
            this.pnlAudio.Location = new System.Drawing.Point(3, 3);
            this.pnlAudio.Name = "pnlAudio";
            this.pnlAudio.Size = new System.Drawing.Size(234, 59);
            this.pnlAudio.TabIndex = 20;
            // 
            // chkVolume
            // 
            this.chkVolume.AutoSize = true;
            this.chkVolume.Location = new System.Drawing.Point(3, 0);
            this.chkVolume.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkVolume.Name = "chkVolume";
            this.chkVolume.Size = new System.Drawing.Size(15, 14);
            this.chkVolume.TabIndex = 20;
            this.chkVolume.UseVisualStyleBackColor = true;
            this.chkVolume.CheckedChanged += new System.EventHandler(this.chkVolume_CheckedChanged);
            // 
            // lblVolumeValue
            // 
            this.lblVolumeValue.Location = new System.Drawing.Point(24, 0);
            this.lblVolumeValue.Name = "lblVolumeValue";
            this.lblVolumeValue.Size = new System.Drawing.Size(199, 17);
            this.lblVolumeValue.TabIndex = 21;
            this.lblVolumeValue.Text = "%";
            this.lblVolumeValue.Visible = false;
            // 
            // btnMinVolume
            // 
            this.btnMinVolume.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMinVolume.Location = new System.Drawing.Point(3, 20);
            this.btnMinVolume.Name = "btnMinVolume";
            this.btnMinVolume.Size = new System.Drawing.Size(23, 30);
            this.btnMinVolume.TabIndex = 22;
            this.btnMinVolume.Tag = "trackVolume";
            this.btnMinVolume.Text = "-";
            this.btnMinVolume.UseVisualStyleBackColor = true;
            this.btnMinVolume.Visible = false;
            this.btnMinVolume.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackVolume
            // 
            this.trackVolume.AutoSize = false;
            this.trackVolume.BackColor = System.Drawing.SystemColors.Control;
            this.trackVolume.Location = new System.Drawing.Point(32, 20);
            this.trackVolume.Maximum = 100;
            this.trackVolume.Name = "trackVolume";
            this.trackVolume.Size = new System.Drawing.Size(165, 30);
            this.trackVolume.TabIndex = 19;
            this.trackVolume.Visible = false;
            this.trackVolume.ValueChanged += new System.EventHandler(this.trackVolume_ValueChanged);
            // 
            // btnPlusVolume
            // 
            this.btnPlusVolume.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPlusVolume.Location = new System.Drawing.Point(203, 20);
            this.btnPlusVolume.Name = "btnPlusVolume";
            this.btnPlusVolume.Size = new System.Drawing.Size(23, 30);
            this.btnPlusVolume.TabIndex = 23;
            this.btnPlusVolume.Tag = "trackVolume";
            this.btnPlusVolume.Text = "+";
            this.btnPlusVolume.UseVisualStyleBackColor = true;
            this.btnPlusVolume.Visible = false;
            this.btnPlusVolume.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCondition.Location = new System.Drawing.Point(483, 132);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblCondition.Size = new System.Drawing.Size(53, 18);
            this.lblCondition.TabIndex = 23;
            this.lblCondition.Text = "Conditie";
            // 
            // pnlCondition
            // 
            this.pnlCondition.AutoSize = true;
            this.pnlCondition.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlCondition.Controls.Add(this.chkCondition);
            this.pnlCondition.Controls.Add(this.lblConditionValue);
            this.pnlCondition.Controls.Add(this.btnMinCondition);
            this.pnlCondition.Controls.Add(this.trackCondition);
            this.pnlCondition.Controls.Add(this.btnPlusCondition);
            this.pnlCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCondition.Location = new System.Drawing.Point(483, 160);
            this.pnlCondition.Name = "pnlCondition";
            this.pnlCondition.Size = new System.Drawing.Size(234, 59);
            this.pnlCondition.TabIndex = 24;
            // 
            // chkCondition
            // 
            this.chkCondition.AutoSize = true;
            this.chkCondition.Location = new System.Drawing.Point(3, 0);
            this.chkCondition.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkCondition.Name = "chkCondition";
            this.chkCondition.Size = new System.Drawing.Size(15, 14);
            this.chkCondition.TabIndex = 0;
            this.chkCondition.UseVisualStyleBackColor = true;
            this.chkCondition.CheckedChanged += new System.EventHandler(this.chkCondition_CheckedChanged);
            // 
            // lblConditionValue
            // 
            this.lblConditionValue.Location = new System.Drawing.Point(24, 0);
            this.lblConditionValue.Name = "lblConditionValue";
            this.lblConditionValue.Size = new System.Drawing.Size(197, 17);
            this.lblConditionValue.TabIndex = 1;
            this.lblConditionValue.Text = "< %";
            this.lblConditionValue.Visible = false;
            // 
            // btnMinCondition
            // 
            this.btnMinCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMinCondition.Location = new System.Drawing.Point(3, 20);
            this.btnMinCondition.Name = "btnMinCondition";
            this.btnMinCondition.Size = new System.Drawing.Size(23, 30);
            this.btnMinCondition.TabIndex = 23;
            this.btnMinCondition.Tag = "trackCondition";
            this.btnMinCondition.Text = "-";
            this.btnMinCondition.UseVisualStyleBackColor = true;
            this.btnMinCondition.Visible = false;
            this.btnMinCondition.Click += new System.EventHandler(this.btnSliderMin_Click);
            // 
            // trackCondition
            // 
            this.trackCondition.AutoSize = false;
            this.trackCondition.Location = new System.Drawing.Point(32, 20);
            this.trackCondition.Maximum = 100;
            this.trackCondition.Name = "trackCondition";
            this.trackCondition.Size = new System.Drawing.Size(165, 30);
            this.trackCondition.TabIndex = 2;
            this.trackCondition.Visible = false;
            this.trackCondition.ValueChanged += new System.EventHandler(this.trackCondition_ValueChanged);
            // 
            // btnPlusCondition
            // 
            this.btnPlusCondition.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPlusCondition.Location = new System.Drawing.Point(203, 20);
            this.btnPlusCondition.Name = "btnPlusCondition";
            this.btnPlusCondition.Size = new System.Drawing.Size(23, 30);
            this.btnPlusCondition.TabIndex = 24;
            this.btnPlusCondition.Tag = "trackCondition";
            this.btnPlusCondition.Text = "+";
            this.btnPlusCondition.UseVisualStyleBackColor = true;
            this.btnPlusCondition.Visible = false;
            this.btnPlusCondition.Click += new System.EventHandler(this.btnSliderPlus_Click);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSource.Location = new System.Drawing.Point(98, 0);
            this.lblSource.Name = "lblSource";
            this.lblSource.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblSource.Size = new System.Drawing.Size(33, 18);
            this.lblSource.TabIndex = 26;
            this.lblSource.Text = "Bron";
            // 
            // cmbSource
            // 
            this.cmbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSource.FormattingEnabled = true;
            this.cmbSource.Location = new System.Drawing.Point(0, 0);
            this.cmbSource.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Size = new System.Drawing.Size(226, 21);
            this.cmbSource.TabIndex = 27;
            // 
            // pnlConditions
            // 
            this.pnlConditions.AutoSize = true;
            this.pnlConditions.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlConditions.Controls.Add(this.chkConditions);
            this.pnlConditions.Controls.Add(this.cmbCondition);
            this.pnlConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConditions.Location = new System.Drawing.Point(483, 250);
            this.pnlConditions.Name = "pnlConditions";
            this.pnlConditions.Size = new System.Drawing.Size(234, 59);
            this.pnlConditions.TabIndex = 28;
            this.pnlConditions.Visible = false;
            // 
            // chkConditions
            // 
            this.chkConditions.AutoSize = true;
            this.chkConditions.Location = new System.Drawing.Point(3, 0);
            this.chkConditions.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkConditions.Name = "chkConditions";
            this.chkConditions.Size = new System.Drawing.Size(15, 14);
            this.chkConditions.TabIndex = 26;
            this.chkConditions.UseVisualStyleBackColor = true;
            this.chkConditions.CheckedChanged += new System.EventHandler(this.chkConditions_CheckedChanged);
            // 
            // cmbCondition
            // 
            this.cmbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondition.FormattingEnabled = true;
            this.cmbCondition.Location = new System.Drawing.Point(3, 23);
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Size = new System.Drawing.Size(166, 21);
            this.cmbCondition.TabIndex = 25;
            this.cmbCondition.Visible = false;
            // 
            // lblConditions
            // 
            this.lblConditions.AutoSize = true;
            this.lblConditions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConditions.Location = new System.Drawing.Point(483, 222);
            this.lblConditions.Name = "lblConditions";
            this.lblConditions.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblConditions.Size = new System.Drawing.Size(59, 18);
            this.lblConditions.TabIndex = 29;
            this.lblConditions.Text = "Condities";
            this.lblConditions.Visible = false;
            // 
            // lblDelayOn
            // 
            this.lblDelayOn.AutoSize = true;
            this.lblDelayOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelayOn.Location = new System.Drawing.Point(3, 132);
            this.lblDelayOn.Name = "lblDelayOn";
            this.lblDelayOn.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDelayOn.Size = new System.Drawing.Size(91, 18);
            this.lblDelayOn.TabIndex = 6;
            this.lblDelayOn.Text = "Vertraagd AAN";
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAction.Location = new System.Drawing.Point(483, 0);
            this.lblAction.Name = "lblAction";
            this.lblAction.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblAction.Size = new System.Drawing.Size(36, 18);
            this.lblAction.TabIndex = 4;
            this.lblAction.Text = "Actie";
            // 
            // cmbDelayOnValue
            // 
            this.cmbDelayOnValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOnValue.FormattingEnabled = true;
            this.cmbDelayOnValue.Location = new System.Drawing.Point(3, 3);
            this.cmbDelayOnValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOnValue.Name = "cmbDelayOnValue";
            this.cmbDelayOnValue.Size = new System.Drawing.Size(80, 21);
            this.cmbDelayOnValue.TabIndex = 7;
            // 
            // cmbDelayOnUnit
            // 
            this.cmbDelayOnUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOnUnit.FormattingEnabled = true;
            this.cmbDelayOnUnit.Location = new System.Drawing.Point(89, 3);
            this.cmbDelayOnUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOnUnit.Name = "cmbDelayOnUnit";
            this.cmbDelayOnUnit.Size = new System.Drawing.Size(138, 21);
            this.cmbDelayOnUnit.TabIndex = 8;
            this.cmbDelayOnUnit.SelectedIndexChanged += new System.EventHandler(this.cmbDelayOnUnit_SelectedIndexChanged);
            // 
            // lblDelayOff
            // 
            this.lblDelayOff.AutoSize = true;
            this.lblDelayOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelayOff.Location = new System.Drawing.Point(3, 222);
            this.lblDelayOff.Name = "lblDelayOff";
            this.lblDelayOff.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDelayOff.Size = new System.Drawing.Size(87, 18);
            this.lblDelayOff.TabIndex = 9;
            this.lblDelayOff.Text = "Vertraagd UIT";
            // 
            // cmbDelayOffValue
            // 
            this.cmbDelayOffValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOffValue.FormattingEnabled = true;
            this.cmbDelayOffValue.Location = new System.Drawing.Point(3, 3);
            this.cmbDelayOffValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOffValue.Name = "cmbDelayOffValue";
            this.cmbDelayOffValue.Size = new System.Drawing.Size(80, 21);
            this.cmbDelayOffValue.TabIndex = 10;
            this.cmbDelayOffValue.SelectedIndexChanged += new System.EventHandler(this.cmbDelayOffValue_SelectedIndexChanged);
            // 
            // cmbDelayOffUnit
            // 
            this.cmbDelayOffUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOffUnit.FormattingEnabled = true;
            this.cmbDelayOffUnit.Location = new System.Drawing.Point(89, 3);
            this.cmbDelayOffUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOffUnit.Name = "cmbDelayOffUnit";
            this.cmbDelayOffUnit.Size = new System.Drawing.Size(138, 21);
            this.cmbDelayOffUnit.TabIndex = 11;
            this.cmbDelayOffUnit.SelectedIndexChanged += new System.EventHandler(this.cmbDelayOffUnit_SelectedIndexChanged);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroup.Location = new System.Drawing.Point(3, 0);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblGroup.Size = new System.Drawing.Size(41, 18);
            this.lblGroup.TabIndex = 0;
            this.lblGroup.Text = "Groep";
            // 
            // lblOutput
            // 
            this.lblOutput.AutoSize = true;
            this.lblOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOutput.Location = new System.Drawing.Point(243, 0);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblOutput.Size = new System.Drawing.Size(51, 18);
            this.lblOutput.TabIndex = 2;
            this.lblOutput.Text = "Uitgang";
            // 
            // cmbGroup
            // 
            this.cmbGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(3, 21);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(234, 108);
            this.cmbGroup.TabIndex = 2;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // cmbOutput
            // 
            this.cmbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbOutput.FormattingEnabled = true;
            this.cmbOutput.Location = new System.Drawing.Point(243, 21);
            this.cmbOutput.Name = "cmbOutput";
            this.cmbOutput.Size = new System.Drawing.Size(234, 108);
            this.cmbOutput.TabIndex = 4;
            this.cmbOutput.SelectedIndexChanged += new System.EventHandler(this.cmbOutput_SelectedIndexChanged);
            // 
            // cmbAction
            // 
            this.cmbAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Location = new System.Drawing.Point(483, 21);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(234, 108);
            this.cmbAction.TabIndex = 5;
            this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
            // 
            // tableOutputSelect
            // 
            this.tableOutputSelect.ColumnCount = 4;
            this.tableOutputSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableOutputSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableOutputSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableOutputSelect.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableOutputSelect.Controls.Add(this.lblDelayOn, 0, 2);
            this.tableOutputSelect.Controls.Add(this.lblGroup, 0, 0);
            this.tableOutputSelect.Controls.Add(this.pnlConditions, 2, 5);
            this.tableOutputSelect.Controls.Add(this.pnlCondition, 2, 3);
            this.tableOutputSelect.Controls.Add(this.lblConditions, 2, 4);
            this.tableOutputSelect.Controls.Add(this.lblCondition, 2, 2);
            this.tableOutputSelect.Controls.Add(this.lblDelayOff, 0, 4);
            this.tableOutputSelect.Controls.Add(this.cmbAction, 2, 1);
            this.tableOutputSelect.Controls.Add(this.cmbGroup, 0, 1);
            this.tableOutputSelect.Controls.Add(this.cmbOutput, 1, 1);
            this.tableOutputSelect.Controls.Add(this.lblAction, 2, 0);
            this.tableOutputSelect.Controls.Add(this.lblOutput, 1, 0);
            this.tableOutputSelect.Controls.Add(this.pnlButtons, 3, 1);
            this.tableOutputSelect.Controls.Add(this.flowLayoutPanel4, 0, 3);
            this.tableOutputSelect.Controls.Add(this.flowLayoutPanel3, 0, 5);
            this.tableOutputSelect.Controls.Add(this.flowLayoutPanel5, 1, 2);
            this.tableOutputSelect.Controls.Add(this.flowLayoutPanel6, 1, 3);
            this.tableOutputSelect.Controls.Add(this.flowLayoutPanel7, 1, 4);
            this.tableOutputSelect.Controls.Add(this.pnlAudioSourceSoftDim, 1, 5);
            this.tableOutputSelect.Location = new System.Drawing.Point(0, 0);
            this.tableOutputSelect.Name = "tableOutputSelect";
            this.tableOutputSelect.RowCount = 6;
            this.tableOutputSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOutputSelect.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOutputSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableOutputSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableOutputSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableOutputSelect.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableOutputSelect.Size = new System.Drawing.Size(800, 310);
            this.tableOutputSelect.TabIndex = 6;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnTest);
            this.pnlButtons.Controls.Add(this.btnReset);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(723, 21);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(74, 108);
            this.pnlButtons.TabIndex = 6;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(3, 3);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(70, 23);
            this.btnTest.TabIndex = 25;
            this.btnTest.Text = "Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnReset.BackColor = System.Drawing.Color.RosyBrown;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.Location = new System.Drawing.Point(3, 59);
            this.btnReset.Margin = new System.Windows.Forms.Padding(3, 30, 3, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btnReset.Size = new System.Drawing.Size(70, 23);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "Reset";
            this.btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.Gainsboro;
            this.flowLayoutPanel4.Controls.Add(this.cmbDelayOnValue);
            this.flowLayoutPanel4.Controls.Add(this.cmbDelayOnUnit);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 160);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(234, 59);
            this.flowLayoutPanel4.TabIndex = 7;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.Gainsboro;
            this.flowLayoutPanel3.Controls.Add(this.cmbDelayOffValue);
            this.flowLayoutPanel3.Controls.Add(this.cmbDelayOffUnit);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 250);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(234, 59);
            this.flowLayoutPanel3.TabIndex = 10;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.Controls.Add(this.lblValue);
            this.flowLayoutPanel5.Controls.Add(this.lblVolume);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(243, 135);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(234, 19);
            this.flowLayoutPanel5.TabIndex = 11;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel6.Controls.Add(this.pnlAudio);
            this.flowLayoutPanel6.Controls.Add(this.pnlValue);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(240, 157);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(240, 65);
            this.flowLayoutPanel6.TabIndex = 12;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.AutoSize = true;
            this.flowLayoutPanel7.Controls.Add(this.lblSoftdim);
            this.flowLayoutPanel7.Controls.Add(this.lblSource);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(243, 225);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(234, 19);
            this.flowLayoutPanel7.TabIndex = 13;
            // 
            // pnlAudioSourceSoftDim
            // 
            this.pnlAudioSourceSoftDim.BackColor = System.Drawing.Color.Transparent;
            this.pnlAudioSourceSoftDim.Controls.Add(this.panel1);
            this.pnlAudioSourceSoftDim.Controls.Add(this.pnlSoftdim);
            this.pnlAudioSourceSoftDim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAudioSourceSoftDim.Location = new System.Drawing.Point(240, 247);
            this.pnlAudioSourceSoftDim.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAudioSourceSoftDim.Name = "pnlAudioSourceSoftDim";
            this.pnlAudioSourceSoftDim.Size = new System.Drawing.Size(240, 65);
            this.pnlAudioSourceSoftDim.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.cmbSource);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(229, 31);
            this.panel1.TabIndex = 28;
            // 
            // UCActionSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableOutputSelect);
            this.Name = "UCActionSimple";
            this.Size = new System.Drawing.Size(803, 322);
            this.pnlValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackValue)).EndInit();
            this.pnlSoftdim.ResumeLayout(false);
            this.pnlSoftdim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackSoftdim)).EndInit();
            this.pnlAudio.ResumeLayout(false);
            this.pnlAudio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackVolume)).EndInit();
            this.pnlCondition.ResumeLayout(false);
            this.pnlCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackCondition)).EndInit();
            this.pnlConditions.ResumeLayout(false);
            this.pnlConditions.PerformLayout();
            this.tableOutputSelect.ResumeLayout(false);
            this.tableOutputSelect.PerformLayout();
            this.pnlButtons.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.pnlAudioSourceSoftDim.ResumeLayout(false);
            this.pnlAudioSourceSoftDim.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblOutput;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.Label lblDelayOn;
        private System.Windows.Forms.Label lblDelayOff;
        private System.Windows.Forms.ComboBox cmbDelayOffValue;
        private System.Windows.Forms.ComboBox cmbDelayOffUnit;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblSoftdim;
        private System.Windows.Forms.TrackBar trackValue;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.FlowLayoutPanel pnlValue;
        private System.Windows.Forms.Label lblValueValue;
        private System.Windows.Forms.FlowLayoutPanel pnlSoftdim;
        private System.Windows.Forms.CheckBox chkSoftdim;
        private System.Windows.Forms.Label lblSoftdimValue;
        private System.Windows.Forms.TrackBar trackSoftdim;
        private System.Windows.Forms.ComboBox cmbDelayOnValue;
        private System.Windows.Forms.ComboBox cmbDelayOnUnit;
        private System.Windows.Forms.FlowLayoutPanel pnlAudio;
        private System.Windows.Forms.CheckBox chkVolume;
        private System.Windows.Forms.Label lblVolumeValue;
        private System.Windows.Forms.TrackBar trackVolume;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.FlowLayoutPanel pnlCondition;
        private System.Windows.Forms.TrackBar trackCondition;
        private System.Windows.Forms.Label lblConditionValue;
        private System.Windows.Forms.CheckBox chkCondition;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.ComboBox cmbSource;
        private System.Windows.Forms.Button btnMinValue;
        private System.Windows.Forms.Button btnPlusValue;
        private System.Windows.Forms.Button btnMinSoftdim;
        private System.Windows.Forms.Button btnPlusSoftdim;
        private System.Windows.Forms.Button btnMinVolume;
        private System.Windows.Forms.Button btnPlusVolume;
        private System.Windows.Forms.Button btnMinCondition;
        private System.Windows.Forms.Button btnPlusCondition;
        private System.Windows.Forms.ComboBox cmbCondition;
        private System.Windows.Forms.Panel pnlConditions;
        private System.Windows.Forms.CheckBox chkConditions;
        private System.Windows.Forms.Label lblConditions;
        private System.Windows.Forms.ListBox cmbGroup;
        private System.Windows.Forms.ListBox cmbOutput;
        private System.Windows.Forms.ListBox cmbAction;
        private System.Windows.Forms.TableLayoutPanel tableOutputSelect;
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel pnlAudioSourceSoftDim;
        private System.Windows.Forms.Panel panel1;
    }
}
