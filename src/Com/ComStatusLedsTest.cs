/*
 * Sends one status LED test command to a device over LAN: an intro goes first, and only if it is
 * accepted does a 12-byte packet built from a statusLedVar follow, with the connection closed on
 * both paths.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;
using MaxTool.Data.Action;
using System.Management;

namespace MaxTool.Com
{
    class ComStatusLedsTest : _General
    {
        public ComStatusLedsTest() : base()
        {
        }
        /// <summary>
        /// LAN Test StatusLeds
        /// </summary>
        public bool LanTest(statusLedVar testInfo)
        {
            LanIntro[0] = 237; // Vraag naar LAN
            LanIntro[1] = Convert.ToByte('L');
            LanIntro[2] = Convert.ToByte('6');

            bool temp = false;
            // A refused intro ends the test with false, closing the connection first.
            if (!LanSendIntro(LanIntro, 16))    // Kom je binnen ?
            {
                CloseLan();
                return temp;
            }

            // Iets wegsturen: commando Status programmeren
            LanOutput[0] = testInfo.ID1;
            LanOutput[1] = testInfo.ID2;
            LanOutput[2] = testInfo.ID3;
            LanOutput[3] = testInfo.ID4;
            LanOutput[4] = testInfo.ID5;
            LanOutput[5] = testInfo.ID6;
            LanOutput[6] = testInfo.ID7;
            LanOutput[7] = testInfo.ID8;

            LanOutput[8] = testInfo.Ch;

            LanOutput[9] = testInfo.Adres;
            LanOutput[10] = testInfo.Status;
            LanOutput[11] = testInfo.Pio;

            // The packet is bytes 0 to 7 for the eight IDs, then Ch, Adres, Status and Pio in
            // bytes 8 to 11; true is returned without checking the send result.
            LanSendOutput(LanOutput, 12);
            CloseLan();
            return true;
        }
    }
}
