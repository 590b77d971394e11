/*
 * A small borderless tool window with no control box that stays on top and shows a marquee bar
 * with translated texts; nothing here closes it, so whoever shows it must close it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool.Buttons
{
    /// <summary>
    /// Shown modeless by UCDallasButtons while the selected buttons are deleted; its timer
    /// closes it when the grid has been rebuilt.
    /// </summary>
    public class Delete : Form
    {
        private Label lblDelete;
        private ProgressBar progressBar;

        private void InitializeComponent()
        {
            this.lblDelete = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            //
            // lblDelete
            //
            this.lblDelete.Location = new System.Drawing.Point(12, 9);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(330, 30);
            this.lblDelete.TabIndex = 0;
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // progressBar
            //
            this.progressBar.Location = new System.Drawing.Point(12, 45);
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(330, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            //
            // Delete
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 80);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Delete";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Delete";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public Delete()
        {
            InitializeComponent();
            this.Text = Translator.Translate("txtErase");
            lblDelete.Text = Translator.Translate("txtDeleteButtons");
        }
    }
}
