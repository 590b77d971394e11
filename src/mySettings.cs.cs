/*
 * Writes project data from the shared static store datas into XML files in the project folder, and
 * adds projectSettingsVar as another plain property bag. Each Save method builds a whole document
 * in memory with LINQ to XML, under a root element that carries version="1.0". It then saves the
 * document to datas.SettingsVars[0].projectPath plus a backslash and a fixed file name, replacing
 * any existing file. All three methods therefore need SettingsVars to hold at least one entry with
 * projectPath set. The two temperature savers write a fixed 24 records, and the audio saver pads
 * or trims its list to datas.MaxNumberOfAudioSources.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.Linq;
using GK7000;

namespace MaxTool
{
    /// <summary>
    /// Every property reads or writes its backing field with no checks, so values are null, 0 or
    /// false until assigned.
    /// </summary>
    public class projectSettingsVar
    {
        private string _ipAddress;

        public string ipAddress
        {
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }
        private int _ipPort;

        public int ipPort
        {
            get { return _ipPort; }
            set { _ipPort = value; }
        }

        private string _ldrID;

        public string ldrID
        {
            get { return _ldrID; }
            set { _ldrID = value; }
        }
        private string _dbAddress;

        public string dbAddress
        {
            get { return _dbAddress; }
            set { _dbAddress = value; }
        }
        private int _dbPort;

        public int dbPort
        {
            get { return _dbPort; }
            set { _dbPort = value; }
        }
        private bool _dbExist;

        public bool dbExist
        {
            get { return _dbExist; }
            set { _dbExist = value; }
        }

        private int _sensorLines;

        public int sensorLines
        {
            get { return _sensorLines; }
            set { _sensorLines = value; }
        }

        private bool _ntpActive;

        public bool NTPActive
        {
            get { return _ntpActive; }
            set { _ntpActive = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so a caller that changes an element also
        /// changes this object's data. Nothing here fixes how many entries the array has.
        /// </summary>
        private int[] _ntpIP;

        public int[] NTPIP
        {
            get { return _ntpIP; }
            set { _ntpIP = value; }
        }

    }
    /// <summary>
    /// Saves datas.TempLedIDVars to templedID.xml, with each record laid out as id1 to id8, then
    /// ch, then pio.
    /// </summary>
    public class saveTempLedIDVars
    {
        public static void Save()
        {

            XElement xml = new XElement("templedID");
            xml.Add(new XAttribute("version", "1.0"));
            // Always writes exactly 24 records, whatever TempLedIDVars holds, so it needs at least
            // 24 entries. With fewer, indexing at i fails partway through, before anything is
            // saved. Entries past the 24th are left out.
            for (int i = 0; i < 24; i++)
            {
                // The XML comment before each id element numbers records from 1: index 0 is
                // labelled Ruimte 1 and index 23 is labelled Ruimte 24.
                xml.Add(new XComment("Ruimte " + (i + 1)));
                XElement id = new XElement("id");

                XElement id1 = new XElement("id1");
                id1.Value = Convert.ToString(datas.TempLedIDVars[i].ID1);
                XElement id2 = new XElement("id2");
                id2.Value = Convert.ToString(datas.TempLedIDVars[i].ID2);
                XElement id3 = new XElement("id3");
                id3.Value = Convert.ToString(datas.TempLedIDVars[i].ID3);
                XElement id4 = new XElement("id4");
                id4.Value = Convert.ToString(datas.TempLedIDVars[i].ID4);
                XElement id5 = new XElement("id5");
                id5.Value = Convert.ToString(datas.TempLedIDVars[i].ID5);
                XElement id6 = new XElement("id6");
                id6.Value = Convert.ToString(datas.TempLedIDVars[i].ID6);
                XElement id7 = new XElement("id7");
                id7.Value = Convert.ToString(datas.TempLedIDVars[i].ID7);
                XElement id8 = new XElement("id8");
                id8.Value = Convert.ToString(datas.TempLedIDVars[i].ID8);
                XElement ch = new XElement("ch");
                ch.Value = Convert.ToString(datas.TempLedIDVars[i].Ch);
                XElement pio = new XElement("pio");
                pio.Value = Convert.ToString(datas.TempLedIDVars[i].Pio);

                // The order of these Add calls, not the order the elements were created in, sets
                // the child order in the file: id1 through id8, then ch, then pio.
                id.Add(id1);
                id.Add(id2);
                id.Add(id3);
                id.Add(id4);
                id.Add(id5);
                id.Add(id6);
                id.Add(id7);
                id.Add(id8);
                id.Add(ch);
                id.Add(pio);
                xml.Add(id);


            }

            // Overwrites templedID.xml if it exists. If the folder is missing or cannot be
            // written, Save throws and the built document is lost, because nothing else keeps it.
            xml.Save(datas.SettingsVars[0].projectPath + "\\templedID.xml");

        }//save

    }
    /// <summary>
    /// Same layout as saveTempLedIDVars, but it reads datas.TempIDVars, leaves out pio and writes
    /// tempID.xml, so each record has nine children instead of ten.
    /// </summary>
    public class saveTempIDVars
    {
        public static void Save()
        {

            XElement xml = new XElement("tempID");
            xml.Add(new XAttribute("version", "1.0"));
            // Also writes a fixed 24 records, so TempIDVars needs at least that many entries.
            for (int i = 0; i < 24; i++)
            {
                xml.Add(new XComment("Ruimte " + (i + 1)));
                XElement id = new XElement("id");

                XElement id1 = new XElement("id1");
                id1.Value = Convert.ToString(datas.TempIDVars[i].ID1);
                XElement id2 = new XElement("id2");
                id2.Value = Convert.ToString(datas.TempIDVars[i].ID2);
                XElement id3 = new XElement("id3");
                id3.Value = Convert.ToString(datas.TempIDVars[i].ID3);
                XElement id4 = new XElement("id4");
                id4.Value = Convert.ToString(datas.TempIDVars[i].ID4);
                XElement id5 = new XElement("id5");
                id5.Value = Convert.ToString(datas.TempIDVars[i].ID5);
                XElement id6 = new XElement("id6");
                id6.Value = Convert.ToString(datas.TempIDVars[i].ID6);
                XElement id7 = new XElement("id7");
                id7.Value = Convert.ToString(datas.TempIDVars[i].ID7);
                XElement id8 = new XElement("id8");
                id8.Value = Convert.ToString(datas.TempIDVars[i].ID8);
                XElement ch = new XElement("ch");
                ch.Value = Convert.ToString(datas.TempIDVars[i].Ch);

                id.Add(id1);
                id.Add(id2);
                id.Add(id3);
                id.Add(id4);
                id.Add(id5);
                id.Add(id6);
                id.Add(id7);
                id.Add(id8);
                id.Add(ch);
                xml.Add(id);


            }

            // Written to the same project folder as templedID.xml, so it has the same
            // SettingsVars[0].projectPath precondition.
            xml.Save(datas.SettingsVars[0].projectPath + "\\tempID.xml");

        }//save

    }
    /// <summary>
    /// Saves datas.AudioSourceVars to audiosource.xml as one nr element per slot, each holding name
    /// and _1 to _8 as text.
    /// </summary>
    public class saveAudioSourceVars
    {
        public static void Save()
        {

            XElement xml = new XElement("audiosource");
            xml.Add(new XAttribute("version", "1.0"));

            // The loop runs MaxNumberOfAudioSources times, not once per list entry, so the file
            // always has that many nr elements. For example, with a maximum of 8 and 3 sources,
            // slots 0 to 2 hold real data and slots 3 to 7 are filled with dashes. Sources beyond
            // the maximum are not written, and a maximum of 0 or less leaves only the root
            // element.
            for (int i = 0; i < datas.MaxNumberOfAudioSources; i++)
            {
                if (i < datas.AudioSourceVars.Count)
                {
                    XElement nr = new XElement("nr");

                    XElement name = new XElement("name");
                    // These values are assigned directly, without Convert.ToString. The
                    // XElement.Value setter throws on null, so a source with a null Name or a null
                    // slot field stops the save.
                    name.Value = datas.AudioSourceVars[i].Name;
                    XElement _1 = new XElement("_1");
                    _1.Value = datas.AudioSourceVars[i]._1;
                    XElement _2 = new XElement("_2");
                    _2.Value = datas.AudioSourceVars[i]._2;

                    XElement _3 = new XElement("_3");
                    _3.Value = datas.AudioSourceVars[i]._3;
                    XElement _4 = new XElement("_4");
                    _4.Value = datas.AudioSourceVars[i]._4;
                    XElement _5 = new XElement("_5");
                    _5.Value = datas.AudioSourceVars[i]._5;
                    XElement _6 = new XElement("_6");
                    _6.Value = datas.AudioSourceVars[i]._6;
                    XElement _7 = new XElement("_7");
                    _7.Value = datas.AudioSourceVars[i]._7;
                    XElement _8 = new XElement("_8");
                    _8.Value = datas.AudioSourceVars[i]._8;

                    nr.Add(name);
                    nr.Add(_1);
                    nr.Add(_2);
                    nr.Add(_3);
                    nr.Add(_4);
                    nr.Add(_5);
                    nr.Add(_6);
                    nr.Add(_7);
                    nr.Add(_8);
                    xml.Add(nr);
                }
                else
                {
                    // A placeholder slot with the same ten children as a real one, each value a
                    // single dash, so every nr element has the same shape.
                    XElement nr = new XElement("nr");

                    XElement name = new XElement("name");
                    name.Value = "-";
                    XElement _1 = new XElement("_1");
                    _1.Value = "-";
                    XElement _2 = new XElement("_2");
                    _2.Value = "-";

                    XElement _3 = new XElement("_3");
                    _3.Value = "-";
                    XElement _4 = new XElement("_4");
                    _4.Value = "-";
                    XElement _5 = new XElement("_5");
                    _5.Value = "-";
                    XElement _6 = new XElement("_6");
                    _6.Value = "-";
                    XElement _7 = new XElement("_7");
                    _7.Value = "-";
                    XElement _8 = new XElement("_8");
                    _8.Value = "-";

                    nr.Add(name);
                    nr.Add(_1);
                    nr.Add(_2);
                    nr.Add(_3);
                    nr.Add(_4);
                    nr.Add(_5);
                    nr.Add(_6);
                    nr.Add(_7);
                    nr.Add(_8);
                    xml.Add(nr);
                }


            }

            // Like the other savers, this replaces audiosource.xml in the project folder and
            // throws if the path cannot be written.
            xml.Save(datas.SettingsVars[0].projectPath + "\\audiosource.xml");

        }//save

    }
}
