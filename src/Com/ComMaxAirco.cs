/*
 * Transfers the six T*Airco values of datas.TempTempVars for one regime: 168 records per regime,
 * starting at index regime * 168. LanSend writes each record in its own exchange of intro, 8-byte
 * frame and CRC check. LanReceive sends one intro at the regime's start address and then reads 168
 * replies. Both update the status bar per record and close the link on every exit.
 */
using System;

namespace MaxTool.Com
{
  class ComMaxAirco : _General
  {
    public bool LanSend(int regime)
    {
      int adr = 0;
      byte hoog = 0;

      // Each record resets the address to the regime's base (hoog:adr), moves it 8 bytes per
      // record and carries into hoog once adr passes 255. Example: regime 1, record 30 gives adr
      // 64 + 240 = 304, so hoog becomes 198 and adr 48. The bases chain together: regime 0's last
      // record lands at 197:56, right before regime 1's base 197:64.
      for (int teller = (regime * 168); teller < ((regime * 168) + 168); teller++)
      {
        if (regime == 0)
        { adr = 0; hoog = 192; }
        if (regime == 1)
        { adr = 64; hoog = 197; }
        if (regime == 2)
        { adr = 128; hoog = 202; }
        if (regime == 3)
        { adr = 192; hoog = 207; }
        if (regime == 4)
        { adr = 0; hoog = 213; }

        adr = adr + ((teller - (regime * 168)) * 8);
        // For a regime outside 0–4 the base is 0:0 and no subtraction runs, so once adr exceeds
        // 255 Convert.ToByte(adr) throws.
        if (adr > 255)
        {
          hoog = Convert.ToByte(hoog + (adr / 256));
          if (regime == 0) adr = adr - ((hoog - 192) * 256);
          if (regime == 1) adr = adr - ((hoog - 197) * 256);
          if (regime == 2) adr = adr - ((hoog - 202) * 256);
          if (regime == 3) adr = adr - ((hoog - 207) * 256);
          if (regime == 4) adr = adr - ((hoog - 213) * 256);
        }

        LanIntro[0] = 237;
        LanIntro[1] = Convert.ToByte('T');
        LanIntro[2] = Convert.ToByte('7');
        LanIntro[3] = 162;
        LanIntro[4] = Convert.ToByte(hoog);
        LanIntro[5] = Convert.ToByte(adr);
        LanIntro[6] = 8;      //Colommen
        if (!LanSendIntro(LanIntro, 16))
        {
          CloseLan();
          return false;
        }

        Crc = 0; //nieuwe crc wordt opgebouwd, wordt achteraf vergeleken.
        LanOutput[0] = datas.TempTempVars[teller].T1Airco; this.AddCrc(datas.TempTempVars[teller].T1Airco);
        LanOutput[1] = datas.TempTempVars[teller].T2Airco; this.AddCrc(datas.TempTempVars[teller].T2Airco);
        LanOutput[2] = datas.TempTempVars[teller].T3Airco; this.AddCrc(datas.TempTempVars[teller].T3Airco);
        LanOutput[3] = datas.TempTempVars[teller].T4Airco; this.AddCrc(datas.TempTempVars[teller].T4Airco);
        LanOutput[4] = datas.TempTempVars[teller].T5Airco; this.AddCrc(datas.TempTempVars[teller].T5Airco);
        LanOutput[5] = datas.TempTempVars[teller].T6Airco; this.AddCrc(datas.TempTempVars[teller].T6Airco);
        // Bytes 6 and 7 are padded with 255 and added to the CRC too, so the device's checksum
        // covers all 8 bytes.
        for (int i = 6; i < 8; i++)
        {
          LanOutput[i] = 255;
          this.AddCrc(255);
        }

        LanSendOutput(LanOutput, 8);         // Send data

        //Ontvangen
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

        // teller % 168 is the record's position within the regime, from 0 to 167.
        Globals.glForm1.SetStatusBar(teller % 168, 168, "");
      }
      CloseLan();
      return true;
    }

    public bool LanReceive(int regime)
    {
      int adr = 0;
      byte hoog = 0;
      if (regime == 0)
      { adr = 0; hoog = 192; }
      if (regime == 1)
      { adr = 64; hoog = 197; }
      if (regime == 2)
      { adr = 128; hoog = 202; }
      if (regime == 3)
      { adr = 192; hoog = 207; }
      if (regime == 4)
      { adr = 0; hoog = 213; }

      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('t');
      LanIntro[2] = Convert.ToByte('7');
      LanIntro[3] = 162;
      LanIntro[4] = Convert.ToByte(hoog);
      LanIntro[5] = Convert.ToByte(adr);

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else
      {
        // Each reply carries one record, and only its first six bytes are stored. A timeout closes
        // the link and returns false, leaving the records already received overwritten.
        for (int teller = (168 * regime); teller < ((168 * regime) + 168); teller++)
        {
          if (Receive(1000))
          {
            datas.TempTempVars[teller].T1Airco = LanInput[0];
            datas.TempTempVars[teller].T2Airco = LanInput[1];
            datas.TempTempVars[teller].T3Airco = LanInput[2];
            datas.TempTempVars[teller].T4Airco = LanInput[3];
            datas.TempTempVars[teller].T5Airco = LanInput[4];
            datas.TempTempVars[teller].T6Airco = LanInput[5];

            Globals.glForm1.SetStatusBar(teller % 168, 168, "");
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
    }
  }
}
