namespace MaxTool.Configuration
{
    partial class Config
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.tsOutputs = new System.Windows.Forms.ToolStrip();
            this.DefaultOutputTSOutputs = new System.Windows.Forms.ToolStripButton();
            this.PrintOutputsTSConfig = new System.Windows.Forms.ToolStripButton();
            this.statusAdresType = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSmartphone = new System.Windows.Forms.Label();
            this.dgvConfigModule = new System.Windows.Forms.DataGridView();
            this.lblTitelConfigModule = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tsOutputs.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModule)).BeginInit();
            this.SuspendLayout();
            // 
            // tsOutputs
            // 
            this.tsOutputs.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tsOutputs.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsOutputs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOutputs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DefaultOutputTSOutputs,
            this.PrintOutputsTSConfig,
            this.statusAdresType,
            this.toolStripSeparator1});
            this.tsOutputs.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsOutputs.Location = new System.Drawing.Point(0, 367);
            this.tsOutputs.Name = "tsOutputs";
            this.tsOutputs.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsOutputs.Size = new System.Drawing.Size(784, 25);
            this.tsOutputs.TabIndex = 65;
            this.tsOutputs.Text = "toolStrip1";
            // 
            // DefaultOutputTSOutputs
            // 
            this.DefaultOutputTSOutputs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DefaultOutputTSOutputs.Image = global::MaxTool.Properties.Resources.LEAF;
            this.DefaultOutputTSOutputs.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.DefaultOutputTSOutputs.Name = "DefaultOutputTSOutputs";
            this.DefaultOutputTSOutputs.Size = new System.Drawing.Size(49, 22);
            this.DefaultOutputTSOutputs.Text = "Default";
            this.DefaultOutputTSOutputs.Click += new System.EventHandler(this.DefaultOutputTSOutputs_Click);
            // 
            // PrintOutputsTSConfig
            // 
            this.PrintOutputsTSConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PrintOutputsTSConfig.Name = "PrintOutputsTSConfig";
            this.PrintOutputsTSConfig.Size = new System.Drawing.Size(36, 22);
            this.PrintOutputsTSConfig.Text = "Print";
            this.PrintOutputsTSConfig.Click += new System.EventHandler(this.PrintOutputsTSConfig_Click);
            // 
            // statusAdresType
            // 
            this.statusAdresType.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.statusAdresType.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.statusAdresType.Name = "statusAdresType";
            this.statusAdresType.Size = new System.Drawing.Size(86, 22);
            this.statusAdresType.Text = "Adres A Type 0";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dgvConfigModule, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTitelConfigModule, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnNext, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 367);
            this.tableLayoutPanel1.TabIndex = 67;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 3);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanel2.Controls.Add(this.lblSmartphone, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 33);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(778, 24);
            this.tableLayoutPanel2.TabIndex = 74;
            // 
            // lblSmartphone
            // 
            this.lblSmartphone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.lblSmartphone.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSmartphone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSmartphone.Location = new System.Drawing.Point(423, 0);
            this.lblSmartphone.Name = "lblSmartphone";
            this.lblSmartphone.Size = new System.Drawing.Size(352, 24);
            this.lblSmartphone.TabIndex = 0;
            this.lblSmartphone.Text = "Smartphone configuratie";
            this.lblSmartphone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvConfigModule
            // 
            this.dgvConfigModule.AllowUserToAddRows = false;
            this.dgvConfigModule.AllowUserToDeleteRows = false;
            this.dgvConfigModule.AllowUserToResizeColumns = false;
            this.dgvConfigModule.AllowUserToResizeRows = false;
            this.dgvConfigModule.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvConfigModule.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvConfigModule.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfigModule.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvConfigModule.ColumnHeadersHeight = 25;
            this.dgvConfigModule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tableLayoutPanel1.SetColumnSpan(this.dgvConfigModule, 3);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvConfigModule.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvConfigModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvConfigModule.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvConfigModule.GridColor = System.Drawing.Color.WhiteSmoke;
            this.dgvConfigModule.Location = new System.Drawing.Point(3, 63);
            this.dgvConfigModule.Name = "dgvConfigModule";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvConfigModule.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvConfigModule.RowHeadersWidth = 26;
            this.dgvConfigModule.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvConfigModule.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvConfigModule.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvConfigModule.ShowCellToolTips = false;
            this.dgvConfigModule.Size = new System.Drawing.Size(778, 301);
            this.dgvConfigModule.TabIndex = 72;
            this.dgvConfigModule.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvConfigModule_CellClick);
            this.dgvConfigModule.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvConfigModule_DataError);
            this.dgvConfigModule.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvConfigModule_EditingControlShowing);
            // 
            // lblTitelConfigModule
            // 
            this.lblTitelConfigModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitelConfigModule.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitelConfigModule.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblTitelConfigModule.Location = new System.Drawing.Point(53, 0);
            this.lblTitelConfigModule.Name = "lblTitelConfigModule";
            this.lblTitelConfigModule.Size = new System.Drawing.Size(678, 30);
            this.lblTitelConfigModule.TabIndex = 68;
            this.lblTitelConfigModule.Text = "label1";
            this.lblTitelConfigModule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBack
            // 
            this.btnBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(44, 24);
            this.btnBack.TabIndex = 70;
            this.btnBack.Text = "<<";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNext.Location = new System.Drawing.Point(737, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(44, 24);
            this.btnNext.TabIndex = 71;
            this.btnNext.Text = ">>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 392);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tsOutputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 430);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 430);
            this.Name = "Config";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Config";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Config_FormClosing);
            this.tsOutputs.ResumeLayout(false);
            this.tsOutputs.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigModule)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsOutputs;
        private System.Windows.Forms.ToolStripButton DefaultOutputTSOutputs;
        private System.Windows.Forms.ToolStripButton PrintOutputsTSConfig;
        private System.Windows.Forms.ToolStripLabel statusAdresType;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTitelConfigModule;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        public System.Windows.Forms.DataGridView dgvConfigModule;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblSmartphone;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
