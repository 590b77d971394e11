/*
 * Reads the active regime number from the controller when the button is clicked and shows the name
 * that number has in datas.TempRegimeVars in the boxed label, or the bare number when there is no
 * entry. Captions come from Translator once, at construction.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;

namespace MaxTool.Diagnose
{
    /// <summary>
    /// Panel that reads the regime active in the controller and shows its name.
    /// </summary>
    public class UCDiagRegime : System.Windows.Forms.UserControl
    {
        #region designer
        private System.Windows.Forms.Label lblRegime;
        private System.Windows.Forms.Label lblRegimeX;
        private System.Windows.Forms.Button btnRegimeOpvragen;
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
            this.lblRegime = new System.Windows.Forms.Label();
            this.lblRegimeX = new System.Windows.Forms.Label();
            this.btnRegimeOpvragen = new System.Windows.Forms.Button();
            this.lblTitel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRegime
            // 
            this.lblRegime.AutoSize = true;
            this.lblRegime.ForeColor = System.Drawing.Color.White;
            this.lblRegime.Location = new System.Drawing.Point(25, 97);
            this.lblRegime.Name = "lblRegime";
            this.lblRegime.Size = new System.Drawing.Size(41, 13);
            this.lblRegime.TabIndex = 9;
            this.lblRegime.Text = "Regime";
            // 
            // lblRegimeX
            // 
            this.lblRegimeX.BackColor = System.Drawing.Color.Linen;
            this.lblRegimeX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRegimeX.ForeColor = System.Drawing.Color.DarkRed;
            this.lblRegimeX.Location = new System.Drawing.Point(105, 91);
            this.lblRegimeX.Name = "lblRegimeX";
            this.lblRegimeX.Size = new System.Drawing.Size(200, 24);
            this.lblRegimeX.TabIndex = 7;
            this.lblRegimeX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRegimeOpvragen
            // 
            this.btnRegimeOpvragen.Location = new System.Drawing.Point(105, 135);
            this.btnRegimeOpvragen.Name = "btnRegimeOpvragen";
            this.btnRegimeOpvragen.Size = new System.Drawing.Size(104, 23);
            this.btnRegimeOpvragen.TabIndex = 11;
            this.btnRegimeOpvragen.Text = "Opvragen";
            this.btnRegimeOpvragen.UseVisualStyleBackColor = true;
            this.btnRegimeOpvragen.Click += new System.EventHandler(this.btnRegimeOpvragen_Click);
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
            this.lblTitel.TabIndex = 71;
            this.lblTitel.Text = "lblTitel";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UCDiagRegime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.btnRegimeOpvragen);
            this.Controls.Add(this.lblRegimeX);
            this.Controls.Add(this.lblRegime);
            this.Name = "UCDiagRegime";
            this.Size = new System.Drawing.Size(680, 516);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public UCDiagRegime()
        {
            InitializeComponent();
            // Runs after InitializeComponent, since SetTaal writes into the labels and button it
            // creates.
            MakeForm();
        }

        /// <summary>
        /// Opmaken form
        /// </summary>
        private void MakeForm()
        {
            SetTaal();
        }

        /// <summary>
        /// Vul tekst afhankelijk van gekozen taal.
        /// </summary>
        private void SetTaal()
        {
            lblTitel.Text = Translator.Translate("txtRegime");
            // Title and field caption share the txtRegime text.
            lblRegime.Text = Translator.Translate("txtRegime");
            btnRegimeOpvragen.Text = Translator.Translate("txtImport");
        }

        /// <summary>
        /// Actief regime opvragen.
        /// </summary>
        private void btnRegimeOpvragen_Click(object sender, EventArgs e)
        {
            ComDiagnose diagnoseCom = new ComDiagnose();
            // One request per click through a fresh ComDiagnose; the result drives the checks
            // below.
            int regime = diagnoseCom.LanReadRegime();
            diagnoseCom = null;
            // -1 means no answer; the label then keeps its old text. The regime indexes
            // TempRegimeVars; a number without a regime there is shown as it came.
            if (regime == -1) return;
            // With three regimes loaded, an answer of 1 shows TempRegimeVars[1].Name and an answer
            // of 4 shows "4".
            if (regime < datas.TempRegimeVars.Count)
                lblRegimeX.Text = datas.TempRegimeVars[regime].Name;
            else
                lblRegimeX.Text = regime.ToString();
        }
    }
}
