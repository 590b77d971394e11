/*
 * Lets the user edit the input actions of one output, picked by address and output number, in tabs
 * built from that output's record in datas.UitgangVars. SetValues looks up the record and rebuilds
 * the tabs. Each tab holds a UCActionSimple and, for input types 0 and 2, also a UCTriggerValue.
 * Save copies the controls back into the record. It runs when the form closes and before the arrow
 * buttons step to the previous or next output of the same address.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;

using log4net;
using MaxTool.Classes;
using MaxTool.Data.Action;


namespace MaxTool.Configuration
{
    public class ConfigProInput : Form
    {
        private TabControl tabControl;
        private Panel topNavigation;
        private Button btnNext;
        private Button btnPrev;
        /// <summary>
        /// One-based address; SetValues and the arrow buttons subtract one before indexing datas.
        /// </summary>
        int Address;
        int Output;
        outputVar OutputVar;
        /// <summary>
        /// Both arrays are recreated by each SetValues call with datas.MaxNumberOfInputActions
        /// slots. Slots past the number of tabs stay null, so Save skips them.
        /// </summary>
        UCActionSimple[] ucInputActions;
        UCTriggerValue[] ucTriggerValues;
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigProInput));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.topNavigation = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.topNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 29);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(808, 407);
            this.tabControl.TabIndex = 0;
            // 
            // topNavigation
            // 
            this.topNavigation.Controls.Add(this.btnNext);
            this.topNavigation.Controls.Add(this.btnPrev);
            this.topNavigation.Dock = System.Windows.Forms.DockStyle.Top;
            this.topNavigation.Location = new System.Drawing.Point(0, 0);
            this.topNavigation.Name = "topNavigation";
            this.topNavigation.Size = new System.Drawing.Size(808, 29);
            this.topNavigation.TabIndex = 1;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(774, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(30, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = ">>";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(4, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(30, 23);
            this.btnPrev.TabIndex = 0;
            this.btnPrev.Text = "<<";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // ConfigProInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(808, 436);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.topNavigation);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigProInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ConfigProRelais";
            this.topNavigation.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        public ConfigProInput(int address, int output)
        {
            InitializeComponent();
            CenterToScreen();
            this.Address = address;
            this.Output = output;
            // Address and Output must be stored first, because SetValues uses them to find the
            // record.
            SetValues();
            FormClosing += new FormClosingEventHandler(ConfigProInput_FormClosing);
        }
        /// <summary>
        /// Shows or hides the arrow buttons that step between outputs.
        /// </summary>
        public ConfigProInput(int address, int output, bool showNav)
            : this(address, output)
        {
            btnNext.Visible = showNav;
            btnPrev.Visible = showNav;
        }
        private void SetValues()
        {
            // Each address owns a block of 12 records, so address 2, output 3 reads entry
            // (2-1)*12+3 = 15.
            OutputVar = datas.UitgangVars[(Address - 1) * 12 + Output];
            ucInputActions = new UCActionSimple[datas.MaxNumberOfInputActions];
            ucTriggerValues = new UCTriggerValue[datas.MaxNumberOfInputActions];
            Text = OutputVar.Name;
            // Input types 0 and 2 get ten tabs with trigger values, and type 1 gets two tabs. Any
            // other type leaves the previous tabs on screen, while the new arrays stay empty.
            switch (OutputVar.InputType)
            {
                case 0:
                case 2:
                    SetValuesAnalog(); break;
                case 1:
                    SetValuesDigital(); break;

            }

        }
        private void SetValuesDigital()
        {
            tabControl.Controls.Clear();
            SetTabs(2);
            tabControl.Controls[0].Text=Classes.Translator.Translate("txtCloseAction");            
            tabControl.Controls[1].Text=Classes.Translator.Translate("txtOpenAction");
        }        
        private void SetValuesAnalog()
        {
            tabControl.Controls.Clear();
            SetTabs(10);            
        }
        /// <summary>
        /// Builds count tabs, each with a fill-docked flow panel holding the trigger control and an
        /// action control loaded from the record's slot i. Only the first tab gets a translated
        /// caption; the rest keep their number.
        /// </summary>
        private void SetTabs(int count)
        {
            for (int i = 0; i < count; i++)
			{
                TabPage tbPg = new TabPage(Convert.ToString(i+1));
                if (i == 0) tbPg.Text = Classes.Translator.Translate("txtInputAction")+ " " + (i + 1);
                tabControl.Controls.Add(tbPg);
                tbPg.Controls.Clear();

                FlowLayoutPanel pnl1 = new FlowLayoutPanel();
                pnl1.Dock = DockStyle.Fill;
                tbPg.Controls.Add(pnl1);
                if (OutputVar.InputType == 0 || OutputVar.InputType == 2){
                    // The page is added and captioned before this control is built, so the control
                    // reads that caption and appends its condition to it.
                    ucTriggerValues[i] = new UCTriggerValue(OutputVar.InputValues[i], tbPg);
                    pnl1.Controls.Add(ucTriggerValues[i]);
                }
                    
                ucInputActions[i] = new UCActionSimple((int)UCActionSimple.ActionCases.InputAction);
                if (OutputVar.InputActions[i] != null)
                    ucInputActions[i].SetAction(OutputVar.InputActions[i]);
                pnl1.Controls.Add(ucInputActions[i]);

			}
        }
        private void ConfigProInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            Save();
        }
        /// <summary>
        /// Writes back only slots that have an action control. A trigger value is written only
        /// where a trigger control exists, so digital outputs keep their stored InputValues.
        /// </summary>
        private void Save()
        {
            for (int i = 0; i < datas.MaxNumberOfInputActions; i++)
            {
                if (ucInputActions[i] != null)
                {
                    OutputVar.InputActions[i] = (ActionExtended)ucInputActions[i].GetAction();
                    if (ucTriggerValues[i] != null)
                    {
                        OutputVar.InputValues[i] = ucTriggerValues[i].GetTriggerValue();
                    }
                }
            }
        }

        /// <summary>
        /// Saves before stepping so edits to the current output are kept. From output 0 it wraps to
        /// the last output of this address.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            Save();
            configVar cf = datas.ConfigVars[Address - 1];
            if (Output == 0)
                Output = cf.OutputCount- 1;
            else Output--;
            SetValues();
        }

        /// <summary>
        /// From the last output it wraps to 0; with OutputCount 12, output 11 goes to output 0.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            Save();
            configVar cf = datas.ConfigVars[Address - 1];
            if (Output == cf.OutputCount - 1)
                Output = 0;
            else Output++;
            SetValues();
        }

    }
}
