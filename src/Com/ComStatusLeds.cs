/*
 * Moves status-LED records between datas.StatusLedVars and the device. LanSend writes each record
 * as its own 64-byte block, addressed by page and offset. It accumulates a checksum with AddCrc
 * over every byte sent and compares it to the byte the device returns. LanReceive sends one intro,
 * then reads each record as two packets and rebuilds its fields and name. Both update the status
 * bar per record, close the connection on every exit, and treat a receive timeout at record index
 * 24 as a normal end.
 */
using System;
using System.Windows.Forms;


namespace MaxTool.Com
{
    class ComStatusLeds : _General
    {
        public ComStatusLeds():
            base()
        { 
        }
        
        public bool LanSend()
        {
            for (int j = 0; j < datas.MaxNumberOfStatusLeds; j++)
            {
                int ofset = 0;
                int page = 32;
                
                // Records are packed four per 256-byte page starting at page 32: the offset is j *
                // 64, and any whole 256s move into the page. For j = 5 the offset is 320, giving
                // page 33 and offset 64; for j = 4 it is page 33, offset 0.
                ofset = j * 64;
                if(ofset > 255)
                {
                    page = Convert.ToByte(page + (ofset / 256));
                    ofset -= (page - 32) * 256;
                }
                
                // ------------Intro------------
                LanIntro[0] = 237;
                LanIntro[1] = Convert.ToByte('L');
                LanIntro[2] = Convert.ToByte('5');
                LanIntro[3] = 162;
                LanIntro[4] = Convert.ToByte(page);
                LanIntro[5] = Convert.ToByte(ofset);
                LanIntro[6] = 64;
                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }// ------------Einde Intro------------

                // The checksum restarts for every record, so the device's reply is checked against
                // this record's 64 bytes only.
                Crc = 0;

                LanOutput[0] = datas.StatusLedVars[j].ID1;
                AddCrc(datas.StatusLedVars[j].ID1);

                LanOutput[1] = datas.StatusLedVars[j].ID2;
                AddCrc(datas.StatusLedVars[j].ID2);

                LanOutput[2] = datas.StatusLedVars[j].ID3;
                AddCrc(datas.StatusLedVars[j].ID3);

                LanOutput[3] = datas.StatusLedVars[j].ID4;
                AddCrc(datas.StatusLedVars[j].ID4);

                LanOutput[4] = datas.StatusLedVars[j].ID5;
                AddCrc(datas.StatusLedVars[j].ID5);

                LanOutput[5] = datas.StatusLedVars[j].ID6;
                AddCrc(datas.StatusLedVars[j].ID6);

                LanOutput[6] = datas.StatusLedVars[j].ID7;
                AddCrc(datas.StatusLedVars[j].ID7);

                LanOutput[7] = datas.StatusLedVars[j].ID8;
                AddCrc(datas.StatusLedVars[j].ID8);

                LanOutput[8] = datas.StatusLedVars[j].Ch;
                AddCrc(datas.StatusLedVars[j].Ch);

                LanOutput[9] = datas.StatusLedVars[j].Adres;
                AddCrc(datas.StatusLedVars[j].Adres);

                LanOutput[10] = datas.StatusLedVars[j].Uitgang;
                AddCrc(datas.StatusLedVars[j].Uitgang);

                LanOutput[11] = datas.StatusLedVars[j].Status;
                AddCrc(datas.StatusLedVars[j].Status);

                LanOutput[12] = datas.StatusLedVars[j].Pio;
                AddCrc(datas.StatusLedVars[j].Pio);

                // Reserve
                for(int i2 = 13; i2 < 16; i2++)
                {
                    LanOutput[i2] = 255;
                    AddCrc(255);
                }
                
                // Bytes 16 to 47 carry up to 32 name characters. Substring past the end of the
                // name throws, and the catch writes a space instead, so "Hall" is sent as four
                // letters and 28 spaces. A character outside ASCII is encoded as '?'.
                for (int i2 = 16; i2 < 48; i2++)
                {
                    try
                    {
                        Byte[] asciiBytes = System.Text.Encoding.ASCII.GetBytes(datas.StatusLedVars[j].Name.Substring(i2 - 16, 1));
                        LanOutput[i2] = asciiBytes[0];
                        AddCrc(asciiBytes[0]);
                    }
                    catch(Exception)
                    {
                        LanOutput[i2] = 32;
                        AddCrc(32);
                    }
                }       

                // Bytes 48 to 63 are padding of 255.
                for (int i2 = 48; i2 < 64; i2++)
                {
                    LanOutput[i2] = 255;
                    AddCrc(255);
                }

                LanSendOutput(LanOutput, 64);
                
                if (Receive(1000))
                {
                    // A reply whose first byte differs from the checksum aborts the whole send.
                    if (LanInput[0] != Crc)
                    {
                        CloseLan();
                        return false;
                    }
                }
                else
                {
                    // A timeout on the record at index 24 ends the send as a success and leaves
                    // later records unsent; a timeout on any other record is a failure.
                    if(j == 24)
                    {
                        CloseLan();
                        return true;
                    }
                    else
                    {
                        CloseLan();
                        return false;
                    }
                }
                
                Globals.glForm1.SetStatusBar(j, datas.MaxNumberOfStatusLeds, "");
            }
            CloseLan();
            return true;
        }


