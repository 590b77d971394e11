using MaxTool.Classes;
using System;
using System.Windows.Forms;

namespace MaxTool.Exit
{
    public class Exit : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblOpgelet;
        private System.Windows.Forms.Label lblMax200;

        private System.Windows.Forms.Button btnAfsluiten;

        public System.Windows.Forms.DataGridView dgvOverzicht;

        private System.Windows.Forms.Button btnBewaar;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox grbProject;

        private int afsluiten = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Exit));
            this.lblOpgelet = new System.Windows.Forms.Label();
            this.lblMax200 = new System.Windows.Forms.Label();
            this.btnAfsluiten = new System.Windows.Forms.Button();
            this.dgvOverzicht = new System.Windows.Forms.DataGridView();
            this.btnBewaar = new System.Windows.Forms.Button();
            this.lblProject = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grbProject = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.grbProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOpgelet
            // 
            this.lblOpgelet.AutoSize = true;
            this.lblOpgelet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpgelet.ForeColor = System.Drawing.Color.Red;
            this.lblOpgelet.Location = new System.Drawing.Point(18, 10);
            this.lblOpgelet.Name = "lblOpgelet";
            this.lblOpgelet.Size = new System.Drawing.Size(71, 16);
            this.lblOpgelet.TabIndex = 0;
            this.lblOpgelet.Text = "Opgelet !";
            // 
            // lblMax200
            // 
            this.lblMax200.AutoSize = true;
            this.lblMax200.Location = new System.Drawing.Point(19, 24);
            this.lblMax200.Name = "lblMax200";
            this.lblMax200.Size = new System.Drawing.Size(203, 13);
            this.lblMax200.TabIndex = 1;
            this.lblMax200.Text = "Volgende items zijn nog niet geëxporteerd";
            // 
            // btnAfsluiten
            // 
            this.btnAfsluiten.ForeColor = System.Drawing.Color.Red;
            this.btnAfsluiten.Location = new System.Drawing.Point(12, 417);
            this.btnAfsluiten.Name = "btnAfsluiten";
            this.btnAfsluiten.Size = new System.Drawing.Size(349, 22);
            this.btnAfsluiten.TabIndex = 2;
            this.btnAfsluiten.Text = "Toch afsluiten";
            this.btnAfsluiten.UseVisualStyleBackColor = true;
            this.btnAfsluiten.Click += new System.EventHandler(this.btnAfsluiten_Click);
            // 
            // dgvOverzicht
            // 
            this.dgvOverzicht.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvOverzicht.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvOverzicht.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOverzicht.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvOverzicht.Location = new System.Drawing.Point(22, 40);
            this.dgvOverzicht.Name = "dgvOverzicht";
            this.dgvOverzicht.RowHeadersVisible = false;
            this.dgvOverzicht.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOverzicht.Size = new System.Drawing.Size(304, 217);
            this.dgvOverzicht.TabIndex = 64;
            this.dgvOverzicht.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvOverzicht_CellClick);
            // 
            // btnBewaar
            // 
            this.btnBewaar.Location = new System.Drawing.Point(259, 31);
            this.btnBewaar.Name = "btnBewaar";
            this.btnBewaar.Size = new System.Drawing.Size(77, 21);
            this.btnBewaar.TabIndex = 65;
            this.btnBewaar.Text = "...Terug";
            this.btnBewaar.UseVisualStyleBackColor = true;
            this.btnBewaar.Click += new System.EventHandler(this.btnBewaar_Click);
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(9, 35);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(138, 13);
            this.lblProject.TabIndex = 66;
            this.lblProject.Text = "Project is nog niet bewaard.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvOverzicht);
            this.groupBox1.Controls.Add(this.lblMax200);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 274);
            this.groupBox1.TabIndex = 70;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Export";
            // 
            // grbProject
            // 
            this.grbProject.Controls.Add(this.lblProject);
            this.grbProject.Controls.Add(this.btnBewaar);
            this.grbProject.Location = new System.Drawing.Point(12, 319);
            this.grbProject.Name = "grbProject";
            this.grbProject.Size = new System.Drawing.Size(349, 70);
            this.grbProject.TabIndex = 71;
            this.grbProject.TabStop = false;
            this.grbProject.Text = "Project:";
            // 
            // Exit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(375, 450);
            this.Controls.Add(this.grbProject);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAfsluiten);
            this.Controls.Add(this.lblOpgelet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Exit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exit";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Exit_FormClosing);
            this.Load += new System.EventHandler(this.Exit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOverzicht)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbProject.ResumeLayout(false);
            this.grbProject.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public Exit()
        {
            InitializeComponent();

            this.Text = Translator.Translate("txtShutdown");
            lblOpgelet.Text = Translator.Translate("txtAttention");
            lblMax200.Text = Translator.Translate("txtItemsNotSent");
            grbProject.Text = Translator.Translate("txtProject");
            lblProject.Text = Translator.Translate("txtProjectNotSaved");
            btnBewaar.Text = Translator.Translate("txtBack");
            btnAfsluiten.Text = Translator.Translate("txtShutdownAnyway");



            VulGrid();
        }

        private void VulGrid()
        {
            DataGridView dgv = (DataGridView)dgvOverzicht;

            dgv.Columns.Clear();

            dgv.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn());
            dgv.Columns[0].HeaderText = Translator.Translate("txtItem");

            dgv.Columns.Add(new System.Windows.Forms.DataGridViewButtonColumn());
            dgv.Columns[1].HeaderText = Translator.Translate("txtGo");

            dgv.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn());

            dgv.Columns[0].Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[1].Resizable = System.Windows.Forms.DataGridViewTriState.False;
            dgv.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.Columns[0].ReadOnly = true;
            dgv.Columns[0].Width = 200;
            dgv.Columns[1].Width = 100;
            dgv.Columns[2].Visible = false;
        }

        private void Exit_Load(object sender, EventArgs e)
        {
            afsluiten = 0;
            
            lblMax200.Enabled = false;
            dgvOverzicht.Enabled = false;

            dgvOverzicht.Enabled = false;
            grbProject.Enabled = false;

            for (int i = 0; i < datas.EditVars.Count; i++)
            {
                if (datas.EditVars[i].Max != (byte)0)
                {
                    VulEditVarsMax();
                    break;
                }
            }
            for (int i = 0; i < datas.EditVars.Count; i++)
            {
                if (datas.EditVars[i].File != (byte)0)
                {
                    VulEditVarsFile();
                    break;
                }
            }
        }
        private void VulEditVarsMax()
        {
            lblMax200.Enabled = true;
            dgvOverzicht.Enabled = true;

            DataGridView dgv = (DataGridView)dgvOverzicht;

            int row = 0;
            for (int i = 0; i < datas.EditVars.Count; i++)
            {
                if (datas.EditVars[i].Max == 1)
                {
                    dgv.Rows.Add();
                    dgv.Rows[row].Cells[0].Value = Translator.Translate(datas.EditVars[i].Label);
                    dgv.Rows[row].Cells[1].Value = Translator.Translate("txtBack");
                    dgv.Rows[row].Cells[2].Value = i;
                    row += 1;
                }
            }
        }
        private void VulEditVarsFile()
        {
            grbProject.Enabled = true;

                if (datas.SettingsVars[0].projectPath != "" && datas.SettingsVars[0].projectPath != "-")
                {
                    btnBewaar.Enabled = true;
                }
                else
                {
                    btnBewaar.Enabled = false;
                }
            }

        private void dgvOverzicht_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 1) return;

                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
        private void btnAfsluiten_Click(object sender, EventArgs e)
        {
            // afsluiten first: Mono runs FormClosing as soon as DialogResult is set.
            afsluiten = 1;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        private void Exit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (afsluiten == 0) DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        private void btnConfigModules_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnModDrukknoppen_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnBewaar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
