namespace MaxTool.Configuration
{
    partial class ConfigProRelais
    {
        /// <summary>
        /// Vereiste ontwerpvariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Alle gebruikte resources opschonen.
        /// </summary>
        /// <param name="disposing">waar als de beheerde resources moeten worden verwijderd; anders onwaar.</param>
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
        /// Designer-ondersteuning - wijzig de inhoud van deze methode niet met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigProRelais));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabActionOn = new System.Windows.Forms.TabPage();
            this.tabActionOff = new System.Windows.Forms.TabPage();
            this.tabLocks = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLock1 = new System.Windows.Forms.Label();
            this.cmbLock1 = new System.Windows.Forms.ComboBox();
            this.lblLock2 = new System.Windows.Forms.Label();
            this.cmbLock2 = new System.Windows.Forms.ComboBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblMaxRun = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbMaxRunValue = new System.Windows.Forms.ComboBox();
            this.cmbMaxRunUnit = new System.Windows.Forms.ComboBox();
            this.tabPulse = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cmbPulseValue = new System.Windows.Forms.ComboBox();
            this.cmbPulseUnit = new System.Windows.Forms.ComboBox();
            this.lblPulse = new System.Windows.Forms.Label();
            this.chkPulse = new System.Windows.Forms.CheckBox();
            this.topNavigation = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabLocks.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tabPulse.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.topNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabActionOn);
            this.tabControl.Controls.Add(this.tabActionOff);
            this.tabControl.Controls.Add(this.tabLocks);
            this.tabControl.Controls.Add(this.tabPulse);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 29);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(808, 348);
            this.tabControl.TabIndex = 0;
            // 
            // tabActionOn
            // 
            this.tabActionOn.Location = new System.Drawing.Point(4, 22);
            this.tabActionOn.Name = "tabActionOn";
            this.tabActionOn.Padding = new System.Windows.Forms.Padding(3);
            this.tabActionOn.Size = new System.Drawing.Size(800, 322);
            this.tabActionOn.TabIndex = 0;
            this.tabActionOn.Text = "Actie bij aanzetten";
            this.tabActionOn.UseVisualStyleBackColor = true;
            // 
            // tabActionOff
            // 
            this.tabActionOff.Location = new System.Drawing.Point(4, 22);
            this.tabActionOff.Name = "tabActionOff";
            this.tabActionOff.Padding = new System.Windows.Forms.Padding(3);
            this.tabActionOff.Size = new System.Drawing.Size(800, 322);
            this.tabActionOff.TabIndex = 1;
            this.tabActionOff.Text = "Actie bij uitzetten";
            this.tabActionOff.UseVisualStyleBackColor = true;
            // 
            // tabLocks
            // 
            this.tabLocks.Controls.Add(this.tableLayoutPanel1);
            this.tabLocks.Location = new System.Drawing.Point(4, 22);
            this.tabLocks.Name = "tabLocks";
            this.tabLocks.Size = new System.Drawing.Size(800, 322);
            this.tabLocks.TabIndex = 2;
            this.tabLocks.Text = "Vergrendeling";
            this.tabLocks.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblLock1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbLock1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLock2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.cmbLock2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnReset, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxRun, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 322);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblLock1
            // 
            this.lblLock1.AutoSize = true;
            this.lblLock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLock1.Location = new System.Drawing.Point(23, 49);
            this.lblLock1.Name = "lblLock1";
            this.lblLock1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLock1.Size = new System.Drawing.Size(42, 18);
            this.lblLock1.TabIndex = 0;
            this.lblLock1.Text = "Lock1";
            // 
            // cmbLock1
            // 
            this.cmbLock1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLock1.FormattingEnabled = true;
            this.cmbLock1.Location = new System.Drawing.Point(403, 52);
            this.cmbLock1.Name = "cmbLock1";
            this.cmbLock1.Size = new System.Drawing.Size(174, 21);
            this.cmbLock1.TabIndex = 1;
            this.cmbLock1.SelectedIndexChanged += new System.EventHandler(this.cmbLock1_SelectedIndexChanged);
            // 
            // lblLock2
            // 
            this.lblLock2.AutoSize = true;
            this.lblLock2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLock2.Location = new System.Drawing.Point(23, 76);
            this.lblLock2.Name = "lblLock2";
            this.lblLock2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblLock2.Size = new System.Drawing.Size(42, 18);
            this.lblLock2.TabIndex = 2;
            this.lblLock2.Text = "Lock2";
            // 
            // cmbLock2
            // 
            this.cmbLock2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLock2.FormattingEnabled = true;
            this.cmbLock2.Location = new System.Drawing.Point(403, 79);
            this.cmbLock2.Name = "cmbLock2";
            this.cmbLock2.Size = new System.Drawing.Size(174, 21);
            this.cmbLock2.TabIndex = 3;
            this.cmbLock2.SelectedIndexChanged += new System.EventHandler(this.cmbLock2_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.RosyBrown;
            this.btnReset.Location = new System.Drawing.Point(403, 23);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // lblMaxRun
            // 
            this.lblMaxRun.AutoSize = true;
            this.lblMaxRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxRun.Location = new System.Drawing.Point(23, 103);
            this.lblMaxRun.Name = "lblMaxRun";
            this.lblMaxRun.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblMaxRun.Size = new System.Drawing.Size(75, 18);
            this.lblMaxRun.TabIndex = 5;
            this.lblMaxRun.Text = "Max runtime";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cmbMaxRunValue);
            this.flowLayoutPanel1.Controls.Add(this.cmbMaxRunUnit);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(403, 106);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(374, 34);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // cmbMaxRunValue
            // 
            this.cmbMaxRunValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxRunValue.FormattingEnabled = true;
            this.cmbMaxRunValue.Location = new System.Drawing.Point(3, 3);
            this.cmbMaxRunValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbMaxRunValue.Name = "cmbMaxRunValue";
            this.cmbMaxRunValue.Size = new System.Drawing.Size(107, 21);
            this.cmbMaxRunValue.TabIndex = 9;
            // 
            // cmbMaxRunUnit
            // 
            this.cmbMaxRunUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxRunUnit.FormattingEnabled = true;
            this.cmbMaxRunUnit.Location = new System.Drawing.Point(116, 3);
            this.cmbMaxRunUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbMaxRunUnit.Name = "cmbMaxRunUnit";
            this.cmbMaxRunUnit.Size = new System.Drawing.Size(141, 21);
            this.cmbMaxRunUnit.TabIndex = 10;
            // 
            // tabPulse
            // 
            this.tabPulse.Controls.Add(this.tableLayoutPanel2);
            this.tabPulse.Location = new System.Drawing.Point(4, 22);
            this.tabPulse.Name = "tabPulse";
            this.tabPulse.Padding = new System.Windows.Forms.Padding(3);
            this.tabPulse.Size = new System.Drawing.Size(800, 322);
            this.tabPulse.TabIndex = 3;
            this.tabPulse.Text = "Puls";
            this.tabPulse.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.cmbPulseValue, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbPulseUnit, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblPulse, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkPulse, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Padding = new System.Windows.Forms.Padding(20);
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(794, 316);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // cmbPulseValue
            // 
            this.cmbPulseValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPulseValue.FormattingEnabled = true;
            this.cmbPulseValue.Location = new System.Drawing.Point(400, 43);
            this.cmbPulseValue.Name = "cmbPulseValue";
            this.cmbPulseValue.Size = new System.Drawing.Size(171, 21);
            this.cmbPulseValue.TabIndex = 1;
            // 
            // cmbPulseUnit
            // 
            this.cmbPulseUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPulseUnit.FormattingEnabled = true;
            this.cmbPulseUnit.Location = new System.Drawing.Point(400, 70);
            this.cmbPulseUnit.Name = "cmbPulseUnit";
            this.cmbPulseUnit.Size = new System.Drawing.Size(171, 21);
            this.cmbPulseUnit.TabIndex = 3;
            // 
            // lblPulse
            // 
            this.lblPulse.AutoSize = true;
            this.lblPulse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPulse.Location = new System.Drawing.Point(23, 20);
            this.lblPulse.Name = "lblPulse";
            this.lblPulse.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblPulse.Size = new System.Drawing.Size(38, 18);
            this.lblPulse.TabIndex = 0;
            this.lblPulse.Text = "Pulse";
            // 
            // chkPulse
            // 
            this.chkPulse.AutoSize = true;
            this.chkPulse.Location = new System.Drawing.Point(400, 23);
            this.chkPulse.Name = "chkPulse";
            this.chkPulse.Size = new System.Drawing.Size(15, 14);
            this.chkPulse.TabIndex = 4;
            this.chkPulse.UseVisualStyleBackColor = true;
            this.chkPulse.CheckedChanged += new System.EventHandler(this.chkPulse_CheckedChanged);
            // 
            // topNavigation
            // 
            this.topNavigation.Controls.Add(this.btnNext);
            this.topNavigation.Controls.Add(this.btnPrev);
            this.topNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.topNavigation.Location = new System.Drawing.Point(0, 0);
            this.topNavigation.Name = "topNavigation";
            this.topNavigation.Size = new System.Drawing.Size(808, 29);
            this.topNavigation.TabIndex = 1;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(774, 3);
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
            // ConfigProRelais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(808, 377);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.topNavigation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigProRelais";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ConfigProRelais";
            this.tabControl.ResumeLayout(false);
            this.tabLocks.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tabPulse.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.topNavigation.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabActionOn;
        private System.Windows.Forms.TabPage tabActionOff;
        private System.Windows.Forms.TabPage tabLocks;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblLock1;
        private System.Windows.Forms.ComboBox cmbLock1;
        private System.Windows.Forms.Label lblLock2;
        private System.Windows.Forms.ComboBox cmbLock2;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Panel topNavigation;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.TabPage tabPulse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox cmbPulseValue;
        private System.Windows.Forms.ComboBox cmbPulseUnit;
        private System.Windows.Forms.Label lblPulse;
        private System.Windows.Forms.CheckBox chkPulse;
        private System.Windows.Forms.Label lblMaxRun;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ComboBox cmbMaxRunValue;
        private System.Windows.Forms.ComboBox cmbMaxRunUnit;
    }
}
