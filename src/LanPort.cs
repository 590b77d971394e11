/*
 * Dialog for the LAN address and port of the device. It shows the project's stored address and
 * port and the global auto-detect flag. Ticking auto-detect runs detection and shows the values it
 * leaves behind. OK writes the flag, address and port to the global settings, copies address and
 * port to the project settings, and closes with DialogResult.OK. Cancel changes no data.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;

namespace MaxTool
{
    public partial class LanPort : Form
    {
        public LanPort()
        {
            InitializeComponent();

            this.Text = Translator.Translate("txtLANSettings");
            lblIPAdres.Text = Translator.Translate("txtIpAddress");
            lblIPPort.Text = Translator.Translate("txtPort");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");
            chkAutoDetect.Text = Translator.Translate("valAutoDetect");
        }

        private void LanPort_Load(object sender, EventArgs e)
        {

            // Address and port come from the project settings, but the flag comes from the global
            // settings; setting Checked to true raises CheckedChanged and so starts detection
            // during load.
            txbIPAdres.Text = datas.projectSettingsVars[0].ipAddress;
            txbIPPort.Text = datas.projectSettingsVars[0].ipPort.ToString();

            //AUTOscan checkbox
            chkAutoDetect.Checked = datas.SettingsVars[0].autoDetect == 1 ? true : false;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {

            datas.SettingsVars[0].autoDetect = 0;
            
            if (chkAutoDetect.Checked)
            {
                datas.SettingsVars[0].autoDetect = 1;
            }



            datas.SettingsVars[0].ipAddress = txbIPAdres.Text;
            try
            {
                // Convert.ToUInt16 throws on empty, non-numeric or out-of-range text such as 70000
                // or -1, and the port then becomes 0.
                datas.SettingsVars[0].ipPort = Convert.ToUInt16(txbIPPort.Text);
            }
            catch
            {
                datas.SettingsVars[0].ipPort = 0;
            }


            //opslag van de projectbestanden is max200 gebonden
            datas.projectSettingsVars[0].ipAddress = datas.SettingsVars[0].ipAddress;
            datas.projectSettingsVars[0].ipPort = datas.SettingsVars[0].ipPort;

            DialogResult = DialogResult.OK;
            Close();
        }


        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

            if ((sender as CheckBox).Checked)
            {
                txbIPAdres.Text = "";
                txbIPPort.Text = "";
                txbIPAdres.Enabled = false;
                txbIPPort.Enabled = false;

                // The boxes are cleared and disabled first; afterwards they show the address and
                // port that SettingsVars holds once the call returns.
                _General.LanAutoDetect();

                txbIPPort.Text = datas.SettingsVars[0].ipPort.ToString();
                txbIPAdres.Text = datas.SettingsVars[0].ipAddress;
            }
            else
            {
                // Unticking only re-enables the boxes and keeps the detected values in them.
                txbIPAdres.Enabled = true;
                txbIPPort.Enabled = true;

            }
        }
    }
}
