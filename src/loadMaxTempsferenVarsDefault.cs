/*
 * Resets the maxtempsfeer list to MaxNumberOfTempSferen empty entries, each with Nr and Ruimte
 * 0xff and every other field 0; Nr 255 is the value MaxTempsferenVarsControle skips.
 */
using GK7000;

namespace MaxTool
{
    public class loadMaxTempsferenVarsDefault
    {
        public static void Load()
        {
            maxTempsferenVar maxTempsfeer;
            datas.MaxTempsferenVars.Clear();
            for (int i = 0; i < datas.MaxNumberOfTempSferen; i++)
            {
                maxTempsfeer = new maxTempsferenVar();
                maxTempsfeer.Nr = 0xff;
                maxTempsfeer.Ruimte = 0xff;
                maxTempsfeer.Actie = 0;
                maxTempsfeer.Min = 0;
                maxTempsfeer._5 = 0;
                maxTempsfeer._6 = 0;
                maxTempsfeer._7 = 0;
                maxTempsfeer._8 = 0;
                datas.MaxTempsferenVars.Add(maxTempsfeer);
            }
        }
    }
}
