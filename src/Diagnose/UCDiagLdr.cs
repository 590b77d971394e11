/*
 * Builds a 48-row log grid and offers the stored sensor ID in the combo box. A scan replaces the
 * combo box items with formatted IDs, and the user's choice is written straight to the project
 * settings. Start and read each create their own ComDiagnose; a read that succeeds fills column 1
 * of the existing rows. The combo box text and ldrID share the same hex-and-channel format, so the
 * stored ID can be matched again after a scan.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;

namespace MaxTool.Diagnose
{
    /// <summary>
    /// Panel that scans the light sensors (LDR), keeps the chosen one in
    /// projectSettingsVars[0].ldrID, starts the sensor and reads and shows its log of 48 values.
    /// </summary>
    public class UCDiagLdr : System.Windows.Forms.UserControl
    {
        #region designer
        private System.Windows.Forms.GroupBox grbLdrID;
        private System.Windows.Forms.ComboBox cmbLdrID;
        private System.Windows.Forms.Button btnLdrScan;
        private System.Windows.Forms.GroupBox grbLdrLog;
        private System.Windows.Forms.Button btnLdrStart;
        private System.Windows.Forms.Button btnLdrLog;
        private System.Windows.Forms.DataGridView dgvLdrLog;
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

        private void InitializeComponent()
        {
            this.grbLdrID = new System.Windows.Forms.GroupBox();
            this.cmbLdrID = new System.Windows.Forms.ComboBox();
            this.btnLdrScan = new System.Windows.Forms.Button();
            this.grbLdrLog = new System.Windows.Forms.GroupBox();
            this.btnLdrStart = new System.Windows.Forms.Button();
            this.btnLdrLog = new System.Windows.Forms.Button();
            this.dgvLdrLog = new System.Windows.Forms.DataGridView();
            this.lblTitel = new System.Windows.Forms.Label();
            this.grbLdrID.SuspendLayout();
            this.grbLdrLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLdrLog)).BeginInit();
            this.SuspendLayout();
            // 
            // grbLdrID
            // 
            this.grbLdrID.Controls.Add(this.cmbLdrID);
            this.grbLdrID.Controls.Add(this.btnLdrScan);
            this.grbLdrID.ForeColor = System.Drawing.Color.White;
            this.grbLdrID.Location = new System.Drawing.Point(34, 42);
            this.grbLdrID.Name = "grbLdrID";
            this.grbLdrID.Size = new System.Drawing.Size(612, 66);
            this.grbLdrID.TabIndex = 12;
            this.grbLdrID.TabStop = false;
            this.grbLdrID.Text = "ID";
            // 
            // cmbLdrID
            // 
            this.cmbLdrID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLdrID.ForeColor = System.Drawing.Color.Black;
            this.cmbLdrID.Location = new System.Drawing.Point(106, 26);
            this.cmbLdrID.Name = "cmbLdrID";
            this.cmbLdrID.Size = new System.Drawing.Size(250, 21);
            this.cmbLdrID.TabIndex = 0;
            this.cmbLdrID.SelectionChangeCommitted += new System.EventHandler(this.cmbLdrID_SelectionChangeCommitted);
            // 
            // btnLdrScan
            // 
            this.btnLdrScan.ForeColor = System.Drawing.Color.Black;
            this.btnLdrScan.Location = new System.Drawing.Point(374, 25);
            this.btnLdrScan.Name = "btnLdrScan";
            this.btnLdrScan.Size = new System.Drawing.Size(129, 23);
            this.btnLdrScan.TabIndex = 1;
            this.btnLdrScan.Text = "Scan";
            this.btnLdrScan.UseVisualStyleBackColor = true;
            this.btnLdrScan.Click += new System.EventHandler(this.btnLdrScan_Click);
            // 
            // grbLdrLog
            // 
            this.grbLdrLog.Controls.Add(this.btnLdrStart);
            this.grbLdrLog.Controls.Add(this.btnLdrLog);
            this.grbLdrLog.Controls.Add(this.dgvLdrLog);
            this.grbLdrLog.ForeColor = System.Drawing.Color.White;
            this.grbLdrLog.Location = new System.Drawing.Point(34, 122);
            this.grbLdrLog.Name = "grbLdrLog";
            this.grbLdrLog.Size = new System.Drawing.Size(612, 380);
            this.grbLdrLog.TabIndex = 13;
            this.grbLdrLog.TabStop = false;
            this.grbLdrLog.Text = "Log";
            // 
            // btnLdrStart
            // 
            this.btnLdrStart.ForeColor = System.Drawing.Color.Black;
            this.btnLdrStart.Location = new System.Drawing.Point(374, 30);
            this.btnLdrStart.Name = "btnLdrStart";
            this.btnLdrStart.Size = new System.Drawing.Size(129, 23);
            this.btnLdrStart.TabIndex = 2;
            this.btnLdrStart.Text = "Start";
            this.btnLdrStart.UseVisualStyleBackColor = true;
            this.btnLdrStart.Click += new System.EventHandler(this.btnLdrStart_Click);
            // 
            // btnLdrLog
            // 
            this.btnLdrLog.ForeColor = System.Drawing.Color.Black;
            this.btnLdrLog.Location = new System.Drawing.Point(374, 62);
            this.btnLdrLog.Name = "btnLdrLog";
            this.btnLdrLog.Size = new System.Drawing.Size(129, 23);
            this.btnLdrLog.TabIndex = 3;
            this.btnLdrLog.Text = "Inlezen";
            this.btnLdrLog.UseVisualStyleBackColor = true;
            this.btnLdrLog.Click += new System.EventHandler(this.btnLdrLog_Click);
            // 
            // dgvLdrLog
            // 
            this.dgvLdrLog.AllowUserToAddRows = false;
            this.dgvLdrLog.AllowUserToDeleteRows = false;
            this.dgvLdrLog.AllowUserToResizeRows = false;
            this.dgvLdrLog.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvLdrLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLdrLog.ForeColor = System.Drawing.Color.Black;
            this.dgvLdrLog.Location = new System.Drawing.Point(106, 30);
            this.dgvLdrLog.Name = "dgvLdrLog";
            this.dgvLdrLog.ReadOnly = true;
            this.dgvLdrLog.RowHeadersVisible = false;
            this.dgvLdrLog.Size = new System.Drawing.Size(250, 334);
            this.dgvLdrLog.TabIndex = 4;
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
            // UCDiagLdr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.grbLdrLog);
            this.Controls.Add(this.grbLdrID);
            this.Name = "UCDiagLdr";
            this.Size = new System.Drawing.Size(680, 516);
            this.grbLdrID.ResumeLayout(false);
            this.grbLdrLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLdrLog)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region constructor
        public UCDiagLdr()
        {
            InitializeComponent();
            MakeForm();
        }
        #endregion

        private void MakeForm()
        {
            SetTaal();

            // The columns and rows are built once here; btnLdrLog_Click only replaces values in
            // column 1.
            dgvLdrLog.Columns.Add("nr", Translator.Translate("txtNr"));
            dgvLdrLog.Columns.Add("ldr", Translator.Translate("txtLDR"));
            dgvLdrLog.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The log holds 48 values; row i shows value i.
            for (int i = 0; i < 48; i++)
            {
                dgvLdrLog.Rows.Add();
                dgvLdrLog.Rows[i].Cells[0].Value = i + 1;
            }

            // The stored sensor is offered before any scan.
            if (datas.projectSettingsVars[0].ldrID != "")
            {
                cmbLdrID.Items.Add(datas.projectSettingsVars[0].ldrID);
                cmbLdrID.SelectedIndex = 0;
            }
        }

        private void SetTaal()
        {
            lblTitel.Text = Translator.Translate("txtLDR");
            grbLdrID.Text = Translator.Translate("txtID");
            grbLdrLog.Text = Translator.Translate("txtLdrLog");
            btnLdrScan.Text = Translator.Translate("txtScanID");
            btnLdrStart.Text = Translator.Translate("txtLdrStart");
            btnLdrLog.Text = Translator.Translate("txtImport");
        }

        #region events

        private void btnLdrScan_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ComLdrIDScan scan = new ComLdrIDScan();
            // LanScan returns the whole list before the code continues, so the panel does not
            // respond between the two cursor changes.
            List<IDVar> ids = scan.LanScan();
            Cursor = Cursors.Default;

            cmbLdrID.Items.Clear();
            foreach (IDVar d in ids)
            {
                // The record with ID1 0 only ends the scan.
                if (d.ID1 == 0) continue;
                // Each of the eight ID bytes becomes two hex digits followed by " Ch" and the
                // channel, so bytes 1 to 8 on channel 1 give "0102030405060708 Ch1", the same form
                // stored in ldrID.
                cmbLdrID.Items.Add(String.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2} Ch{8}", d.ID1, d.ID2, d.ID3, d.ID4, d.ID5, d.ID6, d.ID7, d.ID8, d.Ch));
            }
            // The stored sensor stays selected when the scan finds it again.
            cmbLdrID.SelectedItem = datas.projectSettingsVars[0].ldrID;
        }

        private void cmbLdrID_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fires only on a choice the user makes, so selecting an item in code never overwrites
            // the stored ID.
            datas.projectSettingsVars[0].ldrID = cmbLdrID.Text;
        }

        private void btnLdrStart_Click(object sender, EventArgs e)
        {
            ComDiagnose diagnoseCom = new ComDiagnose();
            // A successful start leaves the connection open.
            if (diagnoseCom.LanSendStartLdr()) diagnoseCom.CloseLan();
            diagnoseCom = null;
        }

        private void btnLdrLog_Click(object sender, EventArgs e)
        {
            int[] log;
            ComDiagnose diagnoseCom = new ComDiagnose();
            // The grid changes only when the read succeeds.
            if (diagnoseCom.LanReadLdrLog(out log))
            {
                // The log must hold at least 48 values, one for each row built in MakeForm.
                for (int i = 0; i < 48; i++)
                    dgvLdrLog.Rows[i].Cells[1].Value = log[i];
            }
            diagnoseCom = null;
        }
        #endregion
    }
}
