/*
 * Writes the temperature configuration to a device over the LAN connection and reads it back,
 * record by record. LanSend walks five blocks in a fixed order: zone IDs and settings, valves,
 * periods, requested temperatures and names. For each record it sends a header with a two-byte
 * address and a length, then the payload, and requires a one-byte reply equal to the running Crc.
 * LanReceive sends one request and then expects the same records in the same order and counts,
 * copying each into the shared datas arrays. Both methods close the connection and return false at
 * the first failed header or missing reply, and close it and return true after the last record.
 */
using System;
using System.Text;

namespace MaxTool.Com
{
    /// <summary>
    /// Both methods overwrite the inherited LanIntro, LanOutput, LanInput and Crc for every record,
    /// so calls on one instance must not overlap.
    /// </summary>
    class ComMaxTemp : _General
    {
        public bool LanSend()
        {
            // Controleer intro

            int videocounter = 1;
            // videocounter counts handled records and is passed with the fixed total to the status
            // bar after each one.
            int totalvideos = 417;
            int j = 0;
            int page, pagecount, HL;
            byte[] ascii;

            // First block: one 32-byte record per zone at byte address j * 32. With 24 zones it
            // ends at 768 = 3 * 256, exactly where the valve block starts. The later blocks line
            // up the same way, so all five sit back to back without overlap for up to 24 zones.
            for (j = 0; j < datas.MaxNumberOfTempZones; j++)
            {
                page = 0;
                pagecount = 0;

                // Bereken pagina en pagecount
                page = j * (32);
                // Splits the byte address into a page counter and a page within it; for example, j
                // = 9 gives address 288, so pagecount 1 and page 32. Since page / 256 is taken
                // whole, addresses of 512 or more are handled in one step.
                if (page > 255)
                {
                    pagecount = System.Convert.ToByte(pagecount + page / 256);
                    page -= (pagecount * 256); // De pagina is op 256 gelimiteerd, dit is pagebuffer van micro.
                }
                // Bytes 0 to 3 are fixed, 4 and 5 carry the high and low part of the address, and
                // 6 is the payload length, which must match the count given to LanSendOutput
                // below.
                LanIntro[0] = 237;
                LanIntro[1] = System.Convert.ToByte('T');
                LanIntro[2] = System.Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = System.Convert.ToByte(pagecount);
                LanIntro[5] = System.Convert.ToByte(page);
                LanIntro[6] = System.Convert.ToByte(32);

                // The header always goes out as 16 bytes; bytes after 6 keep whatever the buffer
                // already holds.
                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                // Controleer output
                Crc = 0;

                // Crc restarts at zero for each record, and every byte placed in LanOutput is also
                // passed to AddCrc in the same order, so the reply is checked against the whole
                // payload.
                LanOutput[0] = datas.TempIDVars[j].ID1;
                AddCrc(datas.TempIDVars[j].ID1);
                LanOutput[1] = datas.TempIDVars[j].ID2;
                AddCrc(datas.TempIDVars[j].ID2);
                LanOutput[2] = datas.TempIDVars[j].ID3;
                AddCrc(datas.TempIDVars[j].ID3);
                LanOutput[3] = datas.TempIDVars[j].ID4;
                AddCrc(datas.TempIDVars[j].ID4);
                LanOutput[4] = datas.TempIDVars[j].ID5;
                AddCrc(datas.TempIDVars[j].ID5);
                LanOutput[5] = datas.TempIDVars[j].ID6;
                AddCrc(datas.TempIDVars[j].ID6);
                LanOutput[6] = datas.TempIDVars[j].ID7;
                AddCrc(datas.TempIDVars[j].ID7);
                LanOutput[7] = datas.TempIDVars[j].ID8;
                AddCrc(datas.TempIDVars[j].ID8);
                LanOutput[8] = datas.TempIDVars[j].Ch;
                AddCrc(datas.TempIDVars[j].Ch);
                LanOutput[9] = datas.TempLedIDVars[j].ID1;
                AddCrc(datas.TempLedIDVars[j].ID1);
                LanOutput[10] = datas.TempLedIDVars[j].ID2;
                AddCrc(datas.TempLedIDVars[j].ID2);
                LanOutput[11] = datas.TempLedIDVars[j].ID3;
                AddCrc(datas.TempLedIDVars[j].ID3);
                LanOutput[12] = datas.TempLedIDVars[j].ID4;
                AddCrc(datas.TempLedIDVars[j].ID4);
                LanOutput[13] = datas.TempLedIDVars[j].ID5;
                AddCrc(datas.TempLedIDVars[j].ID5);
                LanOutput[14] = datas.TempLedIDVars[j].ID6;
                AddCrc(datas.TempLedIDVars[j].ID6);
                LanOutput[15] = datas.TempLedIDVars[j].ID7;
                AddCrc(datas.TempLedIDVars[j].ID7);
                LanOutput[16] = datas.TempLedIDVars[j].ID8;
                AddCrc(datas.TempLedIDVars[j].ID8);
                LanOutput[17] = datas.TempLedIDVars[j].Ch;
                AddCrc(datas.TempLedIDVars[j].Ch);
                LanOutput[18] = datas.TempDivVars[j].Pomp;
                AddCrc(datas.TempDivVars[j].Pomp);
                LanOutput[19] = datas.TempDivVars[j].Afw;
                AddCrc(datas.TempDivVars[j].Afw);
                LanOutput[20] = datas.TempLedIDVars[j].Pio;
                AddCrc(datas.TempLedIDVars[j].Pio);
                LanOutput[21] = datas.TempDivVars[j].AddressAircoVentiel;
                AddCrc(datas.TempDivVars[j].AddressAircoVentiel);
                // Convert.ToByte throws OverflowException when the stored output number lies
                // outside 0 to 255.
                LanOutput[22] = System.Convert.ToByte(datas.TempDivVars[j].OutputAircoVentiel);
                AddCrc(System.Convert.ToByte(datas.TempDivVars[j].OutputAircoVentiel));
                LanOutput[23] = datas.TempDivVars[j].DeltaT;
                AddCrc(datas.TempDivVars[j].DeltaT);
                // 255 has already been sent and added to the Crc; only the in-memory setting
                // becomes 40 afterwards, matching what LanReceive does when it loads 255.
                if (datas.TempDivVars[j].DeltaT == 255)
                {
                    datas.TempDivVars[j].DeltaT = 40;
                }
                LanOutput[24] = datas.TempDivVars[j].AddressAircoVentilator;
                AddCrc(datas.TempDivVars[j].AddressAircoVentilator);
                LanOutput[25] = System.Convert.ToByte(datas.TempDivVars[j].OutputAircoVentilator);
                AddCrc(System.Convert.ToByte(datas.TempDivVars[j].OutputAircoVentilator));
                LanOutput[26] = datas.TempDivVars[j].AircoVentilatorDelay;
                AddCrc(datas.TempDivVars[j].AircoVentilatorDelay);

                // The padding bytes enter the Crc like data bytes, so the checksum covers all 32.
                for (int X = 27; X < 32; X++) // 27..31 zijn dummy's
                {
                    LanOutput[X] = 255;
                    AddCrc(255);
                }

                // Verzend Print buffer
                LanSendOutput(LanOutput, 32);

                // Every record needs a reply: a timeout, or a first reply byte that differs from
                // Crc, ends the transfer with false, and records already sent are not resent.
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

                Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtID") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j + 1));
            }
            j = 0;

            // Valve block: MaxNumberOfTempZones + 8 records of 2 bytes from address 3 * 256, so
            // TempKlepVars must hold that many entries.
            for (j = 0; j < datas.MaxNumberOfTempZones + 3 + 5; j++)
            {
                page = 0;
                pagecount = 3;

                // Bereken pagina en pagecount
                page += j * (2);
                // The base pagecount 3 is kept out of the subtraction; for example, j = 130 gives
                // page 260, then pagecount 4 and page 260 - 256 = 4.
                if (page > 255)
                {
                    pagecount = System.Convert.ToByte(pagecount + page / 256);
                    page -= ((pagecount-3) * 256);
                }
                LanIntro[0] = 237;
                LanIntro[1] = System.Convert.ToByte('T');
                LanIntro[2] = System.Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = System.Convert.ToByte(pagecount);
                LanIntro[5] = System.Convert.ToByte(page);
                LanIntro[6] = System.Convert.ToByte(2);

                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                // Controleer output
                Crc = 0;

                LanOutput[0] = datas.TempKlepVars[j].Adres;
                AddCrc(datas.TempKlepVars[j].Adres);
                LanOutput[1] = System.Convert.ToByte(datas.TempKlepVars[j].Uitgang);
                AddCrc(System.Convert.ToByte(datas.TempKlepVars[j].Uitgang));

                // Verzend Output buffer
                LanSendOutput(LanOutput, 2);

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

                Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtValve") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j + 1));
            }

            j = 0;

            // Periods block: seven 16-byte records per zone from page 64 of pagecount 3; record j
            // belongs to zone j / 7 + 1.
            for (j = 0; j < datas.MaxNumberOfTempZones * 7; j++)
            {
                page = 64;
                pagecount = 3;

                // Bereken pagina en pagecount
                page += j * (16);
                // For example, j = 12 gives 64 + 192 = 256, then pagecount 4 and page 0.
                if (page > 255)
                {
                    pagecount = System.Convert.ToByte(pagecount + page / 256);
                    page -= ((pagecount - 3) * 256);
                }
                LanIntro[0] = 237;
                LanIntro[1] = System.Convert.ToByte('T');
                LanIntro[2] = System.Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = System.Convert.ToByte(pagecount);
                LanIntro[5] = System.Convert.ToByte(page);
                LanIntro[6] = System.Convert.ToByte(16);

                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                // Controleer output
                Crc = 0;

                LanOutput[0] = datas.TempPeriodesVars[j].P1h;
                AddCrc(datas.TempPeriodesVars[j].P1h);
                LanOutput[1] = datas.TempPeriodesVars[j].P1m;
                AddCrc(datas.TempPeriodesVars[j].P1m);
                LanOutput[2] = datas.TempPeriodesVars[j].P2h;
                AddCrc(datas.TempPeriodesVars[j].P2h);
                LanOutput[3] = datas.TempPeriodesVars[j].P2m;
                AddCrc(datas.TempPeriodesVars[j].P2m);
                LanOutput[4] = datas.TempPeriodesVars[j].P3h;
                AddCrc(datas.TempPeriodesVars[j].P3h);
                LanOutput[5] = datas.TempPeriodesVars[j].P3m;
                AddCrc(datas.TempPeriodesVars[j].P3m);
                LanOutput[6] = datas.TempPeriodesVars[j].P4h;
                AddCrc(datas.TempPeriodesVars[j].P4h);
                LanOutput[7] = datas.TempPeriodesVars[j].P4m;
                AddCrc(datas.TempPeriodesVars[j].P4m);
                LanOutput[8] = datas.TempPeriodesVars[j].P5h;
                AddCrc(datas.TempPeriodesVars[j].P5h);
                LanOutput[9] = datas.TempPeriodesVars[j].P5m;
                AddCrc(datas.TempPeriodesVars[j].P5m);
                LanOutput[10] = datas.TempPeriodesVars[j].P6h;
                AddCrc(datas.TempPeriodesVars[j].P6h);
                LanOutput[11] = datas.TempPeriodesVars[j].P6m;
                AddCrc(datas.TempPeriodesVars[j].P6m);

                for (int X = 12; X < 16; X++) // 12..15 zijn dummy's
                {
                    LanOutput[X] = 255;
                    AddCrc(255);
                }

                // Verzend Output buffer
                LanSendOutput(LanOutput, 16);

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

                Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtPeriod") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j / 7 + 1));
            }

            j = 0;

            // Block of seven 8-byte records per zone starting at page 192 of pagecount 13; j = 8
            // gives 192 + 64 = 256, then pagecount 14 and page 0.
            for (j = 0; j < datas.MaxNumberOfTempZones * 7; j++)
            {
                page = 192;
                pagecount = 13;

                // Bereken pagina en pagecount
                page += j * (8);
                if (page > 255)
                {
                    pagecount = System.Convert.ToByte(pagecount + page / 256);
                    page -= ((pagecount - 13) * 256);
                }
                LanIntro[0] = 237;
                LanIntro[1] = System.Convert.ToByte('T');
                LanIntro[2] = System.Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = System.Convert.ToByte(pagecount);
                LanIntro[5] = System.Convert.ToByte(page);
                LanIntro[6] = System.Convert.ToByte(8);

                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                // Controleer output
                Crc = 0;

                LanOutput[0] = datas.TempTempVars[j].T1;
                AddCrc(datas.TempTempVars[j].T1);
                LanOutput[1] = datas.TempTempVars[j].T2;
                AddCrc(datas.TempTempVars[j].T2);
                LanOutput[2] = datas.TempTempVars[j].T3;
                AddCrc(datas.TempTempVars[j].T3);
                LanOutput[3] = datas.TempTempVars[j].T4;
                AddCrc(datas.TempTempVars[j].T4);
                LanOutput[4] = datas.TempTempVars[j].T5;
                AddCrc(datas.TempTempVars[j].T5);
                LanOutput[5] = datas.TempTempVars[j].T6;
                AddCrc(datas.TempTempVars[j].T6);

                for (int X = 6; X < 8; X++) // 6..7 zijn dummy's
                {
                    LanOutput[X] = 255;
                    AddCrc(255);
                }

                // Verzend Output buffer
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

                Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtAskedTemp") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j / 7 + 1));
            }

            j = 0;

            // Names block: one 32-byte record per zone from pagecount 19, with 31 name characters
            // followed by the Group byte.
            for (j = 0; j < datas.MaxNumberOfTempZones; j++)
            {
                page = 0;
                pagecount = 19;

                // Bereken pagina en pagecount
                page += j * (32);
                if (page > 255)
                {
                    pagecount = System.Convert.ToByte(pagecount + page / 256);
                    // For example, j = 8 gives page 256, then pagecount 20 and page 0.
                    page -= ((pagecount - 19) * 256);
                }
                LanIntro[0] = 237;
                LanIntro[1] = System.Convert.ToByte('T');
                LanIntro[2] = System.Convert.ToByte('2');
                LanIntro[3] = 162;
                LanIntro[4] = System.Convert.ToByte(pagecount);
                LanIntro[5] = System.Convert.ToByte(page);
                LanIntro[6] = System.Convert.ToByte(32);

                if (!LanSendIntro(LanIntro, 16))
                {
                    CloseLan();
                    return false;
                }

                // Controleer output
                Crc = 0;

                // Positions past the end of the name make Substring throw, and the catch sends a
                // space (32). A 5-character name therefore goes out as 5 letters and 26 spaces,
                // and a null name as all spaces. Longer names are cut at 31 characters, and
                // Encoding.ASCII turns non-ASCII characters into '?'.
                for (int X = 0; X < 31; X++)
                {
                    try
                    {
                        ascii = Encoding.ASCII.GetBytes(datas.TempOmsVars[j].Name.Substring(X, 1));
                        LanOutput[X] = ascii[0];
                        AddCrc(ascii[0]);
                    }
                    catch (Exception)
                    {
                        LanOutput[X] = 32;
                        AddCrc(32);
                    }
                }

                // Group takes the last byte, 31, where LanReceive reads it back.
                LanOutput[31] = datas.TempOmsVars[j].Group;
                AddCrc(datas.TempOmsVars[j].Group);

                // Verzend Print buffer
                LanSendOutput(LanOutput, 32);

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

                Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtName") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j + 1));
            }

            // Sluit socket
            CloseLan();

            // Geef return waarde
            return true;
        }

