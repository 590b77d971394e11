/*
 * Transfers the temperature-mood table between datas.MaxTempsferenVars and the device over the LAN
 * connection of the base class. LanSend writes one 8-byte record per slot, each with its own
 * intro, and checks the echoed CRC. LanReceive sends a single intro and then reads one 8-byte
 * record per slot in order. Both methods update the main form's status bar per slot, close the
 * connection on every exit path, and return false at the first failure.
 */
using System;
using System.Linq;

namespace MaxTool.Com
{
    class ComMaxTempSferen : _General
    {
        #region ComMaxTempSferen
        public ComMaxTempSferen()
        {
        }
        #endregion

        #region send
        public Boolean LanSend()
        {
            // send the intro to the Welvarel
            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
            {
                int addr = 0;
                int Number = 24;

                // Each slot takes 8 bytes, so slot i starts at i*8. Once that passes 255, the
                // overflow is carried into the high byte starting from 24. For example, i = 40
                // gives addr 320, so Number becomes 25 and addr becomes 64.
                addr = (i * 8);
                if (addr > 255)
                {
                    Number = Convert.ToByte(Number + (addr / 256));
                    addr = addr - ((Number - 24) * 256);
                }

                LanIntro[0] = 0xED;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('4');
                LanIntro[3] = 0xA2;
                LanIntro[4] = Convert.ToByte(Number);
                LanIntro[5] = Convert.ToByte(addr);
                // Tells the device that 8 data bytes follow, which matches the eight LanOutput
                // bytes sent below.
                LanIntro[6] = 0x08; //lenght

                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                // send data
                Crc = 0;

                this.LanOutput[0] = datas.MaxTempsferenVars[i].Nr;
                this.AddCrc(datas.MaxTempsferenVars[i].Nr);
                this.LanOutput[1] = datas.MaxTempsferenVars[i].Ruimte;
                this.AddCrc(datas.MaxTempsferenVars[i].Ruimte);
                this.LanOutput[2] = datas.MaxTempsferenVars[i].Actie;
                this.AddCrc(datas.MaxTempsferenVars[i].Actie);
                this.LanOutput[3] = datas.MaxTempsferenVars[i].Min;
                this.AddCrc(datas.MaxTempsferenVars[i].Min);
                this.LanOutput[4] = datas.MaxTempsferenVars[i]._5;
                this.AddCrc(datas.MaxTempsferenVars[i]._5);
                this.LanOutput[5] = datas.MaxTempsferenVars[i]._6;
                this.AddCrc(datas.MaxTempsferenVars[i]._6);
                this.LanOutput[6] = datas.MaxTempsferenVars[i]._7;
                this.AddCrc(datas.MaxTempsferenVars[i]._7);
                this.LanOutput[7] = datas.MaxTempsferenVars[i]._8;
                this.AddCrc(datas.MaxTempsferenVars[i]._8);

                this.LanSendOutput(LanOutput, 8);

                // The device answers each record with a single byte. Any answer other than the
                // locally computed Crc, or no answer at all, aborts the whole transfer with the
                // connection closed.
                if (Receive(1000))
                {
                    if (this.LanInput[0] != Crc) 
                    {   
                        this.CloseLan();
                        return false;
                    }
                }
                else 
                {
                    this.CloseLan();
                    return false; 
                }
				// The progress is reported against a fixed total of 96, with the slot shown
				// 1-based.
				Globals.glForm1.SetStatusBar(i, 96, Classes.Translator.Translate("txtTempMoods") + " : " + (i + 1).ToString());
            }
            // close the comport
            CloseLan();
            return true;
        }
        #endregion

        #region receive
        public Boolean LanReceive()
        {
            int addr = 0;
            int Number = 24;

            // send the intro to the Welvarel
            LanIntro[0] = 0xED;
            // The lowercase 't' marks this intro as a read request, as opposed to the uppercase
            // 'T' used in LanSend. The read starts at high byte 24, address 0.
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('4');
            LanIntro[3] = 0xA2;
            LanIntro[4] = Convert.ToByte(Number);
            LanIntro[5] = Convert.ToByte(addr);
           
			//send intro
            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return false;
            }

            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
            {
                // Records arrive in slot order, so slot i is filled from the i-th received packet.
                // A missing packet stops the loop, leaving the slots already read updated and the
                // rest unchanged.
                if (Receive(1000))
                {
                    datas.MaxTempsferenVars[i].Nr = LanInput[0];
                    datas.MaxTempsferenVars[i].Ruimte = LanInput[1];
                    datas.MaxTempsferenVars[i].Actie = LanInput[2];
                    datas.MaxTempsferenVars[i].Min = LanInput[3];
                    datas.MaxTempsferenVars[i]._5 = LanInput[4];
                    datas.MaxTempsferenVars[i]._6 = LanInput[5];
                    datas.MaxTempsferenVars[i]._7 = LanInput[6];
                    datas.MaxTempsferenVars[i]._8 = LanInput[7];
					Globals.glForm1.SetStatusBar(i, 96, Classes.Translator.Translate("txtTempMoods") + " : " + (i + 1).ToString());
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }
			CloseLan();
            return true;
        }
        #endregion
    }
}
