/*
 * Lets the user pick a module slot and a module type, then writes both into the shared
 * datas.ConfigVars table. The constructor builds the controls, centers the form, translates its
 * texts and fills the two lists. btnAdd_Click then reads the choices, sets Adres and Type on the
 * chosen entry and closes the form. Invalid input returns early, leaving the form open with
 * nothing written.
 */
#region Using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MaxTool.Classes;

#endregion

namespace MaxTool.Configuration
{
    public class AddModule : Form
    {
        private Label lblIntro;
        private Label lblAddress;
        private ComboBox cmbAddress;
        private ComboBox cmbType;
        private Label lblType;
        private Button btnAdd;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblIntro = new Label();
            lblAddress = new Label();
            cmbAddress = new ComboBox();
            cmbType = new ComboBox();
            lblType = new Label();
            btnAdd = new Button();
            SuspendLayout();
            // 
            // lblIntro
            // 
            lblIntro.Dock = DockStyle.Top;
            lblIntro.Location = new Point(0, 0);
            lblIntro.Margin = new Padding(10);
            lblIntro.Name = "lblIntro";
            lblIntro.Padding = new Padding(10);
            lblIntro.Size = new Size(513, 84);
            lblIntro.TabIndex = 0;
            lblIntro.Text = "Uitleg";
            lblIntro.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblAddress
            // 
            lblAddress.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(156, 100);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(69, 13);
            lblAddress.TabIndex = 1;
            lblAddress.Text = "New address";
            lblAddress.TextAlign = ContentAlignment.TopRight;
            // 
            // cmbAddress
            // 
            cmbAddress.FormattingEnabled = true;
            cmbAddress.Location = new Point(269, 97);
            cmbAddress.Name = "cmbAddress";
            cmbAddress.Size = new Size(121, 21);
            cmbAddress.TabIndex = 2;
            // 
            // cmbType
            // 
            cmbType.FormattingEnabled = true;
            cmbType.Location = new Point(269, 124);
            cmbType.Name = "cmbType";
            cmbType.Size = new Size(121, 21);
            cmbType.TabIndex = 4;
            // 
            // lblType
            // 
            lblType.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblType.AutoSize = true;
            lblType.Location = new Point(156, 127);
            lblType.Name = "lblType";
            lblType.Size = new Size(31, 13);
            lblType.TabIndex = 3;
            lblType.Text = "Type";
            lblType.TextAlign = ContentAlignment.TopRight;
            // 
            // btnAdd
            // 
            btnAdd.Location = new Point(231, 165);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(120, 23);
            btnAdd.TabIndex = 5;
            btnAdd.Text = "Add";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // AddModule
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(513, 210);
            Controls.Add(btnAdd);
            Controls.Add(cmbType);
            Controls.Add(lblType);
            Controls.Add(cmbAddress);
            Controls.Add(lblAddress);
            Controls.Add(lblIntro);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddModule";
            ShowIcon = false;
            Text = "AddModule";
            ResumeLayout(false);
            PerformLayout();
        }

        public AddModule()
        {
            InitializeComponent();

            CenterToScreen();

            SetLabels();
            SetValues();
        }

        /// <summary>
        /// Replaces the designer's fixed texts with translated ones looked up by key.
        /// </summary>
        private void SetLabels()
        {
            Text = Translator.Translate("txtAddModule");
            btnAdd.Text = Translator.Translate("btnAddModule");
            lblIntro.Text = Translator.Translate("txtAddModuleWarning");
            lblAddress.Text = Translator.Translate("txtNewAddress");
            lblType.Text = Translator.Translate("txtType");
        }

        /// <summary>
        /// Slots are offered 1-based: if the entry at index 2 has Adres 255, it is listed as 3.
        /// btnAdd_Click's switch relies on the order in which the type items are added here.
        /// </summary>
        private void SetValues()
        {
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                if (datas.ConfigVars[i].Adres == 255)
                {
                    cmbAddress.Items.Add(i + 1);
                }
            }


            cmbType.Items.Add(Translator.Translate("txtRelais"));
            cmbType.Items.Add(Translator.Translate("txtDimmer"));
            cmbType.Items.Add(Translator.Translate("txtDCDimmer"));
            cmbType.Items.Add(Translator.Translate("txtInputModule"));
            cmbType.Items.Add(Translator.Translate("txtDaliDimmer"));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int address;
            // The address box also accepts typed text, so the value is parsed and range-checked.
            // If MaxNumberOfModules were 16, "0", "17" or "abc" would each return without closing
            // the form.
            if (!int.TryParse(cmbAddress.Text, out address) || address < 1 || address > datas.MaxNumberOfModules)
            {
                return;
            }
            configVar configData = datas.ConfigVars[address - 1];

            // Nothing is written until a type is selected, so Adres and Type are always set together.
            if (cmbType.SelectedIndex < 0)
            {
                return;
            }

            configData.Adres = (byte)address;
            // Each case matches the position of an item added in SetValues, so reordering that
            // list needs the same change here. For example, index 2 stores Type 24.
            switch (cmbType.SelectedIndex)
            {
                case 0:
                    configData.Type = 8; //Relais
                    break;
                case 1:
                    configData.Type = 16; //Dimmer
                    break;
                case 2:
                    configData.Type = 24; //DC Dimmer
                    break;
                case 3:
                    configData.Type = 1; //Inputmodule
                    break;
                case 4:
                    configData.Type = 4; //Dali Dimmer
                    break;
            }

            Close();
        }
    }
}
