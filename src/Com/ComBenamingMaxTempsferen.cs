/*
 * Exchanges the Tempsfeer names through Form1.canCom, returning false when the export call fails
 * or the import returns null.
 */
using System;
using System.Collections.Generic;
using MaxTool.Com;

namespace MaxTool.Com
{
  class ComBenamingMaxTempsferen : _General
  {
    public ComBenamingMaxTempsferen()
	  {
	  }

    public bool LanSend()
    {
      if (Form1.canCom.ExportTempsfeerNames(datas.TempsfeerNamesToBytes()))
      {
      }
      else { return false; }
      return true;
    }

    public bool LanReceive()
    {
      List<byte[]> bytes = Form1.canCom.ImportTempsfeerNames();

      if (bytes != null)
      {
        for (int i = 0; i < bytes.Count; i++)
        {
          // A row starting with 255 becomes "-"; otherwise the whole row is UTF-8 decoded and
          // trimmed. Row i goes to DescriptionMaxTempsferenVars[i], which needs at least
          // bytes.Count entries.
          datas.DescriptionMaxTempsferenVars[i].Name = bytes[i][0] == (byte)255 ? "-" : System.Text.Encoding.UTF8.GetString(bytes[i]).Trim();
        }
      }
      else { return false; }
      
      return true;
    }
  }

}
