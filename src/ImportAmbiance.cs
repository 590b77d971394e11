/*
 * Shows a dialog listing module addresses from 1 to MaxNumberOfModules. For the chosen address it
 * runs ComAmbiance.Import on a background worker. While the import runs, the dialog is disabled.
 * When the worker completes, the dialog reports the outcome through Form1, returns to the start
 * screen, re-enables itself and closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;

namespace MaxTool
{
    /// <summary>
    /// File > Import from an older master: the user picks the old master's address, and
    /// ComAmbiance reads it in the background into the new project Form1 has just made.
    /// </summary>
    public class ImportAmbiance : Form
    {
        private Label lblIntro;
        private Label lblAddress;
        private ComboBox cmbAddress;
        private Button btnImport;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblIntro = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.cmbAddress = new System.Windows.Forms.ComboBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblIntro
            //
            this.lblIntro.Location = new System.Drawing.Point(12, 9);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new System.Drawing.Size(330, 30);
            this.lblIntro.TabIndex = 0;
            this.lblIntro.Text = "Import";
            this.lblIntro.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // lblAddress
            //
            this.lblAddress.AutoSize = true;
            this.lblAddress.Location = new System.Drawing.Point(60, 50);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(45, 13);
            this.lblAddress.TabIndex = 1;
            this.lblAddress.Text = "Address";
            //
            // cmbAddress
            //
            this.cmbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAddress.FormattingEnabled = true;
            this.cmbAddress.Location = new System.Drawing.Point(170, 47);
            this.cmbAddress.Name = "cmbAddress";
            this.cmbAddress.Size = new System.Drawing.Size(121, 21);
            this.cmbAddress.TabIndex = 2;
            //
            // btnImport
            //
            this.btnImport.Location = new System.Drawing.Point(176, 85);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 22);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(262, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // ImportAmbiance
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 119);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.cmbAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblIntro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportAmbiance";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImportAmbiance";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ImportAmbiance()
        {
            InitializeComponent();

            this.Text = Translator.Translate("txtImportAmbiance");
            lblIntro.Text = Translator.Translate("txtImportAmbiance");
            lblAddress.Text = Translator.Translate("txtAddress");
            btnImport.Text = Translator.Translate("txtImport");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");

            // Addresses start at 1, so index 0 of the combo box holds address 1.
            for (int i = 1; i <= datas.MaxNumberOfModules; i++)
            {
                cmbAddress.Items.Add(i);
            }
        }

        /// <summary>
        /// Without a chosen address nothing happens. The import runs like the screens' reads:
        /// startImport, a worker, ReceiveResult; then the start screen shows what was read.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (cmbAddress.SelectedIndex == -1) return;
            byte address = Convert.ToByte(cmbAddress.SelectedItem);

            // Disabling the form blocks a second click and Cancel while the worker runs; the
            // completion handler turns it back on before closing.
            this.Enabled = false;
            Form1.startImport(Translator.Translate("txtImportAmbiance"));

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(
                        (object s, DoWorkEventArgs args) =>
                        {
                            ComAmbiance comAmbiance = new ComAmbiance();
                            // The worker thread runs Import, and its boolean result is passed to
                            // RunWorkerCompleted through args.Result.
                            args.Result = comAmbiance.Import(address);
                            comAmbiance = null;
                        });

            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                        (object s, RunWorkerCompletedEventArgs args) =>
                        {
                            Form1.ResetOngebruikteAdressen();
                            // The Error check comes first because reading args.Result after a
                            // failed worker throws. A thrown exception therefore counts as a
                            // failed import.
                            Form1.ReceiveResult(args.Error == null && (bool)args.Result, (int)loadEditVars.EditVarsTypes.Config);
                            Globals.glForm1.GoToStartScreen();
                            this.Enabled = true;
                            Close();
                        });

            bw.RunWorkerAsync();
        }
    }
}
