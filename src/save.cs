/*
 * Writes project data as text files into the folder given by the first settings entry's project
 * path. One routine writes a max.mpr header stamped with the local save date and time. The other
 * walks the shared module table and writes each occupied module slot to its own numbered .MOD
 * file, one decimal value per line. usedIDVar is a plain holder with get/set properties for eight
 * ID bytes, a channel, pio, type, name and a used flag.
 */
#region

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

#endregion

namespace MaxTool
{
    public class usedIDVar
    {
        private byte id1;
        private byte id2;
        private byte id3;
        private byte id4;
        private byte id5;
        private byte id6;
        private byte id7;
        private byte id8;
        private byte Chan;
        private byte pio;
        private int type;
        private string name;
        private bool used;

        public byte ID1
        {
            get { return id1; }
            set { id1 = value; }
        }

        public byte ID2
        {
            get { return id2; }
            set { id2 = value; }
        }

        public byte ID3
        {
            get { return id3; }
            set { id3 = value; }
        }

        public byte ID4
        {
            get { return id4; }
            set { id4 = value; }
        }

        public byte ID5
        {
            get { return id5; }
            set { id5 = value; }
        }

        public byte ID6
        {
            get { return id6; }
            set { id6 = value; }
        }

        public byte ID7
        {
            get { return id7; }
            set { id7 = value; }
        }

        public byte ID8
        {
            get { return id8; }
            set { id8 = value; }
        }

        public byte Ch
        {
            get { return Chan; }
            set { Chan = value; }
        }

        public byte Pio
        {
            get { return pio; }
            set { pio = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool Used
        {
            get { return used; }
            set { used = value; }
        }
    }

    public class saveProjectFile
    {
        public static void Save()
        {
            StreamWriter outputFile = null;
            // File.Create replaces any existing max.mpr, so each save rewrites the header from
            // scratch.
            FileStream ff = File.Create(datas.SettingsVars[0].projectPath + "//max.mpr");
            outputFile = new StreamWriter(ff, Encoding.UTF8);
            outputFile.WriteLine("[Welvarel Evolution PRO project]");
            outputFile.WriteLine("Saved on");
            outputFile.WriteLine("Date: " + DateTime.Now.Date.ToShortDateString());
            outputFile.WriteLine("Time: " + DateTime.Now.TimeOfDay.ToString());
            outputFile.Close();
            outputFile = null;
        }
    }

    public class saveDrukknopMod
    {
        public static void Save()
        {
            int i;
            int ii;
            string modnaam = "";

            for (i = 0; i < datas.MaxNumberOfModules; i++)
            {
                // A first byte of 255 marks an empty slot, which is skipped; nothing here deletes
                // a .MOD file already on disk for that index.
                if (datas.ModGegevens[i, 0] != 255)
                {
                    StreamWriter outputFile = null;
                    // Named by module index (0.MOD, 1.MOD, ...), the names loadDrukknopMod reads.
                    modnaam = i.ToString();

                    // FileMode.Create truncates an existing file of the same name before writing.
                    FileStream ff = File.Open(datas.SettingsVars[0].projectPath + "\\" + modnaam + ".MOD", FileMode.Create, FileAccess.Write);
                    outputFile = new StreamWriter(ff, Encoding.UTF8);
                    // The line count comes from the slot's last two bytes, computed as byte 1022
                    // times 255 plus byte 1023; for example, bytes 1 and 4 give 1*255+4 = 259
                    // lines, taken from positions 0 to 258.
                    ii = Convert.ToInt16(datas.ModGegevens[i, 1022] * 255) + Convert.ToInt16(datas.ModGegevens[i, 1023]);
                    for (int ix = 0; ix < ii; ix++)
                        outputFile.WriteLine((int)datas.ModGegevens[i, ix]);

                    outputFile.Close();
                    outputFile = null;
                }
            }
        }
    }
}
