namespace MaxTool.Diagnose
{
    partial class UCDiagVersion
    {
        /// <summary> 
        /// Vereiste ontwerpervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Alle gebruikte bronnen opschonen.
        /// </summary>
        /// <param name="disposing">has value <c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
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
        /// Ontwerpersondersteuning - gebruik de code-editor niet.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFirmwareVersieTitel = new System.Windows.Forms.Label();
            this.lblFirmwareVersieX = new System.Windows.Forms.Label();
            this.lblFirmwareDatumX = new System.Windows.Forms.Label();
            this.lblFirmwareVersie = new System.Windows.Forms.Label();
            this.lblFirmwareDatum = new System.Windows.Forms.Label();
            this.btnFirmwareOpvragen = new System.Windows.Forms.Button();
            this.lblTitel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblFirmwareVersieTitel
            // 
            this.lblFirmwareVersieTitel.AutoSize = true;
            this.lblFirmwareVersieTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmwareVersieTitel.ForeColor = System.Drawing.Color.White;
            this.lblFirmwareVersieTitel.Location = new System.Drawing.Point(25, 55);
            this.lblFirmwareVersieTitel.Name = "lblFirmwareVersieTitel";
            this.lblFirmwareVersieTitel.Size = new System.Drawing.Size(109, 15);
            this.lblFirmwareVersieTitel.TabIndex = 6;
            this.lblFirmwareVersieTitel.Text = "Firmware versie";
            // 
            // lblFirmwareVersieX
            // 
            this.lblFirmwareVersieX.BackColor = System.Drawing.Color.Linen;
            this.lblFirmwareVersieX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFirmwareVersieX.ForeColor = System.Drawing.Color.DarkRed;
            this.lblFirmwareVersieX.Location = new System.Drawing.Point(105, 91);
            this.lblFirmwareVersieX.Name = "lblFirmwareVersieX";
            this.lblFirmwareVersieX.Size = new System.Drawing.Size(105, 24);
            this.lblFirmwareVersieX.TabIndex = 7;
            this.lblFirmwareVersieX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFirmwareDatumX
            // 
            this.lblFirmwareDatumX.BackColor = System.Drawing.Color.Linen;
            this.lblFirmwareDatumX.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFirmwareDatumX.ForeColor = System.Drawing.Color.DarkRed;
            this.lblFirmwareDatumX.Location = new System.Drawing.Point(104, 120);
            this.lblFirmwareDatumX.Name = "lblFirmwareDatumX";
            this.lblFirmwareDatumX.Size = new System.Drawing.Size(106, 22);
            this.lblFirmwareDatumX.TabIndex = 8;
            this.lblFirmwareDatumX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFirmwareVersie
            // 
            this.lblFirmwareVersie.AutoSize = true;
            this.lblFirmwareVersie.ForeColor = System.Drawing.Color.White;
            this.lblFirmwareVersie.Location = new System.Drawing.Point(25, 97);
            this.lblFirmwareVersie.Name = "lblFirmwareVersie";
            this.lblFirmwareVersie.Size = new System.Drawing.Size(36, 13);
            this.lblFirmwareVersie.TabIndex = 9;
            this.lblFirmwareVersie.Text = "Versie";
            // 
            // lblFirmwareDatum
            // 
            this.lblFirmwareDatum.AutoSize = true;
            this.lblFirmwareDatum.ForeColor = System.Drawing.Color.White;
            this.lblFirmwareDatum.Location = new System.Drawing.Point(25, 125);
            this.lblFirmwareDatum.Name = "lblFirmwareDatum";
            this.lblFirmwareDatum.Size = new System.Drawing.Size(38, 13);
            this.lblFirmwareDatum.TabIndex = 10;
            this.lblFirmwareDatum.Text = "Datum";
            // 
            // btnFirmwareOpvragen
            // 
            this.btnFirmwareOpvragen.Location = new System.Drawing.Point(105, 170);
            this.btnFirmwareOpvragen.Name = "btnFirmwareOpvragen";
            this.btnFirmwareOpvragen.Size = new System.Drawing.Size(104, 23);
            this.btnFirmwareOpvragen.TabIndex = 11;
            this.btnFirmwareOpvragen.Text = "Opvragen";
            this.btnFirmwareOpvragen.UseVisualStyleBackColor = true;
            this.btnFirmwareOpvragen.Click += new System.EventHandler(this.btnFirmwareOpvragen_Click);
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
            // UCDiagVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.lblTitel);
            this.Controls.Add(this.btnFirmwareOpvragen);
            this.Controls.Add(this.lblFirmwareDatum);
            this.Controls.Add(this.lblFirmwareVersie);
            this.Controls.Add(this.lblFirmwareDatumX);
            this.Controls.Add(this.lblFirmwareVersieX);
            this.Controls.Add(this.lblFirmwareVersieTitel);
            this.Name = "UCDiagVersion";
            this.Size = new System.Drawing.Size(680, 516);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnFirmwareOpvragen;
        private System.Windows.Forms.Label lblFirmwareDatum;
        private System.Windows.Forms.Label lblFirmwareVersie;
        private System.Windows.Forms.Label lblFirmwareDatumX;
        private System.Windows.Forms.Label lblFirmwareVersieX;
        private System.Windows.Forms.Label lblFirmwareVersieTitel;
        private System.Windows.Forms.Label lblTitel;

        #endregion
    }
}
