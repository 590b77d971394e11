/*
 * Resets the shared audio settings list to one new entry with Type 0 and IP set to an empty
 * string.
 */
using System;
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadAudioSettingVarsDefault
    {
        public static void Load()
        {
            datas.AudioSettingVars.Clear();
            audioSettingVar audioSettingVar = new audioSettingVar();
            audioSettingVar.Type = 0;
            audioSettingVar.IP = "";
            datas.AudioSettingVars.Add(audioSettingVar);
        }
    }
}
