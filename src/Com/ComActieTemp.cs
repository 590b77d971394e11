/*
 * Asks one module over the LAN link for the temperature of one output, using the intro, output and
 * receive sequence inherited from _General.
 */
using System;

namespace MaxTool.Com
{
    class ComActieTemp : _General
    {
        public bool LanOpvragen(int adres, int uitgang, out int temp)
        {
            // temp keeps 0xEE whenever the method returns false.
            temp = 0xEE;

            LanIntro[0] = 0xED;
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('1');

            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return false;
            }

            LanOutput[0] = (byte)adres;
            LanOutput[1] = (byte)uitgang;
            // The output number is sent twice, so the three-byte payload is address, output,
            // output.
            LanOutput[2] = (byte)uitgang;

            LanSendOutput(LanOutput, 3);

            // Only the first received byte becomes temp. Every exit path closes the LAN
            // connection.
            if (Receive(1000))
            {
                temp = LanInput[0];
            }
            else
            {
                CloseLan();
                return false;
            }

            CloseLan();
            return true;
        }
    }
}
