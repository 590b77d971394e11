/*
 * Checks each module index from 0 up to MaxNumberOfModules for a file "<index>.MOD" in the project
 * folder. When the file exists, it is read one byte per line into that index's row of
 * datas.ModGegevens, and the line count goes into the row's last two cells.
 */
using System;
using System.IO;

namespace MaxTool
{
    public class loadDrukknopMod
    {
        public static void Load()
        {

            StreamReader sr = null;
            string txt = "";

            for (int a = 0; a < datas.MaxNumberOfModules; a++)
            {
                txt = a.ToString();
                if (File.Exists(datas.SettingsVars[0].projectPath + @"\" + txt + ".MOD"))
                {
                    int b = 0;
                    sr = new StreamReader(datas.SettingsVars[0].projectPath + @"\" + txt + ".MOD");
                    while (!sr.EndOfStream)
                    {
                        try
                        {
                            datas.ModGegevens[a, b] = Convert.ToByte(sr.ReadLine());
                        }
                        catch
                        {
                            // A line that is not a number from 0 to 255 is stored as 255 and still
                            // counted.
                            datas.ModGegevens[a, b] = 255;
                        }
                        b++;
                    }
                    sr.Close();
                    // The count is split in base 255, not 256. For example, 600 lines store 600 /
                    // 255 = 2 and 600 % 255 = 90.
                    datas.ModGegevens[a, 1022] = Convert.ToByte(b / 255);
                    datas.ModGegevens[a, 1023] = Convert.ToByte(b % 255);
                }
            }
        }
    }
}
