/*
 * Runs single diagnostic exchanges over the LAN link inherited from _General. Each method writes
 * 237, a command letter and a digit into the shared LanIntro buffer, sends it as a 16-byte intro,
 * and on failure calls CloseLan and returns false (or -1). Reads then wait for replies with
 * Receive(1000) and copy from LanInput; writes fill LanOutput and send it with LanSendOutput.
 * Methods that set only bytes 0–2 leave the rest of LanIntro as earlier calls left it, such as the
 * 160 at index 3 from the correction methods. Apart from the three start commands, every path ends
 * with CloseLan.
 */
using System;

namespace MaxTool.Com
{
  class ComDiagnose : _General
  {
    int message;

    public ComDiagnose()
	  {
      
	  }

    /// <summary>
    /// Sends only the intro 'd','1'. On success the link is left open and no reply is read here.
    /// </summary>
    public bool LanSendStartButtonMax()
    {
      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('d');
      LanIntro[2] = Convert.ToByte('1');

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else return true;
    }


    /// <summary>
    /// Same as LanSendStartButtonMax, with command digit '3'.
    /// </summary>
    public bool LanSendStartButtonSX()
    {
      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('d');
      LanIntro[2] = Convert.ToByte('3');

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else return true;
    }

    /// <summary>
    /// Same pattern with command 'l','1': the intro only, and the link stays open on success.
    /// </summary>
    public bool LanSendStartLdr()
    {
      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('l');
      LanIntro[2] = Convert.ToByte('1');

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else return true;
    }


