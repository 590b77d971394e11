namespace MaxTool.Moods
{
    partial class UCMoodsAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstOutputs;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ComboBox cmbDelayOnValue;
        private System.Windows.Forms.ComboBox cmbDelayOnUnit;
        private System.Windows.Forms.Label lblDelayOn;
        private System.Windows.Forms.Label lblDelayOff;
        private System.Windows.Forms.ComboBox cmbDelayOffValue;
        private System.Windows.Forms.ComboBox cmbDelayOffUnit;
        private System.Windows.Forms.ListBox cmbGroup;
        private System.Windows.Forms.ListBox cmbAction;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMoodsAdd));
            this.lstOutputs = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cmbDelayOnValue = new System.Windows.Forms.ComboBox();
            this.cmbDelayOnUnit = new System.Windows.Forms.ComboBox();
            this.lblDelayOn = new System.Windows.Forms.Label();
            this.lblDelayOff = new System.Windows.Forms.Label();
            this.cmbDelayOffValue = new System.Windows.Forms.ComboBox();
            this.cmbDelayOffUnit = new System.Windows.Forms.ComboBox();
            this.cmbGroup = new System.Windows.Forms.ListBox();
            this.cmbAction = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            // lstOutputs
            //
            this.lstOutputs.FormattingEnabled = true;
            this.lstOutputs.Location = new System.Drawing.Point(222, 12);
            this.lstOutputs.Name = "lstOutputs";
            this.lstOutputs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstOutputs.Size = new System.Drawing.Size(198, 212);
            this.lstOutputs.TabIndex = 2;
            this.lstOutputs.SelectedIndexChanged += new System.EventHandler(this.lstOutputs_SelectedIndexChanged);
            //
            // btnAdd
            //
            this.btnAdd.Location = new System.Drawing.Point(501, 201);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(135, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // cmbDelayOnValue
            //
            this.cmbDelayOnValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOnValue.FormattingEnabled = true;
            this.cmbDelayOnValue.Location = new System.Drawing.Point(441, 133);
            this.cmbDelayOnValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOnValue.Name = "cmbDelayOnValue";
            this.cmbDelayOnValue.Size = new System.Drawing.Size(88, 21);
            this.cmbDelayOnValue.TabIndex = 10;
            //
            // cmbDelayOnUnit
            //
            this.cmbDelayOnUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOnUnit.FormattingEnabled = true;
            this.cmbDelayOnUnit.Location = new System.Drawing.Point(535, 133);
            this.cmbDelayOnUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOnUnit.Name = "cmbDelayOnUnit";
            this.cmbDelayOnUnit.Size = new System.Drawing.Size(101, 21);
            this.cmbDelayOnUnit.TabIndex = 11;
            this.cmbDelayOnUnit.SelectedIndexChanged += new System.EventHandler(this.cmbDelayOnUnit_SelectedIndexChanged);
            //
            // lblDelayOn
            //
            this.lblDelayOn.AutoSize = true;
            this.lblDelayOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblDelayOn.Location = new System.Drawing.Point(438, 113);
            this.lblDelayOn.Name = "lblDelayOn";
            this.lblDelayOn.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDelayOn.Size = new System.Drawing.Size(91, 18);
            this.lblDelayOn.TabIndex = 9;
            this.lblDelayOn.Text = "Vertraagd AAN";
            //
            // lblDelayOff
            //
            this.lblDelayOff.AutoSize = true;
            this.lblDelayOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.lblDelayOff.Location = new System.Drawing.Point(438, 154);
            this.lblDelayOff.Name = "lblDelayOff";
            this.lblDelayOff.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblDelayOff.Size = new System.Drawing.Size(87, 18);
            this.lblDelayOff.TabIndex = 12;
            this.lblDelayOff.Text = "Vertraagd UIT";
            //
            // cmbDelayOffValue
            //
            this.cmbDelayOffValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOffValue.FormattingEnabled = true;
            this.cmbDelayOffValue.Location = new System.Drawing.Point(440, 174);
            this.cmbDelayOffValue.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOffValue.Name = "cmbDelayOffValue";
            this.cmbDelayOffValue.Size = new System.Drawing.Size(89, 21);
            this.cmbDelayOffValue.TabIndex = 13;
            //
            // cmbDelayOffUnit
            //
            this.cmbDelayOffUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDelayOffUnit.FormattingEnabled = true;
            this.cmbDelayOffUnit.Location = new System.Drawing.Point(535, 174);
            this.cmbDelayOffUnit.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.cmbDelayOffUnit.Name = "cmbDelayOffUnit";
            this.cmbDelayOffUnit.Size = new System.Drawing.Size(101, 21);
            this.cmbDelayOffUnit.TabIndex = 14;
            this.cmbDelayOffUnit.SelectedIndexChanged += new System.EventHandler(this.cmbDelayOffUnit_SelectedIndexChanged);
            //
            // cmbGroup
            //
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(12, 12);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(190, 212);
            this.cmbGroup.TabIndex = 15;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroups_SelectedIndexChanged);
            //
            // cmbAction
            //
            this.cmbAction.FormattingEnabled = true;
            this.cmbAction.Location = new System.Drawing.Point(441, 12);
            this.cmbAction.Name = "cmbAction";
            this.cmbAction.Size = new System.Drawing.Size(195, 82);
            this.cmbAction.TabIndex = 16;
            this.cmbAction.SelectedIndexChanged += new System.EventHandler(this.cmbAction_SelectedIndexChanged);
            //
            // UCMoodsAdd
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 234);
            this.Controls.Add(this.cmbAction);
            this.Controls.Add(this.cmbGroup);
            this.Controls.Add(this.lblDelayOff);
            this.Controls.Add(this.cmbDelayOffValue);
            this.Controls.Add(this.cmbDelayOffUnit);
            this.Controls.Add(this.cmbDelayOnValue);
            this.Controls.Add(this.cmbDelayOnUnit);
            this.Controls.Add(this.lblDelayOn);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstOutputs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UCMoodsAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Add actions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
