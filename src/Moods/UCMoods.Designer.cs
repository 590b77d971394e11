namespace MaxTool.Moods
{
    partial class UCMoods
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMoods));
            this.lblTitel = new System.Windows.Forms.Label();
            this.panTopCenter = new System.Windows.Forms.Panel();
            this.tbMoodName = new System.Windows.Forms.TextBox();
            this.tsSferenf = new System.Windows.Forms.ToolStrip();
            this.tsTest = new System.Windows.Forms.ToolStripButton();
            this.tsAddActions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSfeerDelete = new System.Windows.Forms.ToolStripButton();
            this.lblSfeerKeuze = new System.Windows.Forms.Label();
            this.cmbSfeerkeuze = new System.Windows.Forms.ComboBox();
            this.panCenter = new System.Windows.Forms.Panel();
            this.tabActions = new System.Windows.Forms.TabControl();
            this.panDetail = new System.Windows.Forms.Panel();
            this.panelAction = new System.Windows.Forms.Panel();
            this.tsEdit = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.panBottom = new System.Windows.Forms.Panel();
            this.tsStrip = new System.Windows.Forms.ToolStrip();
            this.WriteMax = new System.Windows.Forms.ToolStripButton();
            this.ReadMax = new System.Windows.Forms.ToolStripButton();
            this.panTopCenter.SuspendLayout();
            this.tsSferenf.SuspendLayout();
            this.panCenter.SuspendLayout();
            this.panDetail.SuspendLayout();
            this.tsEdit.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.tsStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.BackColor = System.Drawing.Color.DarkGray;
            this.lblTitel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(0, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Padding = new System.Windows.Forms.Padding(5);
            this.lblTitel.Size = new System.Drawing.Size(1050, 35);
            this.lblTitel.TabIndex = 65;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panTopCenter
            // 
            this.panTopCenter.BackColor = System.Drawing.Color.DarkGray;
            this.panTopCenter.Controls.Add(this.tbMoodName);
            this.panTopCenter.Controls.Add(this.tsSferenf);
            this.panTopCenter.Controls.Add(this.lblSfeerKeuze);
            this.panTopCenter.Controls.Add(this.cmbSfeerkeuze);
            this.panTopCenter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTopCenter.Location = new System.Drawing.Point(0, 35);
            this.panTopCenter.Name = "panTopCenter";
            this.panTopCenter.Size = new System.Drawing.Size(1050, 40);
            this.panTopCenter.TabIndex = 66;
            // 
            // tbMoodName
            // 
            this.tbMoodName.Location = new System.Drawing.Point(252, 9);
            this.tbMoodName.MaxLength = 32;
            this.tbMoodName.Name = "tbMoodName";
            this.tbMoodName.Size = new System.Drawing.Size(173, 20);
            this.tbMoodName.TabIndex = 59;
            this.tbMoodName.TextChanged += new System.EventHandler(this.tbMoodName_TextChanged);
            // 
            // tsSferenf
            // 
            this.tsSferenf.BackColor = System.Drawing.Color.Transparent;
            this.tsSferenf.Dock = System.Windows.Forms.DockStyle.None;
            this.tsSferenf.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsSferenf.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsSferenf.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsTest,
            this.tsAddActions,
            this.toolStripSeparator1,
            this.tsSfeerDelete});
            this.tsSferenf.Location = new System.Drawing.Point(437, 8);
            this.tsSferenf.Name = "tsSferenf";
            this.tsSferenf.Padding = new System.Windows.Forms.Padding(0);
            this.tsSferenf.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsSferenf.Size = new System.Drawing.Size(229, 25);
            this.tsSferenf.TabIndex = 58;
            this.tsSferenf.Text = "toolStrip1";
            // 
            // tsTest
            // 
            this.tsTest.BackColor = System.Drawing.Color.Gainsboro;
            this.tsTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsTest.Image = ((System.Drawing.Image)(resources.GetObject("tsTest.Image")));
            this.tsTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsTest.Name = "tsTest";
            this.tsTest.Size = new System.Drawing.Size(33, 22);
            this.tsTest.Text = "Test";
            this.tsTest.Click += new System.EventHandler(this.tsTest_Click);
            // 
            // tsAddActions
            // 
            this.tsAddActions.BackColor = System.Drawing.Color.Gainsboro;
            this.tsAddActions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsAddActions.Image = ((System.Drawing.Image)(resources.GetObject("tsAddActions.Image")));
            this.tsAddActions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddActions.Name = "tsAddActions";
            this.tsAddActions.Size = new System.Drawing.Size(113, 22);
            this.tsAddActions.Text = "+ Acties toevoegen";
            this.tsAddActions.Click += new System.EventHandler(this.tsAddActions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSfeerDelete
            // 
            this.tsSfeerDelete.BackColor = System.Drawing.Color.Gainsboro;
            this.tsSfeerDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSfeerDelete.Name = "tsSfeerDelete";
            this.tsSfeerDelete.Size = new System.Drawing.Size(75, 22);
            this.tsSfeerDelete.Text = "Sfeer wissen";
            this.tsSfeerDelete.ToolTipText = "Verwijder sfeer";
            this.tsSfeerDelete.Click += new System.EventHandler(this.tsSfeerDelete_Click);
            // 
            // lblSfeerKeuze
            // 
            this.lblSfeerKeuze.Location = new System.Drawing.Point(3, 10);
            this.lblSfeerKeuze.Name = "lblSfeerKeuze";
            this.lblSfeerKeuze.Size = new System.Drawing.Size(53, 17);
            this.lblSfeerKeuze.TabIndex = 56;
            this.lblSfeerKeuze.Text = "label1";
            this.lblSfeerKeuze.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSfeerkeuze
            // 
            this.cmbSfeerkeuze.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbSfeerkeuze.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbSfeerkeuze.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSfeerkeuze.FormattingEnabled = true;
            this.cmbSfeerkeuze.Location = new System.Drawing.Point(62, 8);
            this.cmbSfeerkeuze.MaxDropDownItems = 24;
            this.cmbSfeerkeuze.Name = "cmbSfeerkeuze";
            this.cmbSfeerkeuze.Size = new System.Drawing.Size(184, 21);
            this.cmbSfeerkeuze.TabIndex = 57;
            this.cmbSfeerkeuze.SelectedIndexChanged += new System.EventHandler(this.cmbSfeerkeuze_SelectedIndexChanged);
            // 
            // panCenter
            // 
            this.panCenter.Controls.Add(this.tabActions);
            this.panCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCenter.Location = new System.Drawing.Point(0, 75);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(1050, 201);
            this.panCenter.TabIndex = 67;
            // 
            // tabActions
            // 
            this.tabActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabActions.Location = new System.Drawing.Point(0, 0);
            this.tabActions.Name = "tabActions";
            this.tabActions.SelectedIndex = 0;
            this.tabActions.Size = new System.Drawing.Size(1050, 201);
            this.tabActions.TabIndex = 0;
            // 
            // panDetail
            // 
            this.panDetail.Controls.Add(this.panelAction);
            this.panDetail.Controls.Add(this.tsEdit);
            this.panDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panDetail.Location = new System.Drawing.Point(0, 276);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(1050, 372);
            this.panDetail.TabIndex = 0;
            // 
            // panelAction
            // 
            this.panelAction.BackColor = System.Drawing.Color.White;
            this.panelAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAction.Location = new System.Drawing.Point(0, 0);
            this.panelAction.Name = "panelAction";
            this.panelAction.Padding = new System.Windows.Forms.Padding(10, 10, 0, 0);
            this.panelAction.Size = new System.Drawing.Size(1050, 322);
            this.panelAction.TabIndex = 40;
            // 
            // tsEdit
            // 
            this.tsEdit.BackColor = System.Drawing.Color.Transparent;
            this.tsEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsEdit.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.tsEdit.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsEdit.Location = new System.Drawing.Point(0, 322);
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsEdit.Size = new System.Drawing.Size(1050, 50);
            this.tsEdit.TabIndex = 39;
            this.tsEdit.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSave.Image = global::MaxTool.Properties.Resources.SaveButton;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Margin = new System.Windows.Forms.Padding(16, 10, 10, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Padding = new System.Windows.Forms.Padding(5);
            this.btnSave.Size = new System.Drawing.Size(61, 30);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panBottom
            // 
            this.panBottom.BackColor = System.Drawing.Color.DarkGray;
            this.panBottom.Controls.Add(this.tsStrip);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 648);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(1050, 30);
            this.panBottom.TabIndex = 0;
            // 
            // tsStrip
            // 
            this.tsStrip.BackColor = System.Drawing.Color.Transparent;
            this.tsStrip.Dock = System.Windows.Forms.DockStyle.Right;
            this.tsStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WriteMax,
            this.ReadMax});
            this.tsStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsStrip.Location = new System.Drawing.Point(898, 0);
            this.tsStrip.Name = "tsStrip";
            this.tsStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.tsStrip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tsStrip.Size = new System.Drawing.Size(152, 30);
            this.tsStrip.TabIndex = 66;
            this.tsStrip.Text = "toolStrip1";
            // 
            // WriteMax
            // 
            this.WriteMax.AutoToolTip = false;
            this.WriteMax.BackColor = System.Drawing.Color.DimGray;
            this.WriteMax.ForeColor = System.Drawing.Color.White;
            this.WriteMax.Image = global::MaxTool.Properties.Resources.Export;
            this.WriteMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WriteMax.Margin = new System.Windows.Forms.Padding(2);
            this.WriteMax.Name = "WriteMax";
            this.WriteMax.Size = new System.Drawing.Size(77, 26);
            this.WriteMax.Text = "Versturen";
            this.WriteMax.Click += new System.EventHandler(this.WriteMax_Click);
            // 
            // ReadMax
            // 
            this.ReadMax.AutoToolTip = false;
            this.ReadMax.BackColor = System.Drawing.Color.DimGray;
            this.ReadMax.ForeColor = System.Drawing.Color.White;
            this.ReadMax.Image = global::MaxTool.Properties.Resources.Import;
            this.ReadMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ReadMax.Margin = new System.Windows.Forms.Padding(2);
            this.ReadMax.Name = "ReadMax";
            this.ReadMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ReadMax.Size = new System.Drawing.Size(64, 26);
            this.ReadMax.Text = "Inlezen";
            this.ReadMax.Click += new System.EventHandler(this.ReadMax_Click);
            // 
            // UCMoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.panCenter);
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panTopCenter);
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.panBottom);
            this.Name = "UCMoods";
            this.Size = new System.Drawing.Size(1050, 678);
            this.Load += new System.EventHandler(this.UCMoods_Load);
            this.panTopCenter.ResumeLayout(false);
            this.panTopCenter.PerformLayout();
            this.tsSferenf.ResumeLayout(false);
            this.tsSferenf.PerformLayout();
            this.panCenter.ResumeLayout(false);
            this.panDetail.ResumeLayout(false);
            this.panDetail.PerformLayout();
            this.tsEdit.ResumeLayout(false);
            this.tsEdit.PerformLayout();
            this.panBottom.ResumeLayout(false);
            this.panBottom.PerformLayout();
            this.tsStrip.ResumeLayout(false);
            this.tsStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.Panel panTopCenter;
        private System.Windows.Forms.ToolStrip tsSferenf;
        private System.Windows.Forms.ToolStripButton tsSfeerDelete;
        public System.Windows.Forms.Label lblSfeerKeuze;
        public System.Windows.Forms.ComboBox cmbSfeerkeuze;
        private System.Windows.Forms.Panel panCenter;
        private System.Windows.Forms.Panel panDetail;
        private System.Windows.Forms.TabControl tabActions;
        private System.Windows.Forms.ToolStrip tsEdit;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton tsAddActions;
        private System.Windows.Forms.Panel panelAction;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.ToolStrip tsStrip;
        public System.Windows.Forms.ToolStripButton WriteMax;
        public System.Windows.Forms.ToolStripButton ReadMax;
        private System.Windows.Forms.ToolStripButton tsTest;
        private System.Windows.Forms.TextBox tbMoodName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.TabPage tbActionAll;
        private System.Windows.Forms.TabPage tbActionOn;
        private System.Windows.Forms.TabPage tbActionOff;
        private System.Windows.Forms.TabPage tbActionToggle;
        private System.Windows.Forms.TabPage tbActionSpecial;
        private System.Windows.Forms.TabPage tbActionMoods;

        private System.Windows.Forms.DataGridView dgvAllActions;
        private System.Windows.Forms.DataGridView dgvOnActions;
        private System.Windows.Forms.DataGridView dgvOffActions;
        private System.Windows.Forms.DataGridView dgvToggleActions;
        private System.Windows.Forms.DataGridView dgvSpecialActions;
        private System.Windows.Forms.DataGridView dgvMoodActions;

        private Configuration.UCActionSimple ucAction;
    }
}