    /// <summary>
    /// The out array is made before sending, so on failure the caller still gets 48 zeros. The
    /// first 24 bytes of the first reply fill LdrLog[0..23], and the first 24 of the second fill
    /// LdrLog[24..47]. A timeout on either reply closes the link and returns false.
    /// </summary>
    public bool LanReadLdrLog(out int[] LdrLog)
    {
      LdrLog = new int[48];

      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('l');
      LanIntro[2] = Convert.ToByte('4');

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else
      {
        if (Receive(1000))
        {
          for (int i = 0; i < 24; i++)
          {
            LdrLog[i] = LanInput[i];
          }
        }
        else
        {
          CloseLan();
          return false;
        }
      
        if (Receive(1000))
        {
          for (int i = 0; i < 24; i++)
          {
            LdrLog[i+24] = LanInput[i];
          }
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

    /// <summary>
    /// Each of the seven values indexes datas.ConversieVars, and its To value is sent as a byte. A
    /// bad index, or a To that doesn't fit a byte, throws instead of returning false.
    /// LanSendOutput's result is not checked and no reply is awaited, so true means only that the
    /// intro went out.
    /// </summary>
    public bool LanSendKlok(Int32[] data)
    {
      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('K');
      LanIntro[2] = Convert.ToByte('0');

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else
      {
        LanOutput[0] = Convert.ToByte(datas.ConversieVars[data[0]].To);
        LanOutput[1] = Convert.ToByte(datas.ConversieVars[data[1]].To);
        LanOutput[2] = Convert.ToByte(datas.ConversieVars[data[2]].To);
        LanOutput[3] = Convert.ToByte(datas.ConversieVars[data[3]].To);
        LanOutput[4] = Convert.ToByte(datas.ConversieVars[data[4]].To);
        LanOutput[5] = Convert.ToByte(datas.ConversieVars[data[5]].To);
        LanOutput[6] = Convert.ToByte(datas.ConversieVars[data[6]].To);
        LanSendOutput(LanOutput, 7);         // Send data
      }
   
      CloseLan();
      return true;
    }

    /// <summary>
    /// Copies the first 7 bytes of one reply; data stays zero-filled on failure.
    /// </summary>
    public bool LanReadKlok(out byte[] data)
    {
      data = new byte[7];

      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('k');
      LanIntro[2] = Convert.ToByte('0');

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else
      {
        if (Receive(1000))
        {
          for (int i = 0; i < 7; i++)
          {
            data[i] = LanInput[i];
          }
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



    /// <summary>
    /// Intro bytes 3–6 carry 160, the hoog and laag bytes 0 and 36, and 2, the count of data bytes
    /// that follow. Crc is reset and fed each sent byte so it can be compared with the first reply
    /// byte; a mismatch or timeout returns false.
    /// </summary>
    public bool LanSendKlokCorrectie(byte[] data)
    {
      int laag = 36;
      int hoog = 0;

      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('K');
      LanIntro[2] = Convert.ToByte('1');
      LanIntro[3] = 160;
      LanIntro[4] = Convert.ToByte(hoog);
      LanIntro[5] = Convert.ToByte(laag);
      LanIntro[6] = 2;

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else
      {
          Crc = 0;
          LanOutput[0] = data[0]; AddCrc(data[0]);
          LanOutput[1] = data[1]; AddCrc(data[1]);

          LanSendOutput(LanOutput, 2);         // Send data

          //Ontvangen
          if (Receive(1000))
          {
            if (LanInput[0] != Crc)
            {
              CloseLan();
              return false;
            }
            else
            {
              CloseLan();
              return true;
            }
          }
          else
          {
            CloseLan();
            return false;
          }
      }
    }

    /// <summary>
    /// Sets the same intro bytes 3–5 as LanSendKlokCorrectie but not byte 6, and takes the first
    /// two reply bytes.
    /// </summary>
    public bool LanReadKlokCorrectie(out byte[] data)
    {
      data = new byte[2];
      int laag = 36;
      int hoog = 0;

      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('k');
      LanIntro[2] = Convert.ToByte('1');
      LanIntro[3] = 160;
      LanIntro[4] = Convert.ToByte(hoog);
      LanIntro[5] = Convert.ToByte(laag);

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else
      {
        //Ontvangen
        if (Receive(1000))
        {
          data[0] = LanInput[0];
          data[1] = LanInput[1];   
          CloseLan();
          return true;
        }
        else
        {
          CloseLan();
          return false;
        }
      }

    }

    /// <summary>
    /// Each of the six reply bytes passes through Globals.glForm1.Converteer before it is stored.
    /// </summary>
    public bool LanReadFirmware(out byte[] data)
    {
      data = new byte[6];

      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('v');
      LanIntro[2] = Convert.ToByte('0');

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return false;
      }
      else
      {
        //Ontvangen
        if (Receive(1000))
        {
          for (int i = 0; i < 6; i++)
          {
            data[i] = Globals.glForm1.Converteer(LanInput[i]);
          }
          CloseLan();
          return true;
        }
        else
        {
          CloseLan();
          return false;
        }
      }

    }

    /// <summary>
    /// Returns the first reply byte as 0–255, or -1 when the intro or the reply fails. The 48-byte
    /// output is 94, 0 and then 46 bytes of 255, and intro bytes 3, 14 and 15 are set too.
    /// </summary>
    public int LanReadRegime()
    {
      LanIntro[0] = 237;
      LanIntro[1] = Convert.ToByte('c');
      LanIntro[2] = Convert.ToByte('2');
      LanIntro[3] = 0;
      LanIntro[14] = 175;
      LanIntro[15] = 175;

      if (!LanSendIntro(LanIntro, 16))
      {
        CloseLan();
        return -1;
      }
      else
      {
        LanOutput[0] = Convert.ToByte(94);
        LanOutput[1] = 0;
        for (int i = 2; i < 48; i++)
        {
          LanOutput[i] = 255;
        }
        LanSendOutput(LanOutput, 48);         // Send data

      //Ontvangen
      if (Receive(1000))
      {
        CloseLan();
        return Convert.ToInt32(LanInput[0]);
      }
      else
      {
        CloseLan();
        return -1;
      }
    }
	}
    
  }
}
