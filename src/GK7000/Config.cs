/*
 * Settings dialog. The constructor translates captions and fills the two combo boxes, Config_Load
 * copies datas.Settings into the controls, and btnOK_Click writes them back before closing with
 * OK. Some handlers change datas.Settings at once rather than on OK: the update interval combo and
 * the auto-detect check box. The browse button copies the chosen configGK.xml, plus three
 * companion files from the same folder, into a CANMaxTool folder under the user's application
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MaxTool.Classes;
using GK7000.Lan;
using System.IO;
using MaxTool;

namespace GK7000
{
    public partial class Config : Form
    {

        #region "Init"

        public Config()
        {
            InitializeComponent();

            // Designer captions are replaced by Translator lookups, so the shown text follows the
            // current language.
            lblIPAdres.Text = Translator.Translate("txtIpAddress");
            lblIPPort.Text = Translator.Translate("txtPort");
            btnCancel.Text = Translator.Translate("btnCancelFormDialog");
            tabPage1.Text = Translator.Translate("txtIPConfig");
            tabPage2.Text = Translator.Translate("txtLanguage");
            tabPage3.Text = Translator.Translate("txtConfiguration");            
            tabPage5.Text = Translator.Translate("txtInfo");
            lblConfigTitel.Text = Translator.Translate("txtConfigLocation");
            btnConfigBrowse.Text = Translator.Translate("txtSearch");
            lblUpdateInterval.Text = Translator.Translate("txtTouchUpdateInterval");
            lblPassword.Text = Translator.Translate("txtPassword");
            lblProtect.Text = Translator.Translate("txtTouchProtect");
            lblLayoutTitel.Text = Translator.Translate("txtTouchLayout");
            rdbBlack.Text = Translator.Translate("txtTouchDark");
            rdbWhite.Text = Translator.Translate("txtTouchLight");
            lblVersie.Text = Translator.Translate("txtVersion");

            // Adds 60 items from 5 to 300 in steps of 5. The item at index k is 5 * (k + 1), and
            // cmbUpdateInterval_SelectedIndexChanged relies on that.
            for (int i = 5; i <= 300; i += 5)
            {
                this.cmbUpdateInterval.Items.Add(i);
            }

            // Adds 256 eight-character bit strings of i, least significant bit first. For example,
            // i = 6 gives "110", reversed to "011", padded to "01100000000", and cut to
            // "01100000".
            for (int i = 0; i < 256; i++)
            {
                String str = Convert.ToString(i, 2);
                char[] charArray = str.ToCharArray();
                Array.Reverse(charArray);
                str = new string(charArray);   //1000000
                str += "00000000";
                

                str = str.Substring(0, 8);      //10000000

                this.cmbProtect.Items.Add(str);
            }

            valueVersion.Text = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Remove(5);
            
            
        }

        #endregion

        #region "Events"

        private void Config_Load(object sender, EventArgs e)
        {
            // A taal outside 1 to 5 leaves the designer default, Nederlands, checked. A
            // layoutColor other than 1 or 2 likewise keeps Licht.
            if (datas.Settings.taal == 1)
                rdbNed.Checked = true;
            if (datas.Settings.taal == 2)
                rdbFrans.Checked = true;
            if (datas.Settings.taal == 3)
                rdbEnglish.Checked = true;
            if (datas.Settings.taal == 4)
                rdbSpanish.Checked = true;
            if (datas.Settings.taal == 5)
                rdbPolish.Checked = true;
            if (datas.Settings.layoutColor == 1)
                rdbBlack.Checked = true;
            if (datas.Settings.layoutColor == 2)
                rdbWhite.Checked = true;
            chkDemo.Checked = datas.Settings.demo;
            txbIPAdres.Text = datas.Settings.ipAddress;
            txbIPPort.Text = Convert.ToString(datas.Settings.ipPort);
            // Changing Checked from false to true raises chkAutoDetect_CheckedChanged. That
            // handler runs auto-detect and overwrites the address and port filled in just above.
            chkAutoDetect.Checked = datas.Settings.autoDetect;
            tbConfig.Text = datas.Settings.configPath;
            // Setting Text on the list selects the matching item and raises SelectedIndexChanged,
            // which writes the same value back. For example, "30" is index 5, and (5 + 1) * 5 =
            // 30.
            cmbUpdateInterval.Text = datas.Settings.updateInterval.ToString();
            txbPassword.Text = datas.Settings.password.ToString();
            cmbProtect.Text = datas.Settings.protect;

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Values already written by the interval and auto-detect handlers stay in
            // datas.Settings after Cancel.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Throws on an empty, non-numeric or above-65535 port; the catch below shows the
                // error and the dialog stays open.
                datas.Settings.ipPort = Convert.ToUInt16(txbIPPort.Text);
                datas.Settings.ipAddress = txbIPAdres.Text;
                

                

                datas.Settings.autoDetect = chkAutoDetect.Checked;

                // The radio buttons on one tab page exclude each other, so at most one assignment
                // applies. If none is checked, taal keeps its old value.
                if (rdbNed.Checked) datas.Settings.taal = 1;
                if (rdbFrans.Checked) datas.Settings.taal = 2;
                if (rdbEnglish.Checked) datas.Settings.taal = 3;
                if (rdbSpanish.Checked) datas.Settings.taal = 4;
                if (rdbPolish.Checked) datas.Settings.taal = 5;

                if (rdbBlack.Checked) datas.Settings.layoutColor = 1;
                if (rdbWhite.Checked) datas.Settings.layoutColor = 2;
                datas.Settings.demo = chkDemo.Checked;
                datas.Settings.configPath = tbConfig.Text;

                // Empty text saves 0. If Convert.ToInt32 throws, the catch shows the message, and
                // the values assigned above stay in datas.Settings.
                if (txbPassword.Text == "") datas.Settings.password = 0;
                else datas.Settings.password = Convert.ToInt32(txbPassword.Text);

                // An empty choice selects index 0, "00000000" (no bit set), and that string is
                // saved.
                if (cmbProtect.Text == "")
                {
                    cmbProtect.SelectedIndex = 0;
                }
                datas.Settings.protect = cmbProtect.Text;

                
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnConfigBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            
            try
            {
                // If the stored path is rejected as a directory, the dialog starts at "\", the
                // root of the current drive.
                fileDialog.InitialDirectory = tbConfig.Text;
            }
            catch
            {
                fileDialog.InitialDirectory = @"\";
            }
            // Only files named configGK.xml are listed.
            fileDialog.Filter = @"configGK.xml|configGK.xml";


            fileDialog.FilterIndex = 1;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                String naamBron = fileDialog.FileName;
                String naamBestemming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CANMaxTool\configGK.xml";
                // If this copy fails, the error is shown and the handler stops before the path and
                // companion files below are touched.
                try
                {
                    if (!String.Equals(Path.GetFullPath(naamBron), Path.GetFullPath(naamBestemming), StringComparison.OrdinalIgnoreCase))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(naamBestemming));
                        System.IO.File.Copy(naamBron, naamBestemming, true);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }

                
                // The text box keeps the folder of the chosen file, not the file path. The next
                // browse opens there, and OK saves it as configPath.
                String path = Path.GetDirectoryName(fileDialog.FileName);
                tbConfig.Text = path;

                

                // Each companion file is copied in its own try with an empty catch, so a missing
                // one is skipped and the others are still copied.
                String naamLokaalBron = path + @"\audiosource.xml";
                String naamLokaalBestemming = path + @"\audiosetting.xml";
                String naamLokaalBronTemp = path + @"\tempregime.xml";
                String naamBestemmingNaar = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CANMaxTool\audiosource.xml";
                String naamBestemmingNaar2 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CANMaxTool\audiosetting.xml";
                String naamBestemmingNaarTemp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\CANMaxTool\tempregime.xml";
                try
                {
                    System.IO.File.Copy(naamLokaalBron, naamBestemmingNaar, true);
                }
                catch { }
                try
                {
                    System.IO.File.Copy(naamLokaalBestemming, naamBestemmingNaar2, true);
                }
                catch { }
                try
                {
                    System.IO.File.Copy(naamLokaalBronTemp, naamBestemmingNaarTemp, true);
                }
                catch { }
            }
            
        }

        /* Update interval in GK ==> 5 sec - 300 sec stapje van 5 sec*/
        private void cmbUpdateInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            // Index k maps to (k + 1) * 5 seconds, so index 0 gives 5 and index 59 gives 300. The
            // value is stored at once, not on OK.
            datas.Settings.updateInterval = (combo.SelectedIndex + 1) * 5;
        }

        private void txbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any typed character that is not a digit is swallowed. Backspace is checked second
            // and set back to not handled, so deleting still works.
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"\d+"))
                e.Handled = true;
            if (e.KeyChar.ToString() == "\b") //Backspace
                e.Handled = false;
        }

        private void chkAutoDetect_CheckedChanged(object sender, EventArgs e)
        {
            // The fields are cleared and disabled, then refilled from whatever datas.Settings
            // holds after LanAutoDetect returns.
            if ((sender as CheckBox).Checked)
            {   
                txbIPAdres.Text = "";
                txbIPPort.Text = "";
                txbIPAdres.Enabled = false;
                txbIPPort.Enabled = false;
                GK7000.Lan.Com.LanAutoDetect();                
                txbIPPort.Text = datas.Settings.ipPort.ToString();
                txbIPAdres.Text = datas.Settings.ipAddress;

            }
            else
            {
                // Unchecking re-enables the fields but keeps the last address and port shown.
                txbIPAdres.Enabled = true;
                txbIPPort.Enabled = true;

            }
        }
        #endregion
    }
}
