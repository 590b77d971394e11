/*
 * Copies the temperature schedule of one regime between the datas tables and the device over the
 * LAN. Each regime owns 168 slots in TempPeriodesVars and TempTempVars, starting at index regime ×
 * 168. LanSend writes each slot as a 16-byte period record, then each slot as an 8-byte
 * temperature record. Each record gets its own addressed 'T6' intro and must be confirmed by the
 * device echoing its checksum. LanReceive sends one 't6' intro at the regime's start address and
 * then reads all 336 records in one stream. A failed intro, timeout or checksum mismatch closes
 * the link and returns false.
 */
using System;

namespace MaxTool.Com
{
    class ComMaxTempRegimes : _General
    {
        /// <summary>
        /// regime selects both the slot range and the device address base; bases are set only for
        /// regimes 1 to 4.
        /// </summary>
        public bool LanSend(int regime)
        {
            int Add = 0, Intro = 0;

            // The period pass writes all 168 slots before the temperature pass begins.
            for (int i = regime * 168; i < (regime * 168) + 168; i++)
            {
                // The base is reset on every pass because the carry step below rewrites Intro and
                // Add.
                if (regime == 1)
                {
                    Add = 0;
                    Intro = 64;
                }
                if (regime == 2)
                {
                    Add = 0;
                    Intro = 80;
                }
                if (regime == 3)
                {
                    Add = 0;
                    Intro = 96;
                }
                if (regime == 4)
                {
                    Add = 0;
                    Intro = 112;
                }

                // The device address is Intro as the high byte and Add as the low byte, offset ×
                // 16 past the base. For regime 1 at offset 20, Add is 320, so Intro becomes 65 and
                // Add becomes 64, giving 65 × 256 + 64 = 64 × 256 + 320.
                Add += (i - (regime * 168)) * 16;
                if (Add > 255)
                {
                    Intro = Convert.ToByte(Intro + (Add / 256));

                    if (regime == 1)
                        Add -= (Intro - 64) * 256;
                    if (regime == 2)
                        Add -= (Intro - 80) * 256;
                    if (regime == 3)
                        Add -= (Intro - 96) * 256;
                    if (regime == 4)
                        Add -= (Intro - 112) * 256;
                }

                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('6');
                LanIntro[3] = 162;

                // LanIntro[6] gives the length of the record that follows: 16 here and 8 in the
                // temperature pass.
                LanIntro[4] = Convert.ToByte(Intro);
                LanIntro[5] = Convert.ToByte(Add);
                LanIntro[6] = 16;

                // geef intro-opdracht
                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                // The checksum restarts for each record because the device acknowledges every
                // record separately.
                Crc = 0;

                LanOutput[0] = datas.TempPeriodesVars[i].P1h;
                AddCrc(datas.TempPeriodesVars[i].P1h);
                LanOutput[1] = datas.TempPeriodesVars[i].P1m;
                AddCrc(datas.TempPeriodesVars[i].P1m);
                LanOutput[2] = datas.TempPeriodesVars[i].P2h;
                AddCrc(datas.TempPeriodesVars[i].P2h);
                LanOutput[3] = datas.TempPeriodesVars[i].P2m;
                AddCrc(datas.TempPeriodesVars[i].P2m);
                LanOutput[4] = datas.TempPeriodesVars[i].P3h;
                AddCrc(datas.TempPeriodesVars[i].P3h);
                LanOutput[5] = datas.TempPeriodesVars[i].P3m;
                AddCrc(datas.TempPeriodesVars[i].P3m);
                LanOutput[6] = datas.TempPeriodesVars[i].P4h;
                AddCrc(datas.TempPeriodesVars[i].P4h);
                LanOutput[7] = datas.TempPeriodesVars[i].P4m;
                AddCrc(datas.TempPeriodesVars[i].P4m);
                LanOutput[8] = datas.TempPeriodesVars[i].P5h;
                AddCrc(datas.TempPeriodesVars[i].P5h);
                LanOutput[9] = datas.TempPeriodesVars[i].P5m;
                AddCrc(datas.TempPeriodesVars[i].P5m);
                LanOutput[10] = datas.TempPeriodesVars[i].P6h;
                AddCrc(datas.TempPeriodesVars[i].P6h);
                LanOutput[11] = datas.TempPeriodesVars[i].P6m;
                AddCrc(datas.TempPeriodesVars[i].P6m);
                // Bytes 12 to 15 are 255 padding that fill the 16-byte record and still count
                // toward the checksum.
                for (int k = 12; k < 16; k++)
                {
                    LanOutput[k] = 255;
                    AddCrc(255);
                }

                LanSendOutput(LanOutput, 16);

                // The first byte of the reply must equal the locally built checksum; a timeout of
                // 1000 on Receive or a mismatch ends the transfer with the link closed.
                if (Receive(1000))
                {
                    if (LanInput[0] != Crc)
                    {
                        CloseLan();
                        return false;
                    }
                }
                else
                {
                    CloseLan();
                    return false;
                }

                // eventueel aanpassingen grafish
                Globals.glForm1.SetStatusBar(i - (regime * 168), 336);
            }

            // Temperature records start at base + 10 with Add 128, directly after the period
            // block. For regime 1, the last period record (offset 167) sits at 74 × 256 + 112 and
            // runs 16 bytes to 74 × 256 + 128. Progress continues from 168 of 336.
            for (int i = 168 * regime; i < (168 * regime) + 168; i++)
            {
                if (regime == 1)
                {
                    Add = 128;
                    Intro = 74;
                }
                if (regime == 2)
                {
                    Add = 128;
                    Intro = 90;
                }
                if (regime == 3)
                {
                    Add = 128;
                    Intro = 106;
                }
                if (regime == 4)
                {
                    Add = 128;
                    Intro = 122;
                }

                // The step here is 8 bytes: for regime 1 at offset 40, Add is 128 + 320 = 448, so
                // Intro becomes 75 and Add becomes 192.
                Add += (i - (regime * 168)) * 8;
                if (Add > 255)
                {
                    Intro = Convert.ToByte(Intro + (Add / 256));

                    if (regime == 1)
                        Add -= (Intro - 74) * 256;
                    if (regime == 2)
                        Add -= (Intro - 90) * 256;
                    if (regime == 3)
                        Add -= (Intro - 106) * 256;
                    if (regime == 4)
                        Add -= (Intro - 122) * 256;
                }

                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('T');
                LanIntro[2] = Convert.ToByte('6');
                LanIntro[3] = 162;

                LanIntro[4] = Convert.ToByte(Intro);
                LanIntro[5] = Convert.ToByte(Add);
                LanIntro[6] = 8;

                // geef intro-opdracht
                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                Crc = 0;

                LanOutput[0] = datas.TempTempVars[i].T1;
                AddCrc(datas.TempTempVars[i].T1);
                LanOutput[1] = datas.TempTempVars[i].T2;
                AddCrc(datas.TempTempVars[i].T2);
                LanOutput[2] = datas.TempTempVars[i].T3;
                AddCrc(datas.TempTempVars[i].T3);
                LanOutput[3] = datas.TempTempVars[i].T4;
                AddCrc(datas.TempTempVars[i].T4);
                LanOutput[4] = datas.TempTempVars[i].T5;
                AddCrc(datas.TempTempVars[i].T5);
                LanOutput[5] = datas.TempTempVars[i].T6;
                AddCrc(datas.TempTempVars[i].T6);
                // Bytes 6 and 7 are 255 padding and are counted in the checksum like the data
                // bytes.
                for (int k = 6; k < 8; k++)
                {
                    LanOutput[k] = 255;
                    AddCrc(255);
                }

                LanSendOutput(LanOutput, 8);

                if (Receive(1000))
                {
                    if (LanInput[0] != Crc)
                    {
                        CloseLan();
                        return false;
                    }
                }
                else
                {
                    CloseLan();
                    return false;
                }

                // eventueel aanpassingen grafish
                Globals.glForm1.SetStatusBar(i + 168 - (regime * 168), 336);
            }

            // verlaat de monitor dan weer
            CloseLan();

            // Reaching this point means all 336 records were sent and acknowledged.
            return true;
        }

