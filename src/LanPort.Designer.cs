namespace MaxTool
{
    partial class LanPort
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
            this.lblIPAdres = new System.Windows.Forms.Label();
            this.lblIPPort = new System.Windows.Forms.Label();
            this.txbIPAdres = new System.Windows.Forms.TextBox();
            this.txbIPPort = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkAutoDetect = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblIPAdres
            // 
            this.lblIPAdres.AutoSize = true;
            this.lblIPAdres.Location = new System.Drawing.Point(35, 73);
            this.lblIPAdres.Name = "lblIPAdres";
            this.lblIPAdres.Size = new System.Drawing.Size(90, 13);
            this.lblIPAdres.TabIndex = 0;
            this.lblIPAdres.Text = "IP adres Max200:";
            // 
            // lblIPPort
            // 
            this.lblIPPort.AutoSize = true;
            this.lblIPPort.Location = new System.Drawing.Point(35, 123);
            this.lblIPPort.Name = "lblIPPort";
            this.lblIPPort.Size = new System.Drawing.Size(56, 13);
            this.lblIPPort.TabIndex = 4;
            this.lblIPPort.Text = "Lan Poort:";
            // 
            // txbIPAdres
            // 
            this.txbIPAdres.Location = new System.Drawing.Point(38, 89);
            this.txbIPAdres.Name = "txbIPAdres";
            this.txbIPAdres.Size = new System.Drawing.Size(200, 20);
            this.txbIPAdres.TabIndex = 6;
            // 
            // txbIPPort
            // 
            this.txbIPPort.Location = new System.Drawing.Point(38, 139);
            this.txbIPPort.Name = "txbIPPort";
            this.txbIPPort.Size = new System.Drawing.Size(200, 20);
            this.txbIPPort.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(108, 191);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(194, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkAutoDetect
            // 
            this.chkAutoDetect.AutoSize = true;
            this.chkAutoDetect.Location = new System.Drawing.Point(38, 29);
            this.chkAutoDetect.Name = "chkAutoDetect";
            this.chkAutoDetect.Size = new System.Drawing.Size(91, 17);
            this.chkAutoDetect.TabIndex = 11;
            this.chkAutoDetect.Text = "Autodetect IP";
            this.chkAutoDetect.UseVisualStyleBackColor = true;
            this.chkAutoDetect.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // LanPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(277, 217);
            this.Controls.Add(this.chkAutoDetect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txbIPPort);
            this.Controls.Add(this.txbIPAdres);
            this.Controls.Add(this.lblIPPort);
            this.Controls.Add(this.lblIPAdres);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanPort";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LAN instellingen";
            this.Load += new System.EventHandler(this.LanPort_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblIPAdres;
        private System.Windows.Forms.Label lblIPPort;
        private System.Windows.Forms.TextBox txbIPAdres;
        private System.Windows.Forms.TextBox txbIPPort;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkAutoDetect;
    }
}
