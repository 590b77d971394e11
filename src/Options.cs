/*
 * Options dialog that edits three startup flags in datas.SettingsVars[0]: open the recent project,
 * start in touch mode, and autosave. The touch and autosave boxes can only stay checked while the
 * project box is checked, and this is enforced both by the change handlers and again when OK
 * writes the flags as 1 or 0. Cancel leaves the flags unchanged, apart from the autosave reset
 * that can happen while loading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    public class Options : Form
    {
        private Button btnCancel;
        private Button btnOK;
        private IContainer components = null;
        private CheckBox chbTouch;
        private CheckBox chbProject;
        private CheckBox chbAutoSave;
        private TabControl tabControl1;
        private TabPage tabPage1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chbAutoSave = new System.Windows.Forms.CheckBox();
            this.chbTouch = new System.Windows.Forms.CheckBox();
            this.chbProject = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(257, 289);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 22);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Annuleren";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(171, 289);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 22);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // chbAutoSave
            // 
            this.chbAutoSave.AutoSize = true;
            this.chbAutoSave.Location = new System.Drawing.Point(26, 76);
            this.chbAutoSave.Name = "chbAutoSave";
            this.chbAutoSave.Size = new System.Drawing.Size(80, 17);
            this.chbAutoSave.TabIndex = 0;
            this.chbAutoSave.Text = "checkBox1";
            this.chbAutoSave.UseVisualStyleBackColor = true;
            this.chbAutoSave.CheckedChanged += new System.EventHandler(this.chbAutoSave_CheckedChanged);
            // 
            // chbTouch
            // 
            this.chbTouch.AutoSize = true;
            this.chbTouch.Location = new System.Drawing.Point(26, 53);
            this.chbTouch.Name = "chbTouch";
            this.chbTouch.Size = new System.Drawing.Size(80, 17);
            this.chbTouch.TabIndex = 0;
            this.chbTouch.Text = "checkBox1";
            this.chbTouch.UseVisualStyleBackColor = true;
            // 
            // chbProject
            // 
            this.chbProject.AutoSize = true;
            this.chbProject.Location = new System.Drawing.Point(26, 30);
            this.chbProject.Name = "chbProject";
            this.chbProject.Size = new System.Drawing.Size(80, 17);
            this.chbProject.TabIndex = 0;
            this.chbProject.Text = "checkBox1";
            this.chbProject.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(329, 271);
            this.tabControl1.TabIndex = 14;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chbAutoSave);
            this.tabPage1.Controls.Add(this.chbProject);
            this.tabPage1.Controls.Add(this.chbTouch);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(321, 245);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(351, 316);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Options_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The tab argument selects the page that opens first. Only one page, index 0, is defined
        /// in InitializeComponent.
        /// </summary>
        public Options(int tab)
        {
            InitializeComponent();

            this.Text = Translator.Translate("txtOptions");
            tabPage1.Text = Translator.Translate("txtOptions");
            chbProject.Text = Translator.Translate("valOpenRecent");
            chbTouch.Text = Translator.Translate("txtStartupTouch");
            chbAutoSave.Text = Translator.Translate("txtAutoSave");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");

            tabControl1.SelectedIndex = tab;
        }

        private void Options_Load(object sender, EventArgs e)
        {
            // These handlers are attached only now, so the designer setup does not trigger them.
            // The autosave handler, however, is already wired in InitializeComponent.
            chbProject.CheckedChanged += new EventHandler(chbProject_CheckedChanged);
            chbTouch.CheckedChanged += new EventHandler(chbTouch_CheckedChanged);

            // The project box is set before the others, so the handlers for touch and autosave
            // find it already checked when the stored project flag is 1.
            if (datas.SettingsVars[0].startProject == 1) chbProject.Checked = true;
            if (datas.SettingsVars[0].startTouch == 1) chbTouch.Checked = true;
            if (datas.SettingsVars[0].autoSave == 1) // autosave
            {
                chbAutoSave.Checked = true;
                // The stored autosave flag is cleared at once when the project flag is 0. Setting
                // the checkbox above also fires its handler, which unchecks the box again in that
                // case.
                if (datas.SettingsVars[0].startProject == 0) datas.SettingsVars[0].autoSave = 0; // if open project is not checked, then auto save off
            }
        }

        private void chbProject_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the project box clears both dependent boxes.
            if (!chbProject.Checked)
            {
                chbTouch.Checked = false;
                chbAutoSave.Checked = false;
            }
        }

        private void chbTouch_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbProject.Checked) chbTouch.Checked = false;
        }

        private void chbAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            if (!chbProject.Checked) chbAutoSave.Checked = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (chbProject.Checked) datas.SettingsVars[0].startProject = 1; else datas.SettingsVars[0].startProject = 0;
            // Touch is saved as 1 only together with the project flag. Autosave relies on its
            // change handler to have already been unchecked when the project box is off.
            if (chbTouch.Checked && chbProject.Checked) datas.SettingsVars[0].startTouch = 1; else datas.SettingsVars[0].startTouch = 0;
            if (chbAutoSave.Checked) datas.SettingsVars[0].autoSave = 1; else datas.SettingsVars[0].autoSave = 0;

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