        /// <summary>
        /// Reads a regime back with a single intro at the start of its period block, then expects
        /// the device to deliver one record per Receive.
        /// </summary>
        public bool LanReceive(int regime)
        {
            int Add = 0, Intro = 0;

            if (regime == 1)
            {
                Add = 0;
                Intro = 64;
            }
            if (regime == 2)
            {
                Add = 0;
                Intro = 80;
            }
            if (regime == 3)
            {
                Add = 0;
                Intro = 96;
            }
            if (regime == 4)
            {
                Add = 0;
                Intro = 112;
            }

            LanIntro[0] = 237;
            // A lower-case 't' selects reading, where LanSend uses 'T' for writing.
            LanIntro[1] = Convert.ToByte('t');
            LanIntro[2] = Convert.ToByte('6');
            LanIntro[3] = 162;

            LanIntro[4] = Convert.ToByte(Intro);
            LanIntro[5] = Convert.ToByte(Add);

            // geef intro-opdracht
            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return false;
            }

            for (int i = regime * 168; i < (regime * 168) + 168; i++)
            {
                // Only the first 12 bytes of each record are stored as received and the padding is
                // ignored; a timeout returns false with earlier slots already overwritten.
                if (Receive(1000))
                {
                    datas.TempPeriodesVars[i].P1h = LanInput[0];
                    datas.TempPeriodesVars[i].P1m = LanInput[1];
                    datas.TempPeriodesVars[i].P2h = LanInput[2];
                    datas.TempPeriodesVars[i].P2m = LanInput[3];
                    datas.TempPeriodesVars[i].P3h = LanInput[4];
                    datas.TempPeriodesVars[i].P3m = LanInput[5];
                    datas.TempPeriodesVars[i].P4h = LanInput[6];
                    datas.TempPeriodesVars[i].P4m = LanInput[7];
                    datas.TempPeriodesVars[i].P5h = LanInput[8];
                    datas.TempPeriodesVars[i].P5m = LanInput[9];
                    datas.TempPeriodesVars[i].P6h = LanInput[10];
                    datas.TempPeriodesVars[i].P6m = LanInput[11];
                    
                    // eventueel aanpassingen grafish
                    Globals.glForm1.SetStatusBar(i - (regime * 168), 336);
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }

            // Temperature records are read straight after the 168 period records in the same
            // stream, keeping 6 bytes each, with progress continuing from 168 of 336.
            for (int i = 168 * regime; i < (168 * regime) + 168; i++)
            {
                if (Receive(1000))
                {
                    datas.TempTempVars[i].T1 = LanInput[0];
                    datas.TempTempVars[i].T2 = LanInput[1];
                    datas.TempTempVars[i].T3 = LanInput[2];
                    datas.TempTempVars[i].T4 = LanInput[3];
                    datas.TempTempVars[i].T5 = LanInput[4];
                    datas.TempTempVars[i].T6 = LanInput[5];

                    // eventueel aanpassingen grafish
                    Globals.glForm1.SetStatusBar(i + 168 - (regime * 168), 336);
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }

            // verlaat de monitor dan weer
            CloseLan();

            return true;
        }
    }
} // namespace
