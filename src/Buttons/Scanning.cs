/*
 * Shows a top-most dialog with a marquee progress bar while buttons are scanned, driven from
 * outside through its public methods. SetScanResult shows a found button's message and lets the
 * user edit its location, which is copied into a grid cell and the button's Name as it is typed.
 * SetScanStopped switches to the stopped state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;

using MaxTool.Classes;


namespace MaxTool.Buttons {
    public class Scanning : Form {
        private Label lblScanning;
        private Label lblScanningResult;
        private Label lblButtonLocation;
        private TextBox tbButtonLocation;
        private Button btnStopScan;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.DataGridViewCell cell;
        private dallasButtonVar button;

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }      
      
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Scanning));
            this.lblScanning = new System.Windows.Forms.Label();
            this.lblScanningResult = new System.Windows.Forms.Label();
            this.lblButtonLocation = new System.Windows.Forms.Label();
            this.tbButtonLocation = new System.Windows.Forms.TextBox();
            this.btnStopScan = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            //
            // lblScanning
            //
            this.lblScanning.Location = new System.Drawing.Point(12, 9);
            this.lblScanning.Name = "lblScanning";
            this.lblScanning.Size = new System.Drawing.Size(434, 42);
            this.lblScanning.TabIndex = 0;
            this.lblScanning.Text = "bezig met het scannen naar knoppen";
            this.lblScanning.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblScanningResult
            //
            this.lblScanningResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScanningResult.Location = new System.Drawing.Point(12, 51);
            this.lblScanningResult.Name = "lblScanningResult";
            this.lblScanningResult.Size = new System.Drawing.Size(432, 38);
            this.lblScanningResult.TabIndex = 1;
            this.lblScanningResult.Text = "uw knop werd toegevoegd";
            this.lblScanningResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblButtonLocation
            //
            this.lblButtonLocation.AutoSize = true;
            this.lblButtonLocation.Location = new System.Drawing.Point(12, 104);
            this.lblButtonLocation.Name = "lblButtonLocation";
            this.lblButtonLocation.Size = new System.Drawing.Size(90, 13);
            this.lblButtonLocation.TabIndex = 2;
            this.lblButtonLocation.Text = "Locatie drukknop";
            //
            // tbButtonLocation
            //
            this.tbButtonLocation.Location = new System.Drawing.Point(142, 101);
            this.tbButtonLocation.Name = "tbButtonLocation";
            this.tbButtonLocation.Size = new System.Drawing.Size(302, 20);
            this.tbButtonLocation.TabIndex = 3;
            this.tbButtonLocation.TextChanged += new System.EventHandler(this.tbButtonLocation_TextChanged);
            //
            // btnStopScan
            //
            this.btnStopScan.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnStopScan.Location = new System.Drawing.Point(369, 177);
            this.btnStopScan.Name = "btnStopScan";
            this.btnStopScan.Size = new System.Drawing.Size(75, 23);
            this.btnStopScan.TabIndex = 4;
            this.btnStopScan.Text = "Stop scan";
            this.btnStopScan.UseVisualStyleBackColor = true;
            this.btnStopScan.Click += new System.EventHandler(this.btnStopScan_Click);
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(12, 141);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(432, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 5;
            //
            // Scanning
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 212);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnStopScan);
            this.Controls.Add(this.tbButtonLocation);
            this.Controls.Add(this.lblButtonLocation);
            this.Controls.Add(this.lblScanningResult);
            this.Controls.Add(this.lblScanning);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Scanning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Scanning";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components = null;
        #endregion

        public Scanning()
        {
            InitializeComponent();
            CenterToScreen();
            // Runs after InitializeComponent so the translated texts replace the designer
            // defaults, and hides the location field until a result arrives.
            SetLabels();
        }

        private void SetLabels() {
            lblScanning.Text = Translator.Translate("txtScanningButtons");
            lblScanningResult.Text = "";
            lblButtonLocation.Text = Translator.Translate("txtButtonLocation");
            lblButtonLocation.Visible = false;
            tbButtonLocation.Visible = false;
        }

        private void btnStopScan_Click( object sender, EventArgs e ) {
            Close();
        }

        public void SetScanResult( dallasButtonVar button, DataGridViewCell cell, string message ) {
            // These must be stored before Text is set below, because setting Text raises
            // TextChanged, which writes into both.
            this.button = button;
            this.cell = cell;
            lblScanningResult.Text = message;
            lblButtonLocation.Visible = true;
            tbButtonLocation.Visible = true;
            // Prefills with the cell's current value; focus and select-all let typing replace it
            // at once.
            tbButtonLocation.Text = cell.Value.ToString();
            tbButtonLocation.Focus();
            tbButtonLocation.SelectAll();
        }

        public void SetScanStopped() {
            lblScanning.Visible = false;
            lblScanningResult.Text = Translator.Translate("txtButtonScanStopped");
            lblButtonLocation.Visible = false;
            tbButtonLocation.Visible = false;
            btnStopScan.Text = Translator.Translate("btnCloseDialog");
        }

        /// <summary>
        /// Copies every edit into both the Name and the cell, so there is no separate save step.
        /// </summary>
        private void tbButtonLocation_TextChanged( object sender, EventArgs e ) {
            button.Name = tbButtonLocation.Text;
            cell.Value = tbButtonLocation.Text;
        }

    }

}
