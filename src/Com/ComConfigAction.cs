/*
 * Sends one address, output and action triple over the LAN after a 'C1' intro, then closes the
 * link; false reports only a failed intro, because the data send result is not checked.
 */
using System;

namespace MaxTool.Com
{
    class ComConfigAction : _General
    {
        public bool LanSend(byte adres, byte uitgang, byte actie)
        {
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('C');
            LanIntro[2] = Convert.ToByte('1');

            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return false;
            }

            LanOutput[0] = adres;
            LanOutput[1] = uitgang;
            LanOutput[2] = actie;

            LanSendOutput(LanOutput, 3);

            CloseLan();
            return true;
        }
    }
} // namespace
