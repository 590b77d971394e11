namespace GK7000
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.valueVersion = new System.Windows.Forms.Label();
            this.lblVersie = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkDemo = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.rdbBlack = new System.Windows.Forms.RadioButton();
            this.rdbWhite = new System.Windows.Forms.RadioButton();
            this.btnConfigBrowse = new System.Windows.Forms.Button();
            this.tbConfig = new System.Windows.Forms.TextBox();
            this.lblConfigTitel = new System.Windows.Forms.Label();
            this.lblLayoutTitel = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rdbPolish = new System.Windows.Forms.RadioButton();
            this.rdbSpanish = new System.Windows.Forms.RadioButton();
            this.rdbEnglish = new System.Windows.Forms.RadioButton();
            this.rdbFrans = new System.Windows.Forms.RadioButton();
            this.rdbNed = new System.Windows.Forms.RadioButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkAutoDetect = new System.Windows.Forms.CheckBox();
            this.lblProtect = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.cmbProtect = new System.Windows.Forms.ComboBox();
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.txbIPAdres = new System.Windows.Forms.TextBox();
            this.txbIPPort = new System.Windows.Forms.TextBox();
            this.cmbUpdateInterval = new System.Windows.Forms.ComboBox();
            this.lblUpdateInterval = new System.Windows.Forms.Label();
            this.lblIPAdres = new System.Windows.Forms.Label();
            this.lblIPPort = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(371, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(285, 280);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.valueVersion);
            this.tabPage5.Controls.Add(this.lblVersie);
            this.tabPage5.Controls.Add(this.pictureBox1);
            this.tabPage5.Controls.Add(this.chkDemo);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(434, 238);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // valueVersion
            // 
            this.valueVersion.Location = new System.Drawing.Point(120, 40);
            this.valueVersion.Name = "valueVersion";
            this.valueVersion.Size = new System.Drawing.Size(48, 20);
            this.valueVersion.TabIndex = 4;
            this.valueVersion.Text = "02.27";
            // 
            // lblVersie
            // 
            this.lblVersie.Location = new System.Drawing.Point(53, 40);
            this.lblVersie.Name = "lblVersie";
            this.lblVersie.Size = new System.Drawing.Size(50, 20);
            this.lblVersie.TabIndex = 7;
            this.lblVersie.Text = "Version:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(211, 159);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // chkDemo
            // 
            this.chkDemo.AutoSize = true;
            this.chkDemo.Location = new System.Drawing.Point(56, 195);
            this.chkDemo.Name = "chkDemo";
            this.chkDemo.Size = new System.Drawing.Size(54, 17);
            this.chkDemo.TabIndex = 19;
            this.chkDemo.Text = "Demo";
            this.chkDemo.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.rdbBlack);
            this.tabPage3.Controls.Add(this.rdbWhite);
            this.tabPage3.Controls.Add(this.btnConfigBrowse);
            this.tabPage3.Controls.Add(this.tbConfig);
            this.tabPage3.Controls.Add(this.lblConfigTitel);
            this.tabPage3.Controls.Add(this.lblLayoutTitel);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(434, 238);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // rdbBlack
            // 
            this.rdbBlack.AutoSize = true;
            this.rdbBlack.Location = new System.Drawing.Point(16, 31);
            this.rdbBlack.Name = "rdbBlack";
            this.rdbBlack.Size = new System.Drawing.Size(60, 17);
            this.rdbBlack.TabIndex = 1;
            this.rdbBlack.Text = "Donker";
            this.rdbBlack.UseVisualStyleBackColor = true;
            // 
            // rdbWhite
            // 
            this.rdbWhite.AutoSize = true;
            this.rdbWhite.Checked = true;
            this.rdbWhite.Location = new System.Drawing.Point(16, 54);
            this.rdbWhite.Name = "rdbWhite";
            this.rdbWhite.Size = new System.Drawing.Size(48, 17);
            this.rdbWhite.TabIndex = 0;
            this.rdbWhite.TabStop = true;
            this.rdbWhite.Text = "Licht";
            this.rdbWhite.UseVisualStyleBackColor = true;
            // 
            // btnConfigBrowse
            // 
            this.btnConfigBrowse.Location = new System.Drawing.Point(16, 103);
            this.btnConfigBrowse.Name = "btnConfigBrowse";
            this.btnConfigBrowse.Size = new System.Drawing.Size(72, 20);
            this.btnConfigBrowse.TabIndex = 12;
            this.btnConfigBrowse.Text = "Browse...";
            this.btnConfigBrowse.Click += new System.EventHandler(this.btnConfigBrowse_Click);
            // 
            // tbConfig
            // 
            this.tbConfig.Location = new System.Drawing.Point(16, 129);
            this.tbConfig.Multiline = true;
            this.tbConfig.Name = "tbConfig";
            this.tbConfig.ReadOnly = true;
            this.tbConfig.Size = new System.Drawing.Size(403, 32);
            this.tbConfig.TabIndex = 10;
            // 
            // lblConfigTitel
            // 
            this.lblConfigTitel.Location = new System.Drawing.Point(16, 80);
            this.lblConfigTitel.Name = "lblConfigTitel";
            this.lblConfigTitel.Size = new System.Drawing.Size(255, 20);
            this.lblConfigTitel.TabIndex = 15;
            this.lblConfigTitel.Text = "Kopiëer de configuratie van locatie :";
            // 
            // lblLayoutTitel
            // 
            this.lblLayoutTitel.Location = new System.Drawing.Point(16, 11);
            this.lblLayoutTitel.Name = "lblLayoutTitel";
            this.lblLayoutTitel.Size = new System.Drawing.Size(255, 20);
            this.lblLayoutTitel.TabIndex = 15;
            this.lblLayoutTitel.Text = "Layout:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.rdbPolish);
            this.tabPage2.Controls.Add(this.rdbSpanish);
            this.tabPage2.Controls.Add(this.rdbEnglish);
            this.tabPage2.Controls.Add(this.rdbFrans);
            this.tabPage2.Controls.Add(this.rdbNed);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(434, 238);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // rdbPolish
            // 
            this.rdbPolish.AutoSize = true;
            this.rdbPolish.Location = new System.Drawing.Point(56, 146);
            this.rdbPolish.Name = "rdbPolish";
            this.rdbPolish.Size = new System.Drawing.Size(53, 17);
            this.rdbPolish.TabIndex = 4;
            this.rdbPolish.Text = "Polski";
            this.rdbPolish.UseVisualStyleBackColor = true;
            // 
            // rdbSpanish
            // 
            this.rdbSpanish.AutoSize = true;
            this.rdbSpanish.Location = new System.Drawing.Point(56, 123);
            this.rdbSpanish.Name = "rdbSpanish";
            this.rdbSpanish.Size = new System.Drawing.Size(63, 17);
            this.rdbSpanish.TabIndex = 3;
            this.rdbSpanish.Text = "Español";
            this.rdbSpanish.UseVisualStyleBackColor = true;
            // 
            // rdbEnglish
            // 
            this.rdbEnglish.AutoSize = true;
            this.rdbEnglish.Location = new System.Drawing.Point(56, 100);
            this.rdbEnglish.Name = "rdbEnglish";
            this.rdbEnglish.Size = new System.Drawing.Size(59, 17);
            this.rdbEnglish.TabIndex = 2;
            this.rdbEnglish.Text = "English";
            this.rdbEnglish.UseVisualStyleBackColor = true;
            // 
            // rdbFrans
            // 
            this.rdbFrans.AutoSize = true;
            this.rdbFrans.Location = new System.Drawing.Point(56, 77);
            this.rdbFrans.Name = "rdbFrans";
            this.rdbFrans.Size = new System.Drawing.Size(65, 17);
            this.rdbFrans.TabIndex = 1;
            this.rdbFrans.Text = "Français";
            this.rdbFrans.UseVisualStyleBackColor = true;
            // 
            // rdbNed
            // 
            this.rdbNed.AutoSize = true;
            this.rdbNed.Checked = true;
            this.rdbNed.Location = new System.Drawing.Point(56, 54);
            this.rdbNed.Name = "rdbNed";
            this.rdbNed.Size = new System.Drawing.Size(79, 17);
            this.rdbNed.TabIndex = 0;
            this.rdbNed.TabStop = true;
            this.rdbNed.Text = "Nederlands";
            this.rdbNed.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkAutoDetect);
            this.tabPage1.Controls.Add(this.lblProtect);
            this.tabPage1.Controls.Add(this.lblPassword);
            this.tabPage1.Controls.Add(this.cmbProtect);
            this.tabPage1.Controls.Add(this.txbPassword);
            this.tabPage1.Controls.Add(this.txbIPAdres);
            this.tabPage1.Controls.Add(this.txbIPPort);
            this.tabPage1.Controls.Add(this.cmbUpdateInterval);
            this.tabPage1.Controls.Add(this.lblUpdateInterval);
            this.tabPage1.Controls.Add(this.lblIPAdres);
            this.tabPage1.Controls.Add(this.lblIPPort);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(434, 238);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkAutoDetect
            // 
            this.chkAutoDetect.AutoSize = true;
            this.chkAutoDetect.Location = new System.Drawing.Point(191, 21);
            this.chkAutoDetect.Name = "chkAutoDetect";
            this.chkAutoDetect.Size = new System.Drawing.Size(91, 17);
            this.chkAutoDetect.TabIndex = 19;
            this.chkAutoDetect.Text = "Autodetect IP";
            this.chkAutoDetect.UseVisualStyleBackColor = true;
            this.chkAutoDetect.CheckedChanged += new System.EventHandler(this.chkAutoDetect_CheckedChanged);
            // 
            // lblProtect
            // 
            this.lblProtect.AutoSize = true;
            this.lblProtect.Location = new System.Drawing.Point(39, 171);
            this.lblProtect.Name = "lblProtect";
            this.lblProtect.Size = new System.Drawing.Size(44, 13);
            this.lblProtect.TabIndex = 17;
            this.lblProtect.Text = "Menu's:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(39, 143);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(57, 13);
            this.lblPassword.TabIndex = 16;
            this.lblPassword.Text = "Paswoord:";
            // 
            // cmbProtect
            // 
            this.cmbProtect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtect.FormattingEnabled = true;
            this.cmbProtect.Location = new System.Drawing.Point(191, 163);
            this.cmbProtect.Name = "cmbProtect";
            this.cmbProtect.Size = new System.Drawing.Size(100, 21);
            this.cmbProtect.TabIndex = 0;
            // 
            // txbPassword
            // 
            this.txbPassword.Location = new System.Drawing.Point(191, 137);
            this.txbPassword.MaxLength = 4;
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.Size = new System.Drawing.Size(100, 20);
            this.txbPassword.TabIndex = 15;
            this.txbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbPassword_KeyPress);
            // 
            // txbIPAdres
            // 
            this.txbIPAdres.Location = new System.Drawing.Point(191, 44);
            this.txbIPAdres.Name = "txbIPAdres";
            this.txbIPAdres.Size = new System.Drawing.Size(200, 20);
            this.txbIPAdres.TabIndex = 12;
            // 
            // txbIPPort
            // 
            this.txbIPPort.Location = new System.Drawing.Point(191, 70);
            this.txbIPPort.Name = "txbIPPort";
            this.txbIPPort.Size = new System.Drawing.Size(200, 20);
            this.txbIPPort.TabIndex = 13;
            // 
            // cmbUpdateInterval
            // 
            this.cmbUpdateInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUpdateInterval.FormattingEnabled = true;
            this.cmbUpdateInterval.Location = new System.Drawing.Point(191, 100);
            this.cmbUpdateInterval.Name = "cmbUpdateInterval";
            this.cmbUpdateInterval.Size = new System.Drawing.Size(89, 21);
            this.cmbUpdateInterval.TabIndex = 14;
            this.cmbUpdateInterval.SelectedIndexChanged += new System.EventHandler(this.cmbUpdateInterval_SelectedIndexChanged);
            // 
            // lblUpdateInterval
            // 
            this.lblUpdateInterval.AutoSize = true;
            this.lblUpdateInterval.Location = new System.Drawing.Point(36, 103);
            this.lblUpdateInterval.Name = "lblUpdateInterval";
            this.lblUpdateInterval.Size = new System.Drawing.Size(111, 13);
            this.lblUpdateInterval.TabIndex = 10;
            this.lblUpdateInterval.Text = "Update interval (sec.):";
            // 
            // lblIPAdres
            // 
            this.lblIPAdres.AutoSize = true;
            this.lblIPAdres.Location = new System.Drawing.Point(36, 47);
            this.lblIPAdres.Name = "lblIPAdres";
            this.lblIPAdres.Size = new System.Drawing.Size(90, 13);
            this.lblIPAdres.TabIndex = 10;
            this.lblIPAdres.Text = "IP adres Max200:";
            // 
            // lblIPPort
            // 
            this.lblIPPort.AutoSize = true;
            this.lblIPPort.Location = new System.Drawing.Point(36, 73);
            this.lblIPPort.Name = "lblIPPort";
            this.lblIPPort.Size = new System.Drawing.Size(56, 13);
            this.lblIPPort.TabIndex = 11;
            this.lblIPPort.Text = "Lan Poort:";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Location = new System.Drawing.Point(12, 9);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(442, 264);
            this.tabControl.TabIndex = 16;
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 307);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Location = new System.Drawing.Point(350, 200);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Config";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Config";
            this.Load += new System.EventHandler(this.Config_Load);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label valueVersion;
        private System.Windows.Forms.Label lblVersie;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkDemo;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RadioButton rdbBlack;
        private System.Windows.Forms.RadioButton rdbWhite;
        private System.Windows.Forms.Button btnConfigBrowse;
        private System.Windows.Forms.TextBox tbConfig;
        private System.Windows.Forms.Label lblConfigTitel;
        private System.Windows.Forms.Label lblLayoutTitel;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton rdbFrans;
        private System.Windows.Forms.RadioButton rdbNed;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chkAutoDetect;
        private System.Windows.Forms.Label lblProtect;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.ComboBox cmbProtect;
        private System.Windows.Forms.TextBox txbPassword;
        private System.Windows.Forms.TextBox txbIPAdres;
        private System.Windows.Forms.TextBox txbIPPort;
        private System.Windows.Forms.ComboBox cmbUpdateInterval;
        private System.Windows.Forms.Label lblUpdateInterval;
        private System.Windows.Forms.Label lblIPAdres;
        private System.Windows.Forms.Label lblIPPort;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.RadioButton rdbPolish;
        private System.Windows.Forms.RadioButton rdbSpanish;
        private System.Windows.Forms.RadioButton rdbEnglish;
    }
}
