/*
 * Reads the device's temperature tables after an intro of 237, 't', '3'. Four 24-entry packets
 * arrive in order: the first two fill actTemp (48 entries), then come gevrTemp, then tempLed. The
 * status bar advances from 1 to 4 of 4 after each packet. Any failed intro or receive closes the
 * connection and returns false.
 */
using System;


namespace MaxTool.Com
{
    class ComMaxTempActie : _General
    {
        public ComMaxTempActie()
            : base()
        { 
        }
        
        // read
        public bool LanReceive(out int[] actTemp, out int[] gevrTemp, out int[] tempLed)
        {
            int[] actTemp2 = new int[48];
            int[] gevrTemp2 = new int[24];
            int[] tempLed2 = new int[24];

            // The out arrays are bound before any return, so on failure the caller gets them
            // partly filled, with zeros where no packet arrived.
            actTemp = actTemp2;
            gevrTemp = gevrTemp2;
            tempLed = tempLed2;


            // ------------Intro------------
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('3');

            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return false;
            }
            // ------------Einde Intro------------


            // 1e set.
            if (Receive(1000))
            {
                // Only the first 24 entries of LanInput are copied from each packet.
                for (int j = 0; j < 24; j++)
                {
                    actTemp2[j] = LanInput[j];
                }
                Globals.glForm1.SetStatusBar(1, 4, "");
            }
            else
            {
                CloseLan();
                return false;
            }

            // 2e set.
            if (Receive(1000))
            {
                for (int j = 0; j < 24; j++)
                {
                    // The second packet continues the same table: LanInput[0] lands in actTemp[24]
                    // and LanInput[23] in actTemp[47].
                    actTemp2[j + 24] = LanInput[j];
                }
                Globals.glForm1.SetStatusBar(2, 4, "");
            }
            else
            {
                CloseLan();
                return false;
            }

            // gevraagde temperatuur
            if (Receive(1000))
            {
                for (int j = 0; j < 24; j++)
                {
                    gevrTemp2[j] = LanInput[j];
                }
                Globals.glForm1.SetStatusBar(3, 4, "");
            }
            else
            {
                CloseLan();
                return false;
            }

            // Led
            if (Receive(1000))
            {
                for (int j = 0; j < 24; j++)
                {
                    tempLed2[j] = LanInput[j];
                }
                Globals.glForm1.SetStatusBar(4, 4, "");
            }
            else
            {
                CloseLan();
                return false;
            }

            actTemp = actTemp2;
            gevrTemp = gevrTemp2;
            tempLed = tempLed2;
            CloseLan();
            return true;
        }
    }
}