        /// <summary>
        /// Only one intro is sent, at page 32 offset 0, and the device then streams the records. Up
        /// to 96 records are read regardless of MaxNumberOfStatusLeds, each as two packets: the
        /// fields and first 16 name characters come in the first, the last 16 name characters in
        /// the second.
        /// </summary>
        public bool LanReceive()
        {
            byte var;
            int ofset = 0;
            int page = 32;

            // ------------Intro------------
            LanIntro[0] = 237;
            LanIntro[1] = Convert.ToByte('l');
            LanIntro[2] = Convert.ToByte('5');
            LanIntro[3] = 162;
            LanIntro[4] = Convert.ToByte(page);
            LanIntro[5] = Convert.ToByte(ofset);

            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return false;
            }// ------------Einde Intro------------


            for (int j = 0; j < 96; j++)
            {
                // 1 data zenden
                if (Receive(1000))
                {
                    datas.StatusLedVars[j].ID1 = LanInput[0];
                    datas.StatusLedVars[j].ID2 = LanInput[1];
                    datas.StatusLedVars[j].ID3 = LanInput[2];
                    datas.StatusLedVars[j].ID4 = LanInput[3];
                    datas.StatusLedVars[j].ID5 = LanInput[4];
                    datas.StatusLedVars[j].ID6 = LanInput[5];
                    datas.StatusLedVars[j].ID7 = LanInput[6];
                    datas.StatusLedVars[j].ID8 = LanInput[7];
                    datas.StatusLedVars[j].Ch = LanInput[8];
                    datas.StatusLedVars[j].Adres = LanInput[9];
                    datas.StatusLedVars[j].Uitgang = LanInput[10];
                    datas.StatusLedVars[j].Status = LanInput[11];
                    datas.StatusLedVars[j].Pio = LanInput[12];

                    // reservce
                    for(int i2 = 13; i2 < 16; i2++)
                    {
                        var = LanInput[i2];
                    }

                    datas.StatusLedVars[j].Name = "";
                    for (int i2 = 16; i2 < 32; i2++)
                    {
                        // Bytes of 255 mark unused name positions and are skipped; every other
                        // byte is appended as a character.
                        if (LanInput[i2] == 255)
                            datas.StatusLedVars[j].Name = (datas.StatusLedVars[j].Name ?? "");
                        else
                            datas.StatusLedVars[j].Name = datas.StatusLedVars[j].Name + Convert.ToChar(LanInput[i2]);
                    }
                    // The characters from the first packet are trimmed here. The full name is
                    // trimmed again once the second packet's characters are appended.
                    datas.StatusLedVars[j].Name = datas.StatusLedVars[j].Name.Trim();
                }
                else
                {
                    // As in LanSend, running out of records exactly at index 24 counts as success;
                    // any other missing first packet fails.
                    if(j == 24)
                    {
                        CloseLan();
                        return true;
                    }
                    else
                    {
                        CloseLan();
                        return false;
                    }
                }
                                    
                // 2 data zenden
                if (Receive(1000))
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if (LanInput[i] == 255)
                            datas.StatusLedVars[j].Name = (datas.StatusLedVars[j].Name ?? "");
                        else
                            datas.StatusLedVars[j].Name = datas.StatusLedVars[j].Name + Convert.ToChar(LanInput[i]);
                    }



                    // Because the first half was already trimmed, a space at the boundary is lost:
                    // a first half "Big " and a second half "Hall" give "BigHall".
                    datas.StatusLedVars[j].Name = datas.StatusLedVars[j].Name.Trim();

                    // An empty name is stored as "-".
                    if(datas.StatusLedVars[j].Name == "")
                        datas.StatusLedVars[j].Name = "-";

                    // reserve
                    for (int i2 = 16; i2 < 32; i2++)
                        var = LanInput[i2];

                    Globals.glForm1.SetStatusBar(j, datas.MaxNumberOfStatusLeds, "");
                }
                else
                {
                    // A missing second packet fails even at index 24.
                    CloseLan();
                    return false;
                }
            }
            CloseLan();
            return true;
        }
    }
}