        /// <summary>
        /// Sends a single request header and then takes one Receive per record, in the block order
        /// and counts LanSend writes. Each record is copied byte for byte into the datas arrays at
        /// the positions LanSend reads them from.
        /// </summary>
        public bool LanReceive()
        {
            int videocounter = 1;
            int totalvideos = 417;
            int j = 0;

            // Versturen aanvraag
            LanIntro[0] = 237;
            // Same fixed header bytes as a write except the lowercase 't'. Address bytes 4 and 5
            // are zero since j is still 0, and byte 6 is not set here.
            LanIntro[1] = System.Convert.ToByte('t');
            LanIntro[2] = System.Convert.ToByte('2');
            LanIntro[3] = 162;
            LanIntro[4] = System.Convert.ToByte(j);
            LanIntro[5] = System.Convert.ToByte(j);

            if (!LanSendIntro(LanIntro, 16))
            {
                CloseLan();
                return false;
            }
            j = 0;

            // Nothing is sent between records; any timeout ends the load with false, leaving the
            // arrays updated up to the last record received.
            for (j = 0; j < datas.MaxNumberOfTempZones; j++)
            {
                if (Receive(1000))
                {
                    // Laden in tempIDVars.ID
                    datas.TempIDVars[j].ID1 = LanInput[0];
                    datas.TempIDVars[j].ID2 = LanInput[1];
                    datas.TempIDVars[j].ID3 = LanInput[2];
                    datas.TempIDVars[j].ID4 = LanInput[3];
                    datas.TempIDVars[j].ID5 = LanInput[4];
                    datas.TempIDVars[j].ID6 = LanInput[5];
                    datas.TempIDVars[j].ID7 = LanInput[6];
                    datas.TempIDVars[j].ID8 = LanInput[7];
                    datas.TempIDVars[j].Ch = LanInput[8];

                    // LED ID Loaden in tempLedIDVars.iD
                    datas.TempLedIDVars[j].ID1 = LanInput[9];
                    datas.TempLedIDVars[j].ID2 = LanInput[10];
                    datas.TempLedIDVars[j].ID3 = LanInput[11];
                    datas.TempLedIDVars[j].ID4 = LanInput[12];
                    datas.TempLedIDVars[j].ID5 = LanInput[13];
                    datas.TempLedIDVars[j].ID6 = LanInput[14];
                    datas.TempLedIDVars[j].ID7 = LanInput[15];
                    datas.TempLedIDVars[j].ID8 = LanInput[16];
                    datas.TempLedIDVars[j].Ch = LanInput[17];

                    datas.TempDivVars[j].Pomp = LanInput[18];
                    datas.TempDivVars[j].Afw = LanInput[19];
                    datas.TempLedIDVars[j].Pio = LanInput[20];

                    datas.TempDivVars[j].AddressAircoVentiel = LanInput[21];
                    datas.TempDivVars[j].OutputAircoVentiel = LanInput[22];
                    datas.TempDivVars[j].DeltaT = LanInput[23];
                    // A loaded 255 is replaced by 40, as LanSend does after writing.
                    if (datas.TempDivVars[j].DeltaT == 255)
                    {
                        datas.TempDivVars[j].DeltaT = 40;
                    }
                    datas.TempDivVars[j].AddressAircoVentilator = LanInput[24];
                    datas.TempDivVars[j].OutputAircoVentilator = LanInput[25];
                    datas.TempDivVars[j].AircoVentilatorDelay = LanInput[26];


                    Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtID") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j + 1));
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }
            j = 0;

            for (j = 0; j < datas.MaxNumberOfTempZones + 3 + 5; j++)
            {
                if (Receive(1000))
                {
                    // Laden in datas.TempKlepVars
                    datas.TempKlepVars[j].Adres = LanInput[0];
                    datas.TempKlepVars[j].Uitgang = LanInput[1];

                    Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtValve") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + (j + 1));
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }
            j = 0;

            // Record j fills TempPeriodesVars[j]; the zone number j / 7 + 1 only feeds the status
            // text.
            for (j = 0; j < (datas.MaxNumberOfTempZones * 7); j++)
            {
                if (Receive(1000))
                {
                    // Laden in datas.TempPeriodesVars
                    datas.TempPeriodesVars[j].P1h = LanInput[0];
                    datas.TempPeriodesVars[j].P1m = LanInput[1];
                    datas.TempPeriodesVars[j].P2h = LanInput[2];
                    datas.TempPeriodesVars[j].P2m = LanInput[3];
                    datas.TempPeriodesVars[j].P3h = LanInput[4];
                    datas.TempPeriodesVars[j].P3m = LanInput[5];
                    datas.TempPeriodesVars[j].P4h = LanInput[6];
                    datas.TempPeriodesVars[j].P4m = LanInput[7];
                    datas.TempPeriodesVars[j].P5h = LanInput[8];
                    datas.TempPeriodesVars[j].P5m = LanInput[9];
                    datas.TempPeriodesVars[j].P6h = LanInput[10];
                    datas.TempPeriodesVars[j].P6m = LanInput[11];

                    Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtPeriod") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j / 7 + 1));
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }
            j = 0;

            for (j = 0; j < (datas.MaxNumberOfTempZones * 7); j++)
            {
                if (Receive(1000))
                {
                    // Laden in datas.TempTempVars
                    datas.TempTempVars[j].T1 = LanInput[0];
                    datas.TempTempVars[j].T2 = LanInput[1];
                    datas.TempTempVars[j].T3 = LanInput[2];
                    datas.TempTempVars[j].T4 = LanInput[3];
                    datas.TempTempVars[j].T5 = LanInput[4];
                    datas.TempTempVars[j].T6 = LanInput[5];

                    Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtAskedTemp") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j / 7 + 1));
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }
            j = 0;

            for (j = 0; j < datas.MaxNumberOfTempZones; j++)
            {
                if (Receive(1000))
                {
                    // Rebuilds the name from bytes 0 to 30: bytes of 255 are skipped and others
                    // become characters by code. Trim then removes the space padding LanSend adds,
                    // so 'H', 'a', 'l' plus spaces give "Hal". A blank result is stored as "-".
                    datas.TempOmsVars[j].Name = "";
                    for (int X = 0; X < 31; X++)
                    {
                        if (LanInput[X] == 255) datas.TempOmsVars[j].Name += ""; else datas.TempOmsVars[j].Name = datas.TempOmsVars[j].Name + Convert.ToChar(LanInput[X]);
                    }
                    datas.TempOmsVars[j].Name = datas.TempOmsVars[j].Name.Trim();
                    if (datas.TempOmsVars[j].Name == "") datas.TempOmsVars[j].Name = "-";

                    // Byte 31 is the zone's Group, mirroring its place in LanSend.
                    datas.TempOmsVars[j].Group = LanInput[31];

                    Globals.glForm1.SetStatusBar(videocounter++, totalvideos, MaxTool.Classes.Translator.Translate("txtTemperature") + " - " + MaxTool.Classes.Translator.Translate("txtName") + " : " + MaxTool.Classes.Translator.Translate("txtTempZone") + " " + (j + 1));
                }
                else
                {
                    CloseLan();
                    return false;
                }
            }

            // Sluit socket
            CloseLan();

            // Geef return waarde
            return true;

        }
    }
}
