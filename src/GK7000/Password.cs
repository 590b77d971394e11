/*
 * Shows a modal, always-on-top keypad that checks a typed number and reports the outcome through
 * DialogResult. The keys built in the constructor feed txbPassword through key_Click. btnOK_Click
 * parses the entry and compares it with datas.Settings.password. Password_FormClosing turns every
 * other way of closing into No.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Classes;

namespace GK7000
{
    /// <summary>
    /// Asks the touch program's password on an on-screen keypad. ShowDialog answers Yes when what
    /// is typed equals datas.Settings.password; a wrong entry, Cancel or closing the window
    /// answers No.
    /// </summary>
    public class Password : Form
    {
        private TextBox txbPassword;
        private Button btnOK;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public Password()
        {
            InitializeComponent();
            this.Text = Translator.Translate("txtPassword");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");

            // Keypad 1-9, then C (clear) and 0.
            string[] keys = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "C", "0" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button key = new Button();
                key.Text = keys[i];
                key.Font = new Font("Segoe UI", 14F);
                key.Size = new Size(60, 50);
                // Keys sit in three columns 66 px apart and rows 56 px apart, starting at (12,
                // 50). i = 10 ("0") lands in column 1, row 3, at (78, 218), so the last row ends
                // at 268, just above OK and Cancel at 276.
                key.Location = new Point(12 + (i % 3) * 66, 50 + (i / 3) * 56);
                key.Click += new EventHandler(key_Click);
                this.Controls.Add(key);
            }
        }

        private void key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            // C empties the whole entry; there is no single-digit erase.
            if (key == "C") txbPassword.Text = "";
            else txbPassword.Text += key;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The setting is a number, as Config stores it, so "0042" matches 42.
            int value;
            // An empty entry, or digits beyond int range such as eleven nines, fail TryParse and
            // answer No.
            if (int.TryParse(txbPassword.Text, out value) && value == datas.Settings.password)
                DialogResult = DialogResult.Yes;
            else
                DialogResult = DialogResult.No;
            Close();
        }

        private void Password_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window any other way than a right entry refuses.
            if (DialogResult != DialogResult.Yes) DialogResult = DialogResult.No;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton lets Enter run btnOK_Click, and CancelButton lets Escape close the form
        /// with No.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txbPassword
            // 
            this.txbPassword.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.txbPassword.Location = new System.Drawing.Point(12, 12);
            this.txbPassword.Name = "txbPassword";
            this.txbPassword.PasswordChar = '*';
            this.txbPassword.Size = new System.Drawing.Size(192, 32);
            this.txbPassword.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnOK.Location = new System.Drawing.Point(12, 276);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(93, 40);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.btnCancel.Location = new System.Drawing.Point(111, 276);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 40);
            this.btnCancel.TabIndex = 2;
            // 
            // Password
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(216, 328);
            this.Controls.Add(this.txbPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Password";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Password_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
