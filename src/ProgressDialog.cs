/*
 * Progress window whose setters and HideModal marshal themselves onto the UI thread with Invoke,
 * so a worker can call them directly. SetMarquee and ShowModal do no such check, so they must run
 * on the UI thread. The same instance is shown and hidden repeatedly rather than recreated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    /// <summary>
    /// Progress window of the reads and writes. ShowModal shows it without blocking, so the
    /// caller can start its worker afterwards; the worker reports through SetProgress from its
    /// own thread. ShowDialog (with SetMarquee) is the blocking form used by the module scan,
    /// which closes it with {ENTER} through the AcceptButton.
    /// </summary>
    public class ProgressDialog : Form
    {
        private Label lblLabel;
        private Label lblProgress;
        private ProgressBar progressBar;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.lblLabel = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblLabel
            //
            this.lblLabel.Location = new System.Drawing.Point(12, 9);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(434, 42);
            this.lblLabel.TabIndex = 0;
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(12, 60);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(432, 23);
            this.progressBar.TabIndex = 1;
            //
            // lblProgress
            //
            this.lblProgress.Location = new System.Drawing.Point(12, 90);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(432, 20);
            this.lblProgress.TabIndex = 2;
            this.lblProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // btnOK
            //
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(369, 117);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // ProgressDialog
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 152);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgressDialog";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Form1 makes its instance in a static field, before the language is set, so nothing
        /// here may translate.
        /// </summary>
        public ProgressDialog()
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run this same method,
                // where InvokeRequired is false and the title is set.
                this.Invoke(new MethodInvoker(delegate { SetTitle(title); }));
                return;
            }
            this.Text = title;
        }

        public void SetLabel(string label)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { SetLabel(label); }));
                return;
            }
            lblLabel.Text = label;
        }

        /// <summary>
        /// Called from the workers' threads.
        /// </summary>
        public void SetProgress(int value, int max, string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { SetProgress(value, max, text); }));
                return;
            }
            // Maximum is set before Value so that a Value above the old Maximum is accepted; a
            // value below 0 or above max still throws ArgumentOutOfRangeException.
            progressBar.Maximum = max;
            progressBar.Value = value;
            lblProgress.Text = text;
        }

        public void SetMarquee()
        {
            // Has no InvokeRequired check, so it must run on the UI thread, before ShowDialog.
            progressBar.Style = ProgressBarStyle.Marquee;
        }

        /// <summary>
        /// Shows the window and returns at once; HideModal takes it away again.
        /// </summary>
        public void ShowModal()
        {
            btnOK.Visible = false;
            // Clears what a previous run left behind, because HideModal only hides the form and
            // the instance is shown again.
            progressBar.Value = 0;
            lblProgress.Text = "";
            Show();
        }

        public void HideModal()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(HideModal));
                return;
            }
            // Hide keeps the form alive for the next ShowModal; Close would dispose a modeless
            // form.
            Hide();
        }

        /// <summary>
        /// Blocks until the user has seen the communication error.
        /// </summary>
        public void DisplayError()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(DisplayError));
                return;
            }
            MessageBox.Show(Translator.Translate("txtNoConnection"), Translator.Translate("txtCommunication"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }
}
