/*
 * Lists the project slots whose address is 255 as 1-based choices. OK takes the module at the
 * address passed in, tells the bus about the new address, and then moves it in datas. With nothing
 * chosen, OK does nothing, and Cancel leaves both bus and project untouched.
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
    /// <summary>
    /// Gives the module at the address passed in a free address: on the bus first, then in the
    /// project, as UCConfig's delete does with 255.
    /// </summary>
    public class ChangeAddress : Form
    {
        private Label lblAddress;
        private ComboBox cmbAddress;
        private Button btnOK;
        private Button btnCancel;
        private IContainer components = null;

        /// <summary>
        /// The 1-based address passed to the constructor; btnOK_Click subtracts one to index
        /// ConfigVars.
        /// </summary>
        private int currentAddress;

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
            lblAddress = new Label();
            cmbAddress = new ComboBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new Point(40, 23);
            lblAddress.Name = "lblAddress";
            lblAddress.Size = new Size(69, 13);
            lblAddress.TabIndex = 0;
            lblAddress.Text = "New address";
            // 
            // cmbAddress
            // 
            cmbAddress.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAddress.FormattingEnabled = true;
            cmbAddress.Location = new Point(170, 20);
            cmbAddress.Name = "cmbAddress";
            cmbAddress.Size = new Size(121, 21);
            cmbAddress.TabIndex = 1;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(130, 60);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(80, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(216, 60);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // ChangeAddress
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(330, 100);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(cmbAddress);
            Controls.Add(lblAddress);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeAddress";
            ShowIcon = false;
            Text = "ChangeAddress";
            ResumeLayout(false);
            PerformLayout();
        }

        public ChangeAddress(int address)
        {
            InitializeComponent();

            currentAddress = address;

            CenterToScreen();

            Text = Translator.Translate("btnChangeAddress") + " (" + address + ")";
            lblAddress.Text = Translator.Translate("txtNewAddress");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");

            // The free slots, shown 1-based as in AddModule.
            for (int i = 0; i < datas.MaxNumberOfModules; i++)
            {
                // Slot i is free when its Adres is 255; a free slot 4 is offered as 5.
                if (datas.ConfigVars[i].Adres == 255)
                {
                    cmbAddress.Items.Add(i + 1);
                }
            }
        }

        /// <summary>
        /// Without a chosen address the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmbAddress.SelectedIndex == -1) return;
            // The item is the boxed int i + 1 added in the constructor, turned into the new
            // address byte.
            byte newAddress = Convert.ToByte(cmbAddress.SelectedItem);

            // The module is looked up by its current address before either change, so both calls
            // below act on the same entry.
            configVar cv = datas.ConfigVars[currentAddress - 1];

            Form1.canCom.ChangeAddress(cv, newAddress);

            datas.ChangeAddress((byte)currentAddress, newAddress);

            // OK has no DialogResult of its own, so it is set here once the bus and the project
            // have both been changed.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
