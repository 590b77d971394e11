namespace MaxTool.MaxTemp
{
    partial class frmPompen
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbPomp1 = new System.Windows.Forms.GroupBox();
            this.cmbGroepP1 = new System.Windows.Forms.ComboBox();
            this.lblUitgangP1 = new System.Windows.Forms.Label();
            this.cmbUitgangP1 = new System.Windows.Forms.ComboBox();
            this.lblGroepP1 = new System.Windows.Forms.Label();
            this.grbPomp2 = new System.Windows.Forms.GroupBox();
            this.cmbGroepP2 = new System.Windows.Forms.ComboBox();
            this.lblUitgangP2 = new System.Windows.Forms.Label();
            this.cmbUitgangP2 = new System.Windows.Forms.ComboBox();
            this.lblGroepP2 = new System.Windows.Forms.Label();
            this.grbPomp3 = new System.Windows.Forms.GroupBox();
            this.cmbGroepP3 = new System.Windows.Forms.ComboBox();
            this.lblUitgangP3 = new System.Windows.Forms.Label();
            this.cmbUitgangP3 = new System.Windows.Forms.ComboBox();
            this.lblGroepP3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbVerwarming = new System.Windows.Forms.GroupBox();
            this.cmbDelayVerwPomp = new System.Windows.Forms.ComboBox();
            this.lblDelayVerwPomp = new System.Windows.Forms.Label();
            this.grbAirco = new System.Windows.Forms.GroupBox();
            this.cmbDelayAircoPomp = new System.Windows.Forms.ComboBox();
            this.lblGroepAircoPomp = new System.Windows.Forms.Label();
            this.lblDelayAircoPomp = new System.Windows.Forms.Label();
            this.cmbGroepAircoPomp = new System.Windows.Forms.ComboBox();
            this.cmbUitgangAircoPomp = new System.Windows.Forms.ComboBox();
            this.lblUitgangAircoPomp = new System.Windows.Forms.Label();
            this.grbPomp1.SuspendLayout();
            this.grbPomp2.SuspendLayout();
            this.grbPomp3.SuspendLayout();
            this.grbVerwarming.SuspendLayout();
            this.grbAirco.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbPomp1
            // 
            this.grbPomp1.BackColor = System.Drawing.Color.Tomato;
            this.grbPomp1.Controls.Add(this.cmbGroepP1);
            this.grbPomp1.Controls.Add(this.lblUitgangP1);
            this.grbPomp1.Controls.Add(this.cmbUitgangP1);
            this.grbPomp1.Controls.Add(this.lblGroepP1);
            this.grbPomp1.Location = new System.Drawing.Point(6, 19);
            this.grbPomp1.Name = "grbPomp1";
            this.grbPomp1.Size = new System.Drawing.Size(250, 101);
            this.grbPomp1.TabIndex = 73;
            this.grbPomp1.TabStop = false;
            this.grbPomp1.Text = "groupBox1";
            // 
            // cmbGroepP1
            // 
            this.cmbGroepP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroepP1.FormattingEnabled = true;
            this.cmbGroepP1.Location = new System.Drawing.Point(82, 29);
            this.cmbGroepP1.Name = "cmbGroepP1";
            this.cmbGroepP1.Size = new System.Drawing.Size(152, 21);
            this.cmbGroepP1.Sorted = true;
            this.cmbGroepP1.TabIndex = 68;
            this.cmbGroepP1.SelectedIndexChanged += new System.EventHandler(this.cmbGroepP1_SelectedIndexChanged);
            // 
            // lblUitgangP1
            // 
            this.lblUitgangP1.AutoSize = true;
            this.lblUitgangP1.Location = new System.Drawing.Point(21, 63);
            this.lblUitgangP1.Name = "lblUitgangP1";
            this.lblUitgangP1.Size = new System.Drawing.Size(54, 13);
            this.lblUitgangP1.TabIndex = 71;
            this.lblUitgangP1.Text = "lblUitgang";
            this.lblUitgangP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUitgangP1
            // 
            this.cmbUitgangP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUitgangP1.FormattingEnabled = true;
            this.cmbUitgangP1.Location = new System.Drawing.Point(82, 60);
            this.cmbUitgangP1.Name = "cmbUitgangP1";
            this.cmbUitgangP1.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgangP1.Sorted = true;
            this.cmbUitgangP1.TabIndex = 69;
            // 
            // lblGroepP1
            // 
            this.lblGroepP1.AutoSize = true;
            this.lblGroepP1.Location = new System.Drawing.Point(21, 32);
            this.lblGroepP1.Name = "lblGroepP1";
            this.lblGroepP1.Size = new System.Drawing.Size(46, 13);
            this.lblGroepP1.TabIndex = 70;
            this.lblGroepP1.Text = "lblGroep";
            this.lblGroepP1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbPomp2
            // 
            this.grbPomp2.BackColor = System.Drawing.Color.Tomato;
            this.grbPomp2.Controls.Add(this.cmbGroepP2);
            this.grbPomp2.Controls.Add(this.lblUitgangP2);
            this.grbPomp2.Controls.Add(this.cmbUitgangP2);
            this.grbPomp2.Controls.Add(this.lblGroepP2);
            this.grbPomp2.Location = new System.Drawing.Point(8, 126);
            this.grbPomp2.Name = "grbPomp2";
            this.grbPomp2.Size = new System.Drawing.Size(250, 101);
            this.grbPomp2.TabIndex = 73;
            this.grbPomp2.TabStop = false;
            this.grbPomp2.Text = "groupBox1";
            // 
            // cmbGroepP2
            // 
            this.cmbGroepP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroepP2.FormattingEnabled = true;
            this.cmbGroepP2.Location = new System.Drawing.Point(82, 29);
            this.cmbGroepP2.Name = "cmbGroepP2";
            this.cmbGroepP2.Size = new System.Drawing.Size(152, 21);
            this.cmbGroepP2.Sorted = true;
            this.cmbGroepP2.TabIndex = 68;
            this.cmbGroepP2.SelectedIndexChanged += new System.EventHandler(this.cmbGroepP2_SelectedIndexChanged);
            // 
            // lblUitgangP2
            // 
            this.lblUitgangP2.AutoSize = true;
            this.lblUitgangP2.Location = new System.Drawing.Point(21, 63);
            this.lblUitgangP2.Name = "lblUitgangP2";
            this.lblUitgangP2.Size = new System.Drawing.Size(54, 13);
            this.lblUitgangP2.TabIndex = 71;
            this.lblUitgangP2.Text = "lblUitgang";
            this.lblUitgangP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUitgangP2
            // 
            this.cmbUitgangP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUitgangP2.FormattingEnabled = true;
            this.cmbUitgangP2.Location = new System.Drawing.Point(82, 60);
            this.cmbUitgangP2.Name = "cmbUitgangP2";
            this.cmbUitgangP2.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgangP2.Sorted = true;
            this.cmbUitgangP2.TabIndex = 69;
            // 
            // lblGroepP2
            // 
            this.lblGroepP2.AutoSize = true;
            this.lblGroepP2.Location = new System.Drawing.Point(21, 32);
            this.lblGroepP2.Name = "lblGroepP2";
            this.lblGroepP2.Size = new System.Drawing.Size(46, 13);
            this.lblGroepP2.TabIndex = 70;
            this.lblGroepP2.Text = "lblGroep";
            this.lblGroepP2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbPomp3
            // 
            this.grbPomp3.BackColor = System.Drawing.Color.Tomato;
            this.grbPomp3.Controls.Add(this.cmbGroepP3);
            this.grbPomp3.Controls.Add(this.lblUitgangP3);
            this.grbPomp3.Controls.Add(this.cmbUitgangP3);
            this.grbPomp3.Controls.Add(this.lblGroepP3);
            this.grbPomp3.Location = new System.Drawing.Point(8, 233);
            this.grbPomp3.Name = "grbPomp3";
            this.grbPomp3.Size = new System.Drawing.Size(250, 101);
            this.grbPomp3.TabIndex = 73;
            this.grbPomp3.TabStop = false;
            this.grbPomp3.Text = "groupBox1";
            // 
            // cmbGroepP3
            // 
            this.cmbGroepP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroepP3.FormattingEnabled = true;
            this.cmbGroepP3.Location = new System.Drawing.Point(82, 29);
            this.cmbGroepP3.Name = "cmbGroepP3";
            this.cmbGroepP3.Size = new System.Drawing.Size(152, 21);
            this.cmbGroepP3.Sorted = true;
            this.cmbGroepP3.TabIndex = 68;
            this.cmbGroepP3.SelectedIndexChanged += new System.EventHandler(this.cmbGroepP3_SelectedIndexChanged);
            // 
            // lblUitgangP3
            // 
            this.lblUitgangP3.AutoSize = true;
            this.lblUitgangP3.Location = new System.Drawing.Point(21, 63);
            this.lblUitgangP3.Name = "lblUitgangP3";
            this.lblUitgangP3.Size = new System.Drawing.Size(54, 13);
            this.lblUitgangP3.TabIndex = 71;
            this.lblUitgangP3.Text = "lblUitgang";
            this.lblUitgangP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbUitgangP3
            // 
            this.cmbUitgangP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUitgangP3.FormattingEnabled = true;
            this.cmbUitgangP3.Location = new System.Drawing.Point(82, 60);
            this.cmbUitgangP3.Name = "cmbUitgangP3";
            this.cmbUitgangP3.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgangP3.Sorted = true;
            this.cmbUitgangP3.TabIndex = 69;
            // 
            // lblGroepP3
            // 
            this.lblGroepP3.AutoSize = true;
            this.lblGroepP3.Location = new System.Drawing.Point(21, 32);
            this.lblGroepP3.Name = "lblGroepP3";
            this.lblGroepP3.Size = new System.Drawing.Size(46, 13);
            this.lblGroepP3.TabIndex = 70;
            this.lblGroepP3.Text = "lblGroep";
            this.lblGroepP3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 549);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 21);
            this.btnCancel.TabIndex = 75;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(112, 549);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 21);
            this.btnOK.TabIndex = 74;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbVerwarming
            // 
            this.grbVerwarming.BackColor = System.Drawing.Color.Tomato;
            this.grbVerwarming.Controls.Add(this.cmbDelayVerwPomp);
            this.grbVerwarming.Controls.Add(this.lblDelayVerwPomp);
            this.grbVerwarming.Controls.Add(this.grbPomp1);
            this.grbVerwarming.Controls.Add(this.grbPomp2);
            this.grbVerwarming.Controls.Add(this.grbPomp3);
            this.grbVerwarming.Location = new System.Drawing.Point(12, 12);
            this.grbVerwarming.Name = "grbVerwarming";
            this.grbVerwarming.Size = new System.Drawing.Size(264, 383);
            this.grbVerwarming.TabIndex = 76;
            this.grbVerwarming.TabStop = false;
            this.grbVerwarming.Text = "Verwarming:";
            // 
            // cmbDelayVerwPomp
            // 
            this.cmbDelayVerwPomp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayVerwPomp.FormattingEnabled = true;
            this.cmbDelayVerwPomp.Location = new System.Drawing.Point(136, 343);
            this.cmbDelayVerwPomp.Name = "cmbDelayVerwPomp";
            this.cmbDelayVerwPomp.Size = new System.Drawing.Size(106, 21);
            this.cmbDelayVerwPomp.TabIndex = 74;
            // 
            // lblDelayVerwPomp
            // 
            this.lblDelayVerwPomp.AutoSize = true;
            this.lblDelayVerwPomp.Location = new System.Drawing.Point(27, 346);
            this.lblDelayVerwPomp.Name = "lblDelayVerwPomp";
            this.lblDelayVerwPomp.Size = new System.Drawing.Size(44, 13);
            this.lblDelayVerwPomp.TabIndex = 75;
            this.lblDelayVerwPomp.Text = "lblDelay";
            this.lblDelayVerwPomp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbAirco
            // 
            this.grbAirco.BackColor = System.Drawing.Color.CornflowerBlue;
            this.grbAirco.Controls.Add(this.cmbDelayAircoPomp);
            this.grbAirco.Controls.Add(this.lblGroepAircoPomp);
            this.grbAirco.Controls.Add(this.lblDelayAircoPomp);
            this.grbAirco.Controls.Add(this.cmbGroepAircoPomp);
            this.grbAirco.Controls.Add(this.cmbUitgangAircoPomp);
            this.grbAirco.Controls.Add(this.lblUitgangAircoPomp);
            this.grbAirco.Location = new System.Drawing.Point(12, 401);
            this.grbAirco.Name = "grbAirco";
            this.grbAirco.Size = new System.Drawing.Size(264, 142);
            this.grbAirco.TabIndex = 77;
            this.grbAirco.TabStop = false;
            this.grbAirco.Text = "Airco:";
            // 
            // cmbDelayAircoPomp
            // 
            this.cmbDelayAircoPomp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayAircoPomp.FormattingEnabled = true;
            this.cmbDelayAircoPomp.Location = new System.Drawing.Point(136, 108);
            this.cmbDelayAircoPomp.Name = "cmbDelayAircoPomp";
            this.cmbDelayAircoPomp.Size = new System.Drawing.Size(106, 21);
            this.cmbDelayAircoPomp.TabIndex = 74;
            // 
            // lblGroepAircoPomp
            // 
            this.lblGroepAircoPomp.AutoSize = true;
            this.lblGroepAircoPomp.Location = new System.Drawing.Point(27, 37);
            this.lblGroepAircoPomp.Name = "lblGroepAircoPomp";
            this.lblGroepAircoPomp.Size = new System.Drawing.Size(46, 13);
            this.lblGroepAircoPomp.TabIndex = 74;
            this.lblGroepAircoPomp.Text = "lblGroep";
            this.lblGroepAircoPomp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDelayAircoPomp
            // 
            this.lblDelayAircoPomp.AutoSize = true;
            this.lblDelayAircoPomp.Location = new System.Drawing.Point(27, 111);
            this.lblDelayAircoPomp.Name = "lblDelayAircoPomp";
            this.lblDelayAircoPomp.Size = new System.Drawing.Size(44, 13);
            this.lblDelayAircoPomp.TabIndex = 75;
            this.lblDelayAircoPomp.Text = "lblDelay";
            this.lblDelayAircoPomp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbGroepAircoPomp
            // 
            this.cmbGroepAircoPomp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroepAircoPomp.FormattingEnabled = true;
            this.cmbGroepAircoPomp.Location = new System.Drawing.Point(88, 34);
            this.cmbGroepAircoPomp.Name = "cmbGroepAircoPomp";
            this.cmbGroepAircoPomp.Size = new System.Drawing.Size(152, 21);
            this.cmbGroepAircoPomp.Sorted = true;
            this.cmbGroepAircoPomp.TabIndex = 72;
            this.cmbGroepAircoPomp.SelectedIndexChanged += new System.EventHandler(this.cmbGroepAircoPomp_SelectedIndexChanged);
            // 
            // cmbUitgangAircoPomp
            // 
            this.cmbUitgangAircoPomp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUitgangAircoPomp.FormattingEnabled = true;
            this.cmbUitgangAircoPomp.Location = new System.Drawing.Point(88, 70);
            this.cmbUitgangAircoPomp.Name = "cmbUitgangAircoPomp";
            this.cmbUitgangAircoPomp.Size = new System.Drawing.Size(152, 21);
            this.cmbUitgangAircoPomp.Sorted = true;
            this.cmbUitgangAircoPomp.TabIndex = 73;
            // 
            // lblUitgangAircoPomp
            // 
            this.lblUitgangAircoPomp.AutoSize = true;
            this.lblUitgangAircoPomp.Location = new System.Drawing.Point(27, 73);
            this.lblUitgangAircoPomp.Name = "lblUitgangAircoPomp";
            this.lblUitgangAircoPomp.Size = new System.Drawing.Size(54, 13);
            this.lblUitgangAircoPomp.TabIndex = 75;
            this.lblUitgangAircoPomp.Text = "lblUitgang";
            this.lblUitgangAircoPomp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmPompen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(288, 577);
            this.Controls.Add(this.grbAirco);
            this.Controls.Add(this.grbVerwarming);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPompen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPompen";
            this.Load += new System.EventHandler(this.frmPompen_Load);
            this.grbPomp1.ResumeLayout(false);
            this.grbPomp1.PerformLayout();
            this.grbPomp2.ResumeLayout(false);
            this.grbPomp2.PerformLayout();
            this.grbPomp3.ResumeLayout(false);
            this.grbPomp3.PerformLayout();
            this.grbVerwarming.ResumeLayout(false);
            this.grbVerwarming.PerformLayout();
            this.grbAirco.ResumeLayout(false);
            this.grbAirco.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbPomp1;
        private System.Windows.Forms.ComboBox cmbGroepP1;
        private System.Windows.Forms.Label lblUitgangP1;
        private System.Windows.Forms.ComboBox cmbUitgangP1;
        private System.Windows.Forms.Label lblGroepP1;
        private System.Windows.Forms.GroupBox grbPomp2;
        private System.Windows.Forms.ComboBox cmbGroepP2;
        private System.Windows.Forms.Label lblUitgangP2;
        private System.Windows.Forms.ComboBox cmbUitgangP2;
        private System.Windows.Forms.Label lblGroepP2;
        private System.Windows.Forms.GroupBox grbPomp3;
        private System.Windows.Forms.ComboBox cmbGroepP3;
        private System.Windows.Forms.Label lblUitgangP3;
        private System.Windows.Forms.ComboBox cmbUitgangP3;
        private System.Windows.Forms.Label lblGroepP3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbVerwarming;
        private System.Windows.Forms.GroupBox grbAirco;
        private System.Windows.Forms.Label lblGroepAircoPomp;
        private System.Windows.Forms.ComboBox cmbGroepAircoPomp;
        private System.Windows.Forms.ComboBox cmbUitgangAircoPomp;
        private System.Windows.Forms.Label lblUitgangAircoPomp;
        private System.Windows.Forms.ComboBox cmbDelayVerwPomp;
        private System.Windows.Forms.Label lblDelayVerwPomp;
        private System.Windows.Forms.ComboBox cmbDelayAircoPomp;
        private System.Windows.Forms.Label lblDelayAircoPomp;

    }
}
