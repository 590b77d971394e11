/*
 * Edits one trigger value as a comparison plus a number, coded into one int: 0 to 99 means '>'
 * that number, and 100 to 200 means '<' the number minus 100. The constructor decodes a stored
 * value into the two combo boxes, and GetTriggerValue codes them back. Each change rewrites the
 * owning tab's caption to show the condition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MaxTool.Configuration
{
    public class UCTriggerValue : UserControl
    {
        TabPage tbPage;
        /// <summary>
        /// Caption of the tab before any condition was added, so SetTabText replaces the suffix
        /// instead of stacking it.
        /// </summary>
        string tabText;
        #region Ontwerper
        private FlowLayoutPanel pnlTrigger;
        private Label label1;
        private ComboBox comboTriggerCompare;
        private ComboBox comboTriggerValue;
        private System.ComponentModel.IContainer components = null;

        public UCTriggerValue(int value, TabPage tbPage)
        {
            InitializeComponent();
            SetValues();
            // The page and its caption must be stored before SelectedIndex is set below, since
            // setting it fires the handler that calls SetTabText.
            this.tbPage = tbPage;
            this.tabText = tbPage.Text;

            // Values outside 0 to 200 leave both boxes empty.
            if (value >= 0 && value < 100)
            {
                comboTriggerCompare.SelectedIndex = 0; comboTriggerValue.Text = Convert.ToString(value);
            }
            if (value >= 100 && value <= 200)
            {
                // For example, 137 selects '<' and shows 37.
                comboTriggerCompare.SelectedIndex = 1; comboTriggerValue.Text = Convert.ToString(value - 100);
            }
            SetTabText();
        }
        void SetTabText()
        {
            tbPage.Text = tabText + " ( " + comboTriggerCompare.Text + comboTriggerValue.Text + " )";
        }

        private void SetValues()
        {
            comboTriggerCompare.Items.Clear();
            comboTriggerCompare.Items.Add(">");
            comboTriggerCompare.Items.Add("<");
        }

        /// <summary>
        /// Reverses the constructor's coding: '&lt;' with 37 gives 137. With no comparison chosen
        /// it returns 255.
        /// </summary>
        public int GetTriggerValue()
        {
            if (comboTriggerCompare.SelectedIndex == 0) return (Convert.ToInt16(comboTriggerValue.Text));
            else if (comboTriggerCompare.SelectedIndex == 1) return (Convert.ToInt16(comboTriggerValue.Text)+100);
            else return 255;
        }
        /// <summary> 
        /// Gereedschappen die worden gebruikt worden opgeschoond. 
        /// </summary> 
        /// <param name="disposing">waar als beheerde bronnen moeten worden verwijderd; anders onwaar.</param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlTrigger = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.comboTriggerCompare = new System.Windows.Forms.ComboBox();
            this.comboTriggerValue = new System.Windows.Forms.ComboBox();
            this.pnlTrigger.SuspendLayout();
            this.SuspendLayout();

            this.pnlTrigger.AutoSize = true;
            this.pnlTrigger.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlTrigger.Controls.Add(this.label1);
            this.pnlTrigger.Controls.Add(this.comboTriggerCompare);
            this.pnlTrigger.Controls.Add(this.comboTriggerValue);
            this.pnlTrigger.Location = new System.Drawing.Point(0, 3);
            this.pnlTrigger.Name = "pnlTrigger";
            this.pnlTrigger.Size = new System.Drawing.Size(209, 27);
            this.pnlTrigger.TabIndex = 1;

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Triggerwaarde";

            this.comboTriggerCompare.FormattingEnabled = true;
            this.comboTriggerCompare.Location = new System.Drawing.Point(84, 3);
            this.comboTriggerCompare.Name = "comboTriggerCompare";
            this.comboTriggerCompare.Size = new System.Drawing.Size(50, 21);
            this.comboTriggerCompare.TabIndex = 1;
            this.comboTriggerCompare.SelectedIndexChanged += new System.EventHandler(this.comboTriggerCompare_SelectedIndexChanged);

            this.comboTriggerValue.FormattingEnabled = true;
            this.comboTriggerValue.Location = new System.Drawing.Point(140, 3);
            this.comboTriggerValue.Name = "comboTriggerValue";
            this.comboTriggerValue.Size = new System.Drawing.Size(66, 21);
            this.comboTriggerValue.TabIndex = 2;
            this.comboTriggerValue.SelectedIndexChanged += new System.EventHandler(this.comboTriggerValue_SelectedIndexChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlTrigger);
            this.Name = "UCTriggerValue";
            this.Size = new System.Drawing.Size(223, 42);
            this.pnlTrigger.ResumeLayout(false);
            this.pnlTrigger.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion Ontwerper

        /// <summary>
        /// Refills the number list with 0 to 99 for '&gt;' and 1 to 100 for '&lt;', so a saved
        /// '&lt;' value falls in 101 to 200.
        /// </summary>
        private void comboTriggerCompare_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTabText();
            comboTriggerValue.Items.Clear();
            int start=0;
            int end=99;
            if (comboTriggerCompare.SelectedIndex == 1) { start = 1; end = 100; }
            for (int i = start; i <= end; i++)
            {
                comboTriggerValue.Items.Add(i);
            }
        }

        private void comboTriggerValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTabText();
        }
    }
}
