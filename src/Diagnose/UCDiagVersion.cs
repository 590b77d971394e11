/*
 * Diagnostic panel that shows the controller firmware version and date on request. The button
 * handler reads six bytes through ComDiagnose and formats them into two labels. Label texts come
 * from Translator when the control is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Com;

namespace MaxTool.Diagnose
{
    public partial class UCDiagVersion : UserControl
    {
        public UCDiagVersion()
        {
            // InitializeComponent must run first, since SetTaal writes to the labels it creates.
            InitializeComponent();
            MakeForm();
        }

        /// <summary>
        /// Opmaken form
        /// </summary>
        private void MakeForm()
        {
            SetTaal();
        }

        /// <summary>
        /// Vul tekst afhankelijk van gekozen taal.
        /// </summary>
        private void SetTaal()
        {
            lblTitel.Text = Translator.Translate("txtVersion");
            lblFirmwareVersieTitel.Text = "";
            lblFirmwareVersie.Text = Translator.Translate("txtVersion");
            lblFirmwareDatum.Text = Translator.Translate("txtDate");
            btnFirmwareOpvragen.Text = Translator.Translate("txtImport");
        }

        /// <summary>
        /// Firmware opvragen.
        /// </summary>
        private void btnFirmwareOpvragen_Click(object sender, EventArgs e)
        {
            //Get firmware version and date from the controller.
            ComDiagnose diagnoseCom = new ComDiagnose();
            byte[] data = new byte[6];
            // On failure both value labels keep their previous text.
            if (diagnoseCom.LanReadFirmware(out data))
            {
                // Adding 100 and keeping characters 1 and 2 zero-pads values 0 to 99: 7 gives
                // "107", then "07". Bytes 7, 3, 12 show as "07.03.12"; the third byte is not
                // padded.
                lblFirmwareVersieX.Text = (Convert.ToString(data[0] + 100)).Substring(1, 2) + "." +
                    (Convert.ToString(data[1] + 100)).Substring(1, 2) + "." + data[2];

                // The last byte is shown after a literal "20", so bytes 5, 11, 21 show as
                // "05/11/2021".
                lblFirmwareDatumX.Text = Convert.ToString((data[3] + 100)).Substring(1, 2) + "/" +
                    Convert.ToString((data[4] + 100)).Substring(1, 2) + "/20" +
                    Convert.ToString((data[5] + 100)).Substring(1, 2);
            }
            diagnoseCom = null;
        }

        /// <summary>
        /// Om bitarray naar een int te converteren.
        /// </summary>
        /// <param name="bits">Bit-array als input.</param>
        /// <returns>byte als output.</returns>
        private byte ConvertToByte(BitArray bits)
        {
            // BitArray.CopyTo packs bit 0 into the least significant bit of the byte, so exactly
            // eight bits are required.
            if (bits.Count != 8)
            {
                throw new ArgumentException("bits");
            }
            byte[] bytes = new byte[1];
            bits.CopyTo(bytes, 0);
            return bytes[0];
        }
    }
}
