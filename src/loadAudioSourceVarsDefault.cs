/*
 * Resets datas.AudioSourceVars to MaxNumberOfAudioSources default entries, with the name and all
 * eight fields set to "-".
 */
using System.Windows.Forms;
using MaxTool.Classes;

namespace MaxTool
{
    public class loadAudioSourceVarsDefault
    {
        public static void Load()
        {
            // The list is cleared first, so calling this again replaces the entries rather than
            // appending a second set.
            datas.AudioSourceVars.Clear();

            for (int i = 0; i < datas.MaxNumberOfAudioSources; i++)
            {
                audioSourceVar AudioSourceVarTemp = new audioSourceVar();
                AudioSourceVarTemp.Name = "-";
                AudioSourceVarTemp._1 = "-";
                AudioSourceVarTemp._2 = "-";
                AudioSourceVarTemp._3 = "-";
                AudioSourceVarTemp._4 = "-";
                AudioSourceVarTemp._5 = "-";
                AudioSourceVarTemp._6 = "-";
                AudioSourceVarTemp._7 = "-";
                AudioSourceVarTemp._8 = "-";
                datas.AudioSourceVars.Add(AudioSourceVarTemp);
            }
        }
    }
}
