/*
 * Shows a fixed-size modal box with a translated caption and one bold centred label holding the
 * main form's title up to its first " - ", closed by OK or Enter.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    /// <summary>
    /// Help > About: the product name and version as Form1 puts them in its title.
    /// </summary>
    public class About : Form
    {
        private Label lblProduct;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblProduct
            //
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(12, 20);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(330, 40);
            this.lblProduct.TabIndex = 0;
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // btnOK
            //
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(137, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // About
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 110);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }

        public About()
        {
            InitializeComponent();

            this.Text = Translator.Translate("txtInfo");
            // Form1's title is the product name and version, followed by " - " and the project
            // folder once a project is open; only the first part is shown.
            string title = Globals.glForm1.Text;
            // IndexOf finds the first separator, so "Tool 3.1 - Proj" shows "Tool 3.1"; -1 means
            // no project is open and the whole title is used.
            int project = title.IndexOf(" - ");
            lblProduct.Text = project < 0 ? title : title.Substring(0, project);
        }
    }
}
