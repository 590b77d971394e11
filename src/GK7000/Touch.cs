/*
 * Runs the full-screen touch panel. On load it checks the license, reads configGK.xml, setup.xml
 * and the audio and regime XML files from the user's application data folder into the shared datas
 * store, opens the LAN connection, and after a one-shot timer lays out the slot positions and
 * shows page 0. Every page owns six template slots in datas.itemVars (page * 6 + slot), each with
 * four actions in datas.actionVars ((page * 6 + slot) * 4 + item), and is drawn either as six
 * tiles with klok or four tiles with klok2, reusing one control per slot from static arrays. Swipe
 * gestures, Navigate and Setup change or rebuild the page through MenuClick. Status timers poll
 * the LAN for the visible page's values, store them in the matching actionVar and push them to the
 * tiles through TriggerUserControls; each of them returns at once until the connection timer has
 * set isConnected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using MaxTool.Data;
using GK7000.Lan;
using GK7000.Video;
using MaxTool.Com.Can.Lan;
using GK7000.Analoog;
using GK7000.License;
using GK7000.Energie;


namespace GK7000
{
    public partial class Touch : Form
    {
        /// <summary>
        /// Interval in milliseconds (30 s) for the license timer in trial mode; CheckLicense puts
        /// it in place of the designer's 5000 when no license is found.
        /// </summary>
        private const int licInterval = 30000;
        /// <summary>
        /// Flag values for the user32 mouse_event call, left button down and left button up; they
        /// are always sent as a pair to make one click at the cursor position.
        /// </summary>
        private const uint MOUSEEVENTF_LEFTDOWN = 0x02;
        private const uint MOUSEEVENTF_LEFTUP = 0x04;

        /// <summary>
        /// One control per slot and tile type: the six-element arrays serve the six-tile layout and
        /// the arrays suffixed 2 serve the four-tile layout. They are static so the static
        /// TriggerUserControls can reach them, and a slot's control is created on first use and
        /// then reused for every page that puts the same type in that slot.
        /// </summary>
        private static GK7000.Empty.UCEmpty[] empty = new GK7000.Empty.UCEmpty[6];
        private static GK7000.Empty.UCEmpty[] empty2 = new GK7000.Empty.UCEmpty[4];
        private static GK7000.Audio.UCAudio[] audio = new GK7000.Audio.UCAudio[6];
        private static GK7000.Audio.UCAudio[] audio2 = new GK7000.Audio.UCAudio[4];
        private static GK7000.Temperatuur.UCTemp[] temp = new GK7000.Temperatuur.UCTemp[6];
        private static GK7000.Temperatuur.UCTemp[] temp2 = new GK7000.Temperatuur.UCTemp[4];
        private static GK7000.Knoppen.UCKnoppen[] relais = new GK7000.Knoppen.UCKnoppen[6];
        private static GK7000.Knoppen.UCKnoppen[] relais2 = new GK7000.Knoppen.UCKnoppen[4];
        private static GK7000.Foto.UCFoto[] foto = new GK7000.Foto.UCFoto[6];
        private static GK7000.Foto.UCFoto[] foto2 = new GK7000.Foto.UCFoto[4];
        private static GK7000.Video.UCVideo[] video = new GK7000.Video.UCVideo[6];
        private static GK7000.Video.UCVideo[] video2 = new GK7000.Video.UCVideo[4];
        private static GK7000.Energie.UCEnergie[] energie = new GK7000.Energie.UCEnergie[6];
        private static GK7000.Energie.UCEnergie[] energie2 = new GK7000.Energie.UCEnergie[4];
        private static GK7000.Analoog.UCAnaloog[] info = new GK7000.Analoog.UCAnaloog[6];
        private static GK7000.Analoog.UCAnaloog[] info2 = new GK7000.Analoog.UCAnaloog[4];
        /// <summary>
        /// Single corner for the klok widgets, set to the top-left of panTouch by LoadUserControls.
        /// </summary>
        private System.Drawing.Point[] timeWidget = new System.Drawing.Point[1];
        private static GK7000.Dimmer.UCDimmer[] dim = new GK7000.Dimmer.UCDimmer[6];
        private static GK7000.Dimmer.UCDimmer[] dim2 = new GK7000.Dimmer.UCDimmer[4];
        /// <summary>
        /// Tile count of the page currently built: MenuClick resets it to 0, Menu6 sets 6 and Menu4
        /// sets 4. The status ticks loop over this many slots and HandleNavigationDots picks klok
        /// or klok2 from it.
        /// </summary>
        private static int aantalTemplates = 0;
        /// <summary>
        /// Slot of the active page whose temperature the next tmrTempStatus tick reads; it runs
        /// from 0 to aantalTemplates − 1 and MenuClick resets it.
        /// </summary>
        public static int TempStatusNr = 0;
        public static int iconSize = 43;
        public static int smallMargin = 5;
        public static int leftMargin = 25;
        /// <summary>
        /// A third of half the primary screen height, in integer steps: for a 1080-pixel screen,
        /// 1080 / 2 = 540, 540 * 33 = 17820, 17820 / 100 = 178.
        /// </summary>
        public static int topMargin = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 * 33 / 100;
        public static int labelMargin = 75;
        private static GK7000.Klok.UCKlok klok;
        private static GK7000.Klok.UCKlok2 klok2;
        private static GK7000.Plattegrond.UCPlattegrond plattegrond;

        private Config config;
        /// <summary>
        /// Top-left corners of the six-tile slots and of the four-tile slots in panTouch
        /// coordinates; both are filled by LoadUserControls from the primary screen size.
        /// </summary>
        private System.Drawing.Point[] p = new System.Drawing.Point[6];
        private System.Drawing.Point[] p2 = new System.Drawing.Point[4];
        private System.Windows.Forms.Timer tmrUC;
        private System.Windows.Forms.Label lblOpstart;
        private PictureBox[] picKnop = new PictureBox[4];
        private Label[] lblKnop = new Label[4];

        /// <summary>
        /// Page titles, one per "tekst" element of configGK.xml; with eight entries it holds the
        /// titles of at most eight pages.
        /// </summary>
        private string[] titel = new string[8];
        public System.Windows.Forms.ImageList imageListActions;
        private System.IO.Stream imgStream = null;
        /// <summary>
        /// Becomes true once LoadUserControls has filled the slot positions; left and right swipes
        /// change pages only after that.
        /// </summary>
        private bool go = false;
        bool backgroundBool;
        /// <summary>
        /// Page on screen; it is the page number in the itemVars and actionVars index arithmetic,
        /// and a value of -1 makes Menu6 and Menu4 build nothing.
        /// </summary>
        public int activeMenu;
        /// <summary>
        /// Count of every page read from configGK.xml, including pages whose templates are all type
        /// 99.
        /// </summary>
        private int nrMenu;
        /// <summary>
        /// Number of pages a swipe cycles through; LoadXmlConfig recounts it so only pages with at
        /// least one template whose type is not 99 are included.
        /// </summary>
        public int aantalMenus = 8;

        public static System.Windows.Forms.Timer tmrAutoDetect;

        /// <summary>
        /// Status polling timers: MenuClick gives each a short first interval, the tile builders
        /// enable the ones their tile types need, and each tick stops its own timer while it works
        /// and reschedules it.
        /// </summary>
        public static System.Windows.Forms.Timer tmrRelDimStatus;
        public static System.Windows.Forms.Timer tmrTempStatus;
        public static System.Windows.Forms.Timer tmrAudioStatus;
        public static System.Windows.Forms.Timer tmrAnalogStatus;
        public static System.Windows.Forms.Timer tmrConnectionStatus;
        private Panel panBack;
        private int vscrollLoc;
        /// <summary>
        /// Result of the last connection check in tmrConnectionStatus_Tick; while it is false every
        /// status tick returns before touching its timer, so nothing is polled before the first
        /// check succeeds.
        /// </summary>
        bool isConnected;
        /// <summary>
        /// LAN connection object built from the configured IP address and port; the relais status
        /// read and the connection check go through it, and each StartConnection call replaces it.
        /// </summary>
        public static MaxTool.Com.Can.Lan.LanCom canCom;
        private System.Windows.Forms.Timer tmrLicense;
        private Panel panel1;
        private MouseGestures.MouseGestures gestures;

        private Panel panTouch;

        public Touch()
        {
            // Builds the designer controls, maximizes the window and stores the executing assembly
            // in datas.a, from which checkBackground later loads the embedded white background;
            // the action icon list is shared through datas for the tiles.
            InitializeComponent();
            WindowState = FormWindowState.Maximized;
            datas.a = Assembly.GetExecutingAssembly();
            string[] resourceList = datas.a.GetManifestResourceNames();
            datas.imageListActies = imageListActions;

            // The four status timers are only created and wired here and stay disabled; MenuClick
            // sets their first interval and the tile builders enable them.
            tmrRelDimStatus = new System.Windows.Forms.Timer();
            tmrTempStatus = new System.Windows.Forms.Timer();
            tmrAudioStatus = new System.Windows.Forms.Timer();
            tmrAnalogStatus = new System.Windows.Forms.Timer();

            // events registreren
            tmrRelDimStatus.Tick += new System.EventHandler(tmrRelDimStatus_Tick);
            tmrTempStatus.Tick += new System.EventHandler(tmrTempStatus_Tick);
            tmrAudioStatus.Tick += new System.EventHandler(tmrAudioStatus_Tick);
            tmrAnalogStatus.Tick += new System.EventHandler(tmrAnalogStatus_Tick);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            
            // Centers panTouch inside panBack; Form1_Resize repeats the same centering on every
            // resize.
            panTouch.Top = (panBack.Height - panTouch.Height) / 2;
            panTouch.Left = (panBack.Width - panTouch.Width) / 2;

            // The license check comes first so the title and the license timer are set before
            // anything else; the audioPath and updateInterval defaults are set before setup.xml is
            // read so a file without those elements keeps them.
            CheckLicense();
            datas.Settings.audioPath = "";
            datas.Settings.updateInterval = 10;
            // The && chain stops at the first loader that returns false, so setup.xml is not read
            // when configGK.xml fails and the audio files are not read when setup.xml fails; any
            // false result shows a message and closes the form.
            if (!(LoadXmlConfig() && LoadXmlSetup() && LoadXmlAudio()))
            {
                System.Windows.Forms.MessageBox.Show("Error while loading XML setup files. Please check your configuration.");
                Close();
            }
            // The language from setup.xml (Config's numbers: 3 English, 4 Spanish, 5 Polish), as
            // the translator numbers it, before the first text is translated.
            MaxTool.Classes.Translator.SetLanguage(datas.Settings.taal == 3 ? 4 : datas.Settings.taal == 4 ? 5 : datas.Settings.taal == 5 ? 7 : datas.Settings.taal);

            // For example a taal of 3 in setup.xml reaches the translator as 4, while 1 and 2 pass
            // through unchanged.
            StartConnection();
            // Shortens the designer's 2000 ms so the one-shot tile layout in tmrUC_Tick runs half
            // a second after load.
            tmrUC.Interval = 500;
            tmrUC.Enabled = true;
            // Attempt limit the status ticks use for each LAN query loop.
            datas.poging = 10;
            
            // Applies the background matching the layoutColor just read from setup.xml.
            checkBackground();
        }

        private void StartConnection()
        {
            // Auto-detection, when enabled, runs before canCom is built from the configured
            // address and port.
            if (datas.Settings.autoDetect)
            {
                GK7000.Lan.Com.LanAutoDetect();
            }
            canCom = new LanCom(datas.Settings.ipAddress, datas.Settings.ipPort);
            // A new connection timer is created on every call; its first tick comes after 10 ms
            // and sets isConnected, which every status tick waits for, and the tick itself then
            // switches to 5000 ms.
            tmrConnectionStatus = new System.Windows.Forms.Timer();
            tmrConnectionStatus.Tick += new System.EventHandler(tmrConnectionStatus_Tick);
            tmrConnectionStatus.Interval = 10;
            tmrConnectionStatus.Enabled = true;
        }

        private void CheckLicense()
        {
            GK7000.License.License lic = new GK7000.License.License();
            // With a valid license the license timer is off and the title is plain; otherwise the
            // title gets a trial suffix and the license timer runs every 30 s, and its tick only
            // disables the timer again.
            if (lic.GetLicense())
            {
                tmrLicense.Enabled = false;
                this.Text = "Welvarel PROTouch";
            }
            else
            {
                tmrLicense.Interval = licInterval;
                tmrLicense.Enabled = true;
                this.Text = "Welvarel PROTouch - Trial Version";
            }
        }

        private bool LoadXmlConfig()
        {
            // i counts pages; loop ends the current template and create ends the current action,
            // and both are set only when an "actie" element is read.
            int i = 0, loop = 0, create = 0;
            try
            {
                var reader = new XmlTextReader(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\configGK.xml");
                reader.DtdProcessing = DtdProcessing.Ignore;
                // Both lists are cleared first so a reload from Setup replaces the previous pages
                // instead of appending to them; after a failure they stay partly filled.
                datas.itemVars.Clear();
                datas.actionVars.Clear();
                // Recounted below: only pages with a template whose type is not 99 are added.
                aantalMenus = 0;

                while (reader.Read())
                {
                    reader.MoveToElement();
                    // tag-element 'tekst' van de 8 panelen = tekst en eerste template setting
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "tekst") //naam van het paneel
                    {
                        // ReadString moves the reader past the title, so the six templates that
                        // follow are consumed by the nested loops rather than by the outer while.
                        titel[i] = reader.ReadString();
                        bool navigateMenu = false;
                        // panelen aanmaken
                        for (int t1 = 0; t1 < 6; t1++)
                        {
                            templateVar template1 = new templateVar();
                            do
                            {
                                // Elements are matched by name; a matched element is consumed by
                                // ReadString and any other node is stepped over with Read. A
                                // template's own settings must come before its action element,
                                // because the template is closed as soon as its four actions have
                                // been read.
                                if (reader.MoveToContent() == XmlNodeType.Element)
                                {
                                    // gebruikte template type
                                    if (reader.Name == "template")
                                    {
                                        template1.templateType = Convert.ToInt16(reader.ReadString());
                                        if (template1.templateType != 99) // menu 99 bestaat bijv. nooit zodat hij Menus de teller niet ophoogt
                                        {
                                            navigateMenu = true; // menus zonder actie niet optellen bij aantalMenus (navigatie)
                                        }
                                    }
                                    // ruimtenaam
                                    if (reader.Name == "ruimte") template1.ruimte = reader.ReadString();
                                    // fotofile
                                    if (reader.Name == "foto") template1.foto = reader.ReadString();
                                    // fototime
                                    if (reader.Name == "fotoTime") template1.fotoTime = int.Parse(reader.ReadString());
                                    // camera
                                    if (reader.Name == "camUsername") template1.camUsername = reader.ReadString();
                                    if (reader.Name == "camPassword") template1.camPassword = reader.ReadString();
                                    if (reader.Name == "camUrl") template1.camUrl = reader.ReadString();
                                    if (reader.Name == "camViewStream") template1.camViewStream = Convert.ToInt16(reader.ReadString());
                                    if (reader.Name == "camServerModelType") template1.camServerModelType = Convert.ToInt16(reader.ReadString());
                                    if (reader.Name == "camHttpPort") template1.camHttpPort = Convert.ToInt32(reader.ReadString());
                                    if (reader.Name == "camRtspPort") template1.camRtspPort = Convert.ToInt32(reader.ReadString());
                                    if (reader.Name == "camRtspEnable") template1.camRtspEnable = Convert.ToInt16(reader.ReadString());
                                    // Smappee
                                    if (reader.Name == "smappeeUsername") template1.smappeeUsername = reader.ReadString();
                                    if (reader.Name == "smappeePassword") template1.smappeePassword = reader.ReadString();
                                    if (reader.Name == "energyChart") template1.energyChart = Convert.ToInt32(reader.ReadString());
                                    if (reader.Name == "energyNow") template1.energyNow = Convert.ToInt32(reader.ReadString());
                                    // Clock temperature
                                    if (reader.Name == "clockTempZone") template1.clockTempZone = Convert.ToInt32(reader.ReadString());
                                    if (reader.Name == "clockTempName") template1.clockTempName = reader.ReadString();
                                    if (reader.Name == "clockTempAirco") template1.clockTempAirco = Convert.ToInt32(reader.ReadString());


                                    // naam + juiste acties
                                    if (reader.Name == "action")
                                    {

                                        // naam + juiste acties
                                        for (int t2 = 0; t2 < 4; t2++)
                                        {
                                            // Each action collects its elements up to and
                                            // including its "actie" element; reading "actie"
                                            // stamps it with its global template number, its item
                                            // number and the template type, which the status ticks
                                            // and TriggerUserControls match on later.
                                            actionVar actionVar = new actionVar();
                                            do
                                            {
                                                if (reader.MoveToContent() == XmlNodeType.Element)
                                                {
                                                    // naam
                                                    if (reader.Name == "naam") actionVar.name = reader.ReadString();
                                                    // icon type
                                                    if (reader.Name == "type") actionVar.iconType = Convert.ToInt16(reader.ReadString());
                                                    // adres relais
                                                    if (reader.Name == "adres") actionVar.address = Convert.ToByte(reader.ReadString());
                                                    // uitgang relais
                                                    if (reader.Name == "uitgang") actionVar.output = Convert.ToByte(reader.ReadString());
                                                    // actiesoort relais
                                                    if (reader.Name == "actie")
                                                    {
                                                        actionVar.action = Convert.ToByte(reader.ReadString());
                                                        // Global template number: page 1, slot 2 gives 1 * 6
                                                        // + 2 = 8, and that template's actions land at
                                                        // indices 32 to 35 of actionVars, the same index the
                                                        // status ticks compute as template * 4 + item.
                                                        actionVar.templateNr = i * 6 + t1;
                                                        actionVar.itemNr = t2;
                                                        actionVar.templateType = template1.templateType;
                                                        // create ends this action's loop; loop ends the
                                                        // template's loop once all four actions of the
                                                        // action block are in.
                                                        create = 1;
                                                        loop = 1;
                                                    }
                                                    else reader.Read();
                                                }
                                                else reader.Read();
                                            } while (create == 0);
                                            // New actions start with update false; the analog and
                                            // audio ticks set it when they store a value.
                                            actionVar.update = false;
                                            datas.actionVars.Add(actionVar);
                                            create = 0;
                                        }
                                    }
                                    else
                                    {
                                        reader.Read();
                                    }
                                }
                                else
                                {
                                    reader.Read();
                                }
                            } while (loop == 0);
                            // The template is added after its actions, so itemVars keeps the page
                            // * 6 + slot order that every reader indexes by.
                            datas.itemVars.Add(template1);
                            loop = 0;
                        }
                        // A page made only of type-99 templates still takes six itemVars entries
                        // but is left out of the swipe cycle.
                        if (navigateMenu) // menus met acties optellen
                        {
                            aantalMenus++;
                        }
                        i++;
                    }
                }
                // nrMenu counts every page, including those left out of aantalMenus.
                nrMenu = i;
                reader.Close();
                return true;
            }
            catch (FileNotFoundException)
            {
                // A missing file and any other error, including a failed number conversion, both
                // end with a message and false.
                System.Windows.Forms.MessageBox.Show("File 'configGK.xml' not found.", "Touch", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Error in 'configGK.xml' file.", "Touch", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        private bool LoadXmlSetup()
        {
            // Elements absent from the file keep their earlier value; password and protect are
            // reset first so a file without them turns the password prompt off.
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\setup.xml";

            var reader = new XmlTextReader(path);
            reader.DtdProcessing = DtdProcessing.Ignore;
            setupVar setupVar = new setupVar();
            datas.Settings.password = 0;
            datas.Settings.protect = "0000";
            try
            {
                while (reader.Read())
                {
                    reader.MoveToElement();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "ipAdres")
                    {
                        datas.Settings.ipAddress = reader.ReadString();
                    }
                    // Each element name is tested independently against the current node; a
                    // conversion error such as a non-numeric port is not caught here and leaves
                    // the method as an exception.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "ipPoort") datas.Settings.ipPort = Convert.ToInt32(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "taal") datas.Settings.taal = Convert.ToInt16(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "layoutColor") datas.Settings.layoutColor = Convert.ToInt16(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "demo") datas.Settings.demo = Convert.ToBoolean(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "configpath") datas.Settings.configPath = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "audiopath") datas.Settings.audioPath = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "updateInterval") datas.Settings.updateInterval = Convert.ToInt16(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "imagespath") datas.Settings.imagesPath = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1Username") datas.Settings.cam1Username = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1Password") datas.Settings.cam1Password = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1Url") datas.Settings.cam1Url = reader.ReadString();
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1ViewStream") datas.Settings.cam1ViewStream = Convert.ToInt16(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1ServerModelType") datas.Settings.cam1ServerModelType = Convert.ToInt16(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1HttpPort") datas.Settings.cam1HttpPort = Convert.ToInt32(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1RtspPort") datas.Settings.cam1RtspPort = Convert.ToInt32(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "cam1RtspEnable") datas.Settings.cam1RtspEnable = Convert.ToInt16(reader.ReadString());
                    // A nonzero password enables the prompts; protect holds one character per
                    // page, and "1" at a page's index makes MenuClick ask for the password.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "password") datas.Settings.password = Convert.ToInt32(reader.ReadString());
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "protect") datas.Settings.protect = reader.ReadString();
                }
                reader.Close();
                return true;
            }
            catch (FileNotFoundException)
            {
                System.Windows.Forms.MessageBox.Show("File 'setup.xml' not found.", "Touch", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            catch (XmlException)
            {
                System.Windows.Forms.MessageBox.Show("Error in 'setup.xml' file.", "Touch", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                reader.Close();
                File.Delete(path);
                SaveXmlSetupNew();
                return false;
            }

        }

        private bool LoadXmlAudio()
        {
            int i = 0;
            // Reads three files, each in its own try so a missing or broken file only skips its
            // part; every return in the method yields true.
            audioVar.Clear();
            //online systeem
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\audiosetting.xml";
            var reader = new XmlTextReader(path);
            reader.DtdProcessing = DtdProcessing.Ignore;
            try
            {
                // ReadToFollowing visits every "type" element in turn, so the last one read wins.
                while (reader.ReadToFollowing("type"))
                {
                    audioVar.type = Convert.ToInt16(reader.ReadElementContentAsString());
                }
                reader.Close();
            }
            catch (FileNotFoundException)
            {
            }
            catch { }

            //offline systeem
            try
            {
                reader = new XmlTextReader(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\audiosource.xml");
                reader.DtdProcessing = DtdProcessing.Ignore;

                // Each "name" element gives a source name at index i, followed by eight preset
                // values stored in row i of audioPresets.
                while (reader.ReadToFollowing("name"))
                {
                    string n = reader.Name;
                    audioVar.audioSource[i] = reader.ReadElementContentAsString();
                    try
                    {
                        // Each preset is read by stepping one node and then reading the next
                        // element's content, so the eight preset elements must follow the name in
                        // order; a failure skips the remaining presets of this source and i still
                        // moves on.
                        reader.Read();
                        audioVar.audioPresets[i, 0] = reader.ReadElementContentAsString();
                        reader.Read();
                        audioVar.audioPresets[i, 1] = reader.ReadElementContentAsString();
                        reader.Read();
                        audioVar.audioPresets[i, 2] = reader.ReadElementContentAsString();
                        reader.Read();
                        audioVar.audioPresets[i, 3] = reader.ReadElementContentAsString();
                        reader.Read();
                        audioVar.audioPresets[i, 4] = reader.ReadElementContentAsString();
                        reader.Read();
                        audioVar.audioPresets[i, 5] = reader.ReadElementContentAsString();
                        reader.Read();
                        audioVar.audioPresets[i, 6] = reader.ReadElementContentAsString();
                        reader.Read();
                        audioVar.audioPresets[i, 7] = reader.ReadElementContentAsString();
                    }
                    catch { }
                    i++;
                }
                reader.Close();
            }
            catch (FileNotFoundException)
            {
            }
            catch { }

            //Temperature Regimes
            try
            {
                // Regime names are counted again from index 0.
                i = 0;
                reader = new XmlTextReader(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\tempregime.xml");
                reader.DtdProcessing = DtdProcessing.Ignore;
                while (reader.ReadToFollowing("name"))
                {
                    string n = reader.Name;
                    tempRegimeVar.name[i] = reader.ReadElementContentAsString();
                    i++;
                }
                reader.Close();
                return true;
            }
            catch (FileNotFoundException)
            {
                // Without the file, the first five regime names default to "1" to "5".
                for (int j = 0; j < 5; j++)
                {
                    tempRegimeVar.name[j] = Convert.ToString(j + 1);
                }
                return true;

            }
            catch
            {
                return true;
            }

        }
        //--------------------------------------------------------------------------------------------------
        public void MenuClick(int menu)
        {
            // Both klok widgets are recreated on every call, so each page build starts with new
            // instances, before any other step.
            klok = new GK7000.Klok.UCKlok(this);
            klok2 = new GK7000.Klok.UCKlok2(this);
            // Videos are disposed and their slots cleared before the page is built, so Video6 and
            // Video4 always create fresh controls on this path.
            RemoveVideos();
            StopDimmers();
            // With no configuration loaded there is nothing to index; this return comes after the
            // klok widgets are recreated and the videos removed.
            if (datas.itemVars.Count == 0) return;
            //Password Check
            if (datas.Settings.password != 0)
            {
                // The character at the page's index in protect decides; for example protect "0100"
                // protects page 1 only, and a No from the Password dialog leaves the page unbuilt.
                if (datas.Settings.protect.Substring(menu, 1) == "1")
                {
                    Password password = new Password();
                    DialogResult resultPassword = password.ShowDialog();
                    if (resultPassword == DialogResult.No)
                    {
                        return;
                    }
                }
            }
            // Resets the layout count and the temperature slot cursor, then gives each status
            // timer a short first interval; each tick later sets its own interval from
            // updateInterval, or 50 ms and 60 s for temperature.
            aantalTemplates = 0;
            TempStatusNr = 0;
            tmrRelDimStatus.Interval = 100;
            tmrAnalogStatus.Interval = 500;
            tmrAudioStatus.Interval = 1000;
            tmrTempStatus.Interval = 300;
            // Connection checks resume with every page build.
            tmrConnectionStatus.Start();

            //Start template
            for (int t = 0; t < 4; t++)
            {
                // Types 10 to 19 mark four-tile templates; a match in any of the first four slots
                // builds the four-tile layout and break keeps Menu4 from running more than once.
                if (datas.itemVars[menu * 6 + t].templateType > 9 && datas.itemVars[menu * 6 + t].templateType < 20)
                {
                    Menu4(menu);
                    break;
                }
            }
            // aantalTemplates is 4 exactly when Menu4 ran, so the six-tile check is skipped after
            // it; a page matching neither test, such as one of only type-99 templates, gets no
            // tiles and no klok.
            if(aantalTemplates == 4) {}
            else
            {


                for (int t = 0; t < 6; t++)
                {
                    // Types below 10 mark six-tile templates; one match builds all six slots, and
                    // slots of other types become empty tiles.
                    if (datas.itemVars[menu * 6 + t].templateType < 10)
                    {
                        Menu6(menu);
                        return;
                    }
                }
            }
        }

        private void RemoveVideos()
        {
            // Stops and disposes every video control of both layouts and clears its slot; slots
            // that are already null are only cleared.
            for (int t = 0; t < video.Length; t++)
            {
                if (video[t] != null)
                {
                    video[t].Stop();
                    video[t].Dispose();
                }
                video[t] = null;
            }
            for (int t = 0; t < video2.Length; t++)
            {
                if (video2[t] != null)
                {
                    video2[t].Stop();
                    video2[t].Dispose();
                }
                video2[t] = null;
            }
        }

        private void StopDimmers()
        {
            // Dimmer controls are only stopped, not disposed, so the same instances are refilled
            // on the next page.
            for (int t = 0; t <dim.Length; t++)
            {
                if (dim[t] != null)
                {
                    dim[t].Stop();
                }
            }
            for (int t = 0; t < dim2.Length; t++)
            {
                if (dim2[t] != null)
                {
                    dim2[t].Stop();
                }
            }
        }

        private void StopPhotos()
        {
            // Stops the photo controls of both layouts; DisableAllTimers calls this after the
            // timers.
            for (int t = 0; t < foto.Length; t++)
            {
                if (foto[t] != null)
                {
                    foto[t].Stop();
                }
            }
            for (int t = 0; t < foto2.Length; t++)
            {
                if (foto2[t] != null)
                {
                    foto2[t].Stop();
                }
            }
        }

        //Menu met 6 panelen
        private void Menu6(int menu)
        {
            // The layout count is set before the activeMenu check, so a page counts as six-tile
            // even when activeMenu is -1 and nothing is built.
            aantalTemplates = 6;
            // Index of this page's first template in itemVars.
            int mt = menu * 6;
            if (activeMenu == -1) { }
            else
            {
                for (int t = 0; t < 6; t++)
                {
                    // Types 0 to 7 select the tile; any other value, including 99, gets an empty
                    // tile.
                    switch (datas.itemVars[mt + t].templateType)
                    {
                        //template keuze
                        case 0:{
                            Relais6(t, menu);
                            break;
                        }
                        case 1:{
                            Dim6(t, menu);
                            break;
                        }
                        case 2:{
                            Temp6(t, menu);
                            break;
                        }
                        case 3:{
                            Audio6(t, menu);
                            break;
                        }
                        case 4:{
                            Info6(t, menu);
                            break;
                        }
                        case 5: {
                            Energie6(t, menu);
                            break;
                        }
                        case 6: {
                            Video6(t, menu);
                            // Video and photo tiles skip the following slot, which then gets no
                            // control on this page; a video in slot 2 leaves slot 3 unbuilt, and
                            // one in slot 5 simply ends the loop.
                            t += 1;
                            break;
                        }
                        case 7: {
                            Foto6(t, menu);
                            t += 1;
                            break;
                        }
                        default: {
                            Empty6(t, menu);
                            break;
                        }

                    }
                }
                // klokwidget
                Klok6();
            }
        }

        private void Empty6(int i, int menu)
        {
            // Empty tiles get no Tag and enable no status timer.
            if (empty[i] == null)
            {
                empty[i] = new GK7000.Empty.UCEmpty();

            }

            empty[i].Show();
            empty[i].Location = p[i];
            empty[i].Enabled = true;
            panTouch.Controls.Add(empty[i]);
            empty[i].BringToFront();
        }
        private void Relais6(int i, int menu)
        {   
            if (relais[i] == null)
            {
                relais[i] = new GK7000.Knoppen.UCKnoppen();
            }

            relais[i].Show();
            relais[i].Location = p[i];
            // Tag is the global template number (page * 6 + slot), the same value stored as
            // templateNr on this template's actions, and it is set before Vullen is called.
            relais[i].Tag = (menu * 6) + i;
            relais[i].Enabled = true;
            relais[i].Vullen();
            panTouch.Controls.Add(relais[i]);
            relais[i].BringToFront();
            // relais and dim tiles share the relais/dimmer status timer.
            tmrRelDimStatus.Enabled = true;
        }
        private void Dim6(int i, int menu)
        {
            if (dim[i] == null)
            {
                dim[i] = new GK7000.Dimmer.UCDimmer();
            }

            dim[i].Show();
            dim[i].Location = p[i];
            // Same steps as the relais tile, at the six-tile position of this slot.
            dim[i].Tag = (menu * 6) + i;
            dim[i].Enabled = true;
            dim[i].Vullen();
            panTouch.Controls.Add(dim[i]);
            dim[i].BringToFront();
            tmrRelDimStatus.Enabled = true;
        }
        private void Temp6(int i, int menu)
        {
            if (temp[i] == null)
            {
                temp[i] = new GK7000.Temperatuur.UCTemp();
            }

            temp[i].Show();
            temp[i].Location = p[i];
            temp[i].Tag = (menu * 6) + i;
            temp[i].Enabled = true;
            temp[i].Vullen();
            panTouch.Controls.Add(temp[i]);
            temp[i].BringToFront();
            // Enables the temperature timer, which reads one slot per tick.
            tmrTempStatus.Enabled = true;
        }
        private void Audio6(int i, int menu)
        {
            if (audio[i] == null)
            {
                audio[i] = new GK7000.Audio.UCAudio();
            }

            audio[i].Show();
            audio[i].Location = p[i];
            audio[i].Tag = (menu * 6) + i;
            audio[i].Vullen();
            panTouch.Controls.Add(audio[i]);
            audio[i].BringToFront();
            // Enables the audio timer; Enabled is not set on this control.
            tmrAudioStatus.Enabled = true;
        }
        private void Info6(int i, int menu)
        {
            if (info[i] == null)
            {
                info[i] = new GK7000.Analoog.UCAnaloog();
            }

            info[i].Show();
            info[i].Location = p[i];
            info[i].Tag = (menu * 6) + i;
            info[i].Vullen();
            panTouch.Controls.Add(info[i]);
            info[i].BringToFront();
            // Enables the analog timer that polls info tiles.
            tmrAnalogStatus.Enabled = true;
        }

        /// <summary>
        /// Photo tiles enable no status timer; StopPhotos stops them when the timers are disabled.
        /// </summary>
        private void Foto6(int i, int menu)
        {
            if (foto[i] == null)
            {
                foto[i] = new GK7000.Foto.UCFoto();
            }
        
            foto[i].Show();
            foto[i].Location = p[i];
            foto[i].Tag = (menu * 6) + i;
            foto[i].Vullen();
            panTouch.Controls.Add(foto[i]);
            foto[i].BringToFront();
        }

        /// <summary>
        /// On the MenuClick path the slot is always null here, because RemoveVideos cleared it; a
        /// slot still holding an undisposed control is replaced by a new one as well.
        /// </summary>
        private void Video6(int i, int menu)
        {
            if (video[i] == null)
            {
                video[i] = new GK7000.Video.UCVideo();
             
            }
            else if (video[i].IsDisposed == false) { video[i] = new UCVideo(); }
                video[i].Show();
                video[i].Location = p[i];
                video[i].Tag = (menu * 6) + i;
                video[i].Vullen();
                panTouch.Controls.Add(video[i]);
                video[i].BringToFront();
        }

        private void Klok6()
        {
            // klok sits at timeWidget[0], the top-left corner, while the six-tile corners leave
            // the left half of the top row free, since p[0] starts two quarter-widths in.
            klok.Show();
            klok.Location = timeWidget[0];
            panTouch.Controls.Add(klok);
            klok.BringToFront();
        }

        private void Energie6(int i, int menu)
        {
            if (energie[i] == null)
            {
                energie[i] = new GK7000.Energie.UCEnergie();
            }

            energie[i].Show();
            energie[i].Location = p[i];
            energie[i].Tag = (menu * 6) + i;
            // The energy tile receives its templateVar directly from itemVars, and checkBackground
            // runs on it after it is added to panTouch.
            energie[i].vullen(datas.itemVars[(menu * 6) + i]);
            panTouch.Controls.Add(energie[i]);
            energie[i].BringToFront();
            energie[i].checkBackground();
        }

        //--------------------------------------------
        //Menu met 4 panelen
        //--------------------------------------------
        private void Menu4(int menu)
        {
            // Same flow as Menu6 for the four-tile layout, except that activeMenu -1 returns
            // before klok2 is shown.
            aantalTemplates = 4;
            int mt = menu * 6;
            if (activeMenu == -1) return;
            for (int t = 0; t < 4; t++)
            {
               
                // Only slots 0 to 3 of the page are read; types 10 to 17 select the tile and other
                // values get an empty tile.
                switch (datas.itemVars[mt + t].templateType)
                {
                    //template keuze
                    case 10:
                        {
                            Relais4(t, menu);
                            break;
                        }
                    case 11:
                        {
                            Dim4(t, menu);
                            break;
                        }
                    case 12:
                        {
                            Temp4(t, menu);
                            break;
                        }
                    case 13:
                        {
                            Audio4(t, menu);
                            break;
                        }
                    case 14:
                        {
                            Info4(t, menu);
                            break;
                        }
                    case 15:
                        {
                            Energie4(t, menu);
                            break;
                        }
                    case 16:
                        {
                            Video4(t, menu);
                            // As in Menu6, video and photo tiles skip the following slot.
                            t += 1;
                            break;
                        }
                    case 17:
                        {
                            Foto4(t, menu);
                            t += 1;
                            break;
                        }
                    default:
                        {
                            Empty4(t, menu);
                            break;
                        }
                }
            }
            Klok4();
        }
        private void Empty4(int i, int menu)
        {
            // Four-tile versions of the builders use p2, whose corners all lie on the lower row of
            // the screen.
            if (empty2[i] == null)
                empty2[i] = new GK7000.Empty.UCEmpty();

            empty2[i].Show();
            empty2[i].Location = p2[i];
            empty2[i].Enabled = true;
            panTouch.Controls.Add(empty2[i]);
            empty2[i].BringToFront();
        }

        private void Relais4(int i, int menu)
        {
            if (relais2[i] == null)
            {
                relais2[i] = new GK7000.Knoppen.UCKnoppen();
            }

            relais2[i].Show();
            relais2[i].Location = p2[i];
            // Tag still uses page * 6 + slot, since every page has six itemVars entries even in
            // this layout.
            relais2[i].Tag = (menu * 6) + i;
            relais2[i].Enabled = true;
            relais2[i].Vullen();
            panTouch.Controls.Add(relais2[i]);
            relais2[i].BringToFront();
            tmrRelDimStatus.Enabled = true;
        }
        private void Dim4(int i, int menu)
        {
            // Same steps as Dim6 at the four-tile position, sharing the relais/dimmer timer.
            if (dim2[i] == null)
            {
                dim2[i] = new GK7000.Dimmer.UCDimmer();
            }

            dim2[i].Show();
            dim2[i].Location = p2[i];
            dim2[i].Tag = (menu * 6) + i;
            dim2[i].Enabled = true;
            dim2[i].Vullen();
            panTouch.Controls.Add(dim2[i]);
            dim2[i].BringToFront();
            tmrRelDimStatus.Enabled = true;
        }
        private void Temp4(int i, int menu)
        {
            if (temp2[i] == null)
            {
                temp2[i] = new GK7000.Temperatuur.UCTemp();
            }

            temp2[i].Show();
            temp2[i].Location = p2[i];
            temp2[i].Tag = (menu * 6) + i;
            temp2[i].Enabled = true;
            temp2[i].Vullen();
            panTouch.Controls.Add(temp2[i]);
            temp2[i].BringToFront();
            tmrTempStatus.Enabled = true;
        }
        private void Audio4(int i, int menu)
        {
            if (audio2[i] == null)
            {
                audio2[i] = new GK7000.Audio.UCAudio();
            }

            audio2[i].Show();
            audio2[i].Location = p2[i];
            audio2[i].Tag = (menu * 6) + i;
            audio2[i].Vullen();
            panTouch.Controls.Add(audio2[i]);
            audio2[i].BringToFront();
            tmrAudioStatus.Enabled = true;
        }
        private void Info4(int i, int menu)
        {
            if (info2[i] == null)
            {
                info2[i] = new GK7000.Analoog.UCAnaloog();
            }

            info2[i].Show();
            info2[i].Location = p2[i];
            info2[i].Tag = (menu * 6) + i;
            info2[i].Vullen();
            panTouch.Controls.Add(info2[i]);
            info2[i].BringToFront();
            tmrAnalogStatus.Enabled = true;
        }

        private void Foto4(int i, int menu)
        {
            if (foto2[i] == null)
            {
                foto2[i] = new GK7000.Foto.UCFoto();
            }

            foto2[i].Show();
            foto2[i].Location = p2[i];
            foto2[i].Tag = (menu * 6) + i;
            foto2[i].Vullen();
            panTouch.Controls.Add(foto2[i]);
            foto2[i].BringToFront();
        }

        private void Video4(int i, int menu)
        {
            // As in Video6, the MenuClick path always arrives with a cleared slot and creates a
            // new control.
            if (video2[i] == null)
            {
                video2[i] = new GK7000.Video.UCVideo();

            }
            else if (video2[i].IsDisposed == false) { video2[i] = new GK7000.Video.UCVideo(); }
            video2[i].Show();
            video2[i].Location = p2[i];
            video2[i].Tag = (menu * 6) + i;
            video2[i].Vullen();
            panTouch.Controls.Add(video2[i]);
            video2[i].BringToFront();
        }

        private void Energie4(int i, int menu)
        {
            if (energie2[i] == null)
            {
                energie2[i] = new GK7000.Energie.UCEnergie();
            }

            energie2[i].Show();
            energie2[i].Location = p2[i];
            energie2[i].Tag = (menu * 6) + i;
            // As in Energie6, the tile is filled from its itemVars entry and then checks its
            // background.
            energie2[i].vullen(datas.itemVars[(menu * 6) + i]);
            panTouch.Controls.Add(energie2[i]);
            energie2[i].BringToFront();
            energie2[i].checkBackground();
        }

        private void Klok4()
        {
            // klok2 takes the top-left corner above the row of four tiles.
            klok2.Show();
            klok2.Location = timeWidget[0];
            panTouch.Controls.Add(klok2);
            klok2.BringToFront();
        }

        public void ShowGroundplan()
        {
            // A new UCPlattegrond is created on each call, sized to the whole form at its origin
            // and brought in front of the tiles in panTouch.
            plattegrond = new GK7000.Plattegrond.UCPlattegrond(this);
            plattegrond.Show();
            plattegrond.Size = new Size(this.Width,this.Height);
            plattegrond.Location = new Point(0,0);
            plattegrond.Enabled = true;
            panTouch.Controls.Add(plattegrond);
            plattegrond.BringToFront();
        }

        public static void TriggerUserControls(actionVar action)
        {
            // Routes an updated action to the control in its slot: templateNr % 6 gives the slot,
            // so templateNr 14 goes to slot 2. Both the six-tile and the four-tile control in that
            // slot are updated when they exist, whether or not they are visible, and template
            // types without a case are ignored.
            switch (action.templateType)
            {
                    // UserControl relais Touch update
                case 0:
                case 10:
                    {
                        if (relais[action.templateNr % 6] != null) relais[action.templateNr % 6].UpdateOne(action.itemNr);
                        // The four-slot arrays have no index 4 or 5; the exception for those slots
                        // is absorbed by the empty catch.
                        try
                        {
                            if (relais2[action.templateNr % 6]  != null) relais2[action.templateNr % 6].UpdateOne(action.itemNr);
                        }
                        catch
                        { }
                        break;
                    }
                // UserControl dimmer Touch update
                case 1:
                case 11:
                    {
                        if (dim[action.templateNr % 6] != null) dim[action.templateNr % 6].UpdateOne(action.itemNr);
                        try
                        {
                            if (dim2[action.templateNr % 6]  != null) dim2[action.templateNr % 6].UpdateOne(action.itemNr);
                        }
                        catch
                        { }
                        break;
                    }
                // UserControl temperatuur Touch update
                case 2:
                case 12:
                    {
                        // Address 91 actions go to UpdateMax, every other address to Update.
                        if (action.address == 91) // temperature Area
                        {
                            if (temp[action.templateNr % 6] != null) temp[action.templateNr % 6].UpdateMax(action);
                            try
                            {
                                if (temp2[action.templateNr % 6] != null) temp2[action.templateNr % 6].UpdateMax(action);
                            }
                            catch
                            { }
                        }
                        else
                        {
                            if (temp[action.templateNr % 6] != null) temp[action.templateNr % 6].Update(action);
                            try
                            {
                                if (temp2[action.templateNr % 6] != null) temp2[action.templateNr % 6].Update(action);
                            }
                            catch
                            { }
                        }
                        break;
                    }
                // UserControl audio Touch update
                case 3:
                case 13:
                    {
                        if (audio[action.templateNr % 6] != null) audio[action.templateNr % 6].Update(action);
                        try
                        {
                            if (audio2[action.templateNr % 6] != null) audio2[action.templateNr % 6].Update(action);
                        }
                        catch
                        { }
                        break;
                    }
                // UserControl analoog Touch update
                case 4:
                case 14:
                    {
                        if (info[action.templateNr % 6] != null) info[action.templateNr % 6].UpdateOne(action.itemNr);
                        try
                        {
                            if (info2[action.templateNr % 6] != null) info2[action.templateNr % 6].UpdateOne(action.itemNr);
                        }
                        catch { }
                        break;
                    }
            }
        }

        public void HideAll()
        {
            // The background image is removed while the controls are hidden and reapplied at the
            // end.
            SetBackgroundImage(false);
            for (int i = 0; i < 6; i++)
            {
                // Slots never created are null; the NullReferenceException from Hide is absorbed
                // by each try so the remaining controls are still hidden.
                try
                {
                    relais[i].Hide();
                }
                catch { }
                try
                {
                    temp[i].Hide();
                }
                catch { }
                try
                {
                    audio[i].Hide();
                }
                catch { }
                try
                {
                    dim[i].Hide();
                }
                catch { }
                try
                {
                    info[i].Hide();
                }
                catch { }
                try
                {
                    foto[i].Hide();
                }
                catch { }
                try
                {
                    video[i].Hide();
                }
                catch { }
                try
                {
                    energie[i].Hide();
                }
                catch { }
                try
                {
                    empty[i].Hide();
                }
                catch { }
            }
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    relais2[i].Hide();
                }
                catch { }
                try
                {
                    temp2[i].Hide();
                }
                catch { }
                try
                {
                    audio2[i].Hide();
                }
                catch { }
                try
                {
                    dim2[i].Hide();
                }
                catch { }
                try
                {
                    info2[i].Hide();
                }
                catch { }
                try
                {
                    foto2[i].Hide();
                }
                catch { }
                try
                {
                    video2[i].Hide();
                }
                catch { }
                try
                {
                    energie2[i].Hide();
                }
                catch { }
                try
                {
                    empty2[i].Hide();
                }
                catch { }
            }
            // Both klok widgets are hidden, whichever layout was showing.
            try
            {
                klok.Hide();
            }
            catch { }
            try
            {
                klok2.Hide();
            }
            catch { }
            SetBackgroundImage(true);
        }

        public void ShowAll()
        {
            // Shows the created controls of both layouts and both klok widgets, skipping null
            // slots through the same try pattern as HideAll.
            for (int i = 0; i < 6; i++)
            {
                try
                {
                    relais[i].Show();
                }
                catch { }
                try
                {
                    temp[i].Show();
                }
                catch { }
                try
                {
                    audio[i].Show();
                }
                catch { }
                try
                {
                    dim[i].Show();
                }
                catch { }
                try
                {
                    info[i].Show();
                }
                catch { }
                try
                {
                    video[i].Show();
                }
                catch { }
                try
                {
                    energie[i].Show();
                }
                catch { }
            }
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    relais2[i].Show();
                }
                catch { }
                try
                {
                    temp2[i].Show();
                }
                catch { }
                try
                {
                    audio2[i].Show();
                }
                catch { }
                try
                {
                    dim2[i].Show();
                }
                catch { }
                try
                {
                    info2[i].Show();
                }
                catch { }
                try
                {
                    video2[i].Show();
                }
                catch { }
                try
                {
                    energie2[i].Show();
                }
                catch { }
            }
            try
            {
                klok.Show();
            }
            catch { }
            try
            {
                klok2.Show();
            }
            catch { }
        }

        private void SaveXmlSetup()
        {
            // Overwrites setup.xml from datas.Settings with the element names LoadXmlSetup reads
            // back.
            XmlTextWriter writer = new XmlTextWriter(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\setup.xml", null);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Setup");
            writer.WriteElementString("ipAdres", datas.Settings.ipAddress);
            writer.WriteElementString("ipPoort", Convert.ToString(datas.Settings.ipPort));
            writer.WriteElementString("taal", datas.Settings.taal.ToString());
            writer.WriteElementString("layoutColor", datas.Settings.layoutColor.ToString());
            writer.WriteElementString("demo", datas.Settings.demo.ToString());
            writer.WriteElementString("configpath", datas.Settings.configPath.ToString());
            writer.WriteElementString("audiopath", datas.Settings.audioPath.ToString());
            writer.WriteElementString("updateInterval", datas.Settings.updateInterval.ToString());
            // If imagesPath.ToString throws, for instance on null, an empty imagespath element is
            // written instead; the exception occurs before anything is written for that element.
            try
            {
            writer.WriteElementString("imagespath", datas.Settings.imagesPath.ToString());
            }catch{
                writer.WriteElementString("imagespath", "");
            }
            writer.WriteElementString("cam1Username", datas.Settings.cam1Username);
            writer.WriteElementString("cam1Password", datas.Settings.cam1Password);
            writer.WriteElementString("cam1Url", datas.Settings.cam1Url);
            writer.WriteElementString("cam1ViewStream", datas.Settings.cam1ViewStream.ToString());
            writer.WriteElementString("cam1ServerModelType", datas.Settings.cam1ServerModelType.ToString());
            writer.WriteElementString("cam1HttpPort", datas.Settings.cam1HttpPort.ToString());
            writer.WriteElementString("cam1RtspPort", datas.Settings.cam1RtspPort.ToString());
            writer.WriteElementString("cam1RtspEnable", datas.Settings.cam1RtspEnable.ToString());
            writer.WriteElementString("password", datas.Settings.password.ToString());
            writer.WriteElementString("protect", datas.Settings.protect);
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }

        private void SaveXmlSetupNew()
        {
            // Minimal setup.xml with fixed values; elements not written, such as password and
            // protect, fall back to the values LoadXmlSetup sets before reading, so the password
            // prompt is off after this file is loaded.
            XmlTextWriter writer = new XmlTextWriter(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\CANMaxTool\\setup.xml", null);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement("Setup");
            writer.WriteElementString("ipAdres", "1.0.0.1");
            writer.WriteElementString("ipPoort", "1001");
            writer.WriteElementString("taal", "1");
            writer.WriteElementString("configpath", "");
            writer.WriteElementString("audiopath", "");
            writer.WriteElementString("updateInterval", "5");
            writer.WriteEndElement();
            writer.WriteEndDocument();
            writer.Close();
        }

        //aanmaken beginscherm
        private void LoadUserControls()
        {
            // Slot size is a quarter of the screen width by half its height, matching
            // SetWidgetSize. On 1920 × 1080, width is 480 and height 540, giving six-tile corners
            // (960,0), (1440,0), (0,540), (480,540), (960,540), (1440,540) and four-tile corners
            // at y 540 and x 0, 480, 960, 1440.
            int width = Screen.PrimaryScreen.Bounds.Width / 4;
            int height = Screen.PrimaryScreen.Bounds.Height / 2;
            
            //6 panelen
            timeWidget[0] = new System.Drawing.Point(0,0);
            p[0] = new System.Drawing.Point((width) * 2, 0 ); // rechtsboven
            p[1] = new System.Drawing.Point((width) * 3, 0 );
            p[2] = new System.Drawing.Point(0, height);
            p[3] = new System.Drawing.Point(width, height);
            p[4] = new System.Drawing.Point((width) * 2, height);
            p[5] = new System.Drawing.Point((width) * 3, height);
            
            // 4 panelen
            p2[0] = new System.Drawing.Point(0 , height);
            p2[1] = new System.Drawing.Point(width,  height);
            p2[2] = new System.Drawing.Point((width) * 2,  height);
            p2[3] = new System.Drawing.Point((width) * 3,  height);

            // From here on swipes may change pages.
            go = true;
        }

        public static void SetWidgetSize(UserControl uc)
        {
            // One slot: a quarter of the screen width by half its height, 480 × 540 on a 1920 ×
            // 1080 screen.
            uc.Size = new Size(Screen.PrimaryScreen.Bounds.Width / 4, Screen.PrimaryScreen.Bounds.Height / 2);
        }

        public static void SetWidgetSizeLarge(UserControl uc)
        {
            // Two slots wide: 960 × 540 on a 1920 × 1080 screen.
            uc.Size = new Size(Screen.PrimaryScreen.Bounds.Width / 2, Screen.PrimaryScreen.Bounds.Height / 2);
        }

        private void tmrUC_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this a one-shot; the positions are computed before
            // page 0 is built because the builders place controls at them.
            tmrUC.Enabled = false;
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            LoadUserControls();
            lblOpstart.Visible = false;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // Builds page 0 while activeMenu keeps its initial value of 0.
            MenuClick(0);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With a password set, a No from the Password dialog cancels closing.
            e.Cancel = false;
            if (datas.Settings.password != 0)
            {
                Password password = new Password();
                DialogResult resultPassword = password.ShowDialog();
                if (resultPassword == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
            // Only a close that goes ahead disposes the videos, stops all timers and disables the
            // gestures.
            if (!e.Cancel)
            {
                RemoveVideos();
                DisableAllTimers();
                gestures.DisableMouseGestures();
            }
        }

        public void MinimizeTouch()
        {
            // Without a password the window minimizes at once; otherwise any dialog result other
            // than No minimizes it.
            if (datas.Settings.password == 0) { this.WindowState = FormWindowState.Minimized; }
            else
            {
                Password password = new Password();
                DialogResult resultPassword = password.ShowDialog();
                if (resultPassword != DialogResult.No)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
        }

        public void DisableAllTimers()
        {
            // All statements share one try, so the first failure, such as tmrConnectionStatus
            // still null before StartConnection, skips the rest, including StopPhotos.
            try
            {
                tmrRelDimStatus.Enabled = false;
                tmrAnalogStatus.Enabled = false;
                tmrTempStatus.Enabled = false;
                tmrAudioStatus.Enabled = false;
                tmrLicense.Enabled = false;
                tmrConnectionStatus.Enabled = false;
                StopPhotos();
            }
            catch { }
        }

        public void EnableAllTimers()
        {
            // Turns every status, license and connection timer on at once, whatever tiles the
            // current page holds.
            tmrRelDimStatus.Enabled = true;
            tmrAnalogStatus.Enabled = true;
            tmrTempStatus.Enabled = true;
            tmrAudioStatus.Enabled = true;
            tmrLicense.Enabled = true;
            tmrConnectionStatus.Enabled = true;
        }



        //timer status ivm statusupdates
        private void tmrRelDimStatus_Tick(object sender, EventArgs e)
        {
            // Counts GetStatus attempts on the address-87 path.
            int i4 = 0;
            if (!isConnected) return;
            if (activeMenu < 0) return;
            if (datas.itemVars.Count == 0) return;
            // The timer is stopped while the tick runs, since the LAN waits below can take a
            // while, and restarted at the end with updateInterval seconds: 10 gives 10000 ms.
            tmrRelDimStatus.Stop();
            tmrRelDimStatus.Interval = datas.Settings.updateInterval * 1000;
            List<actionVar> RelDimStatusLijst = new List<actionVar>();
            // Collects what to poll from the visible page: all four actions of each relais
            // template and the first two of each dimmer template, leaving out address 0 and, for
            // relais, address 83.
            for (int i = 0; i < aantalTemplates; i++)
            {
                int template = activeMenu * 6 + i;
                if(datas.itemVars[template].templateType == 0 || datas.itemVars[template].templateType == 10)
                {
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        int i3 = template * 4 + i2;
                        if (datas.actionVars[i3].address == 0 || datas.actionVars[i3].address == 83) { } // geen adres of macro is globale actie
                        else RelDimStatusLijst.Add(datas.actionVars.Find(a => a.templateNr == template && a.itemNr == i2)); //Relais
                    }
                }
                if (datas.itemVars[template].templateType == 1 || datas.itemVars[template].templateType == 11)
                {
                    for (int i2 = 0; i2 < 2; i2++)
                    {
                        int i3 = template * 4 + i2;
                        if (datas.actionVars[i3].address == 0) { }
                        else RelDimStatusLijst.Add(datas.actionVars.Find(a => a.templateNr == template && a.itemNr == i2)); //Dimmer
                    }
                }
            }
            
            if (RelDimStatusLijst.Count != 0)
            {
                byte [] s = new byte[RelDimStatusLijst.Count];
                // Addresses already handled this tick; each address is queried once even when
                // several actions share it.
                List<byte> ReadAddressArea = new List<byte>();
                for (int i = 0; i < RelDimStatusLijst.Count;i++)
                {
                    if (!ReadAddressArea.Contains(RelDimStatusLijst[i].address))
                    {
                        // Addresses up to 82 are read through canCom.ImportStatus, which returns a
                        // status byte per output; outputs 0 to 11 are copied to every action with
                        // that address and output on any page, and each is pushed to its control.
                        if (RelDimStatusLijst[i].address <= 82)
                        {
                            byte[] status = canCom.ImportStatus(RelDimStatusLijst[i].address);
                            if (status != null)
                            {
                                ReadAddressArea.Add(RelDimStatusLijst[i].address);
                                for (int j = 0; j < 12; j++)
                                {
                                    List<actionVar> relStatusLijst = datas.actionVars.FindAll(a => a.address == RelDimStatusLijst[i].address && a.output == j);
                                    for (int k = 0; k < relStatusLijst.Count; k++)
                                    {
                                        relStatusLijst[k].statusEntry.status = status[j];
                                        TriggerUserControls(relStatusLijst[k]);
                                    }
                                }
                            }
                        }
                        else if (RelDimStatusLijst[i].address == 87)
                        {
                            // wachten op datapakket dat uiteindelijk actief is en allemaal leien kan
                            byte[] statusArray = null;
                            // Address 87 first spins on the UI thread until IsLanConnect returns
                            // false, then calls GetStatus with the ASCII bytes of "c0" and the
                            // whole list while the reply is null, at most datas.poging times.
                            do
                            {
                            } while (GK7000.Lan.Com.IsLanConnect());
                            do
                            {

                                i4++;
                                statusArray = GK7000.Lan.Com.GetStatus(System.Text.Encoding.ASCII.GetBytes("c0"), RelDimStatusLijst);
                                if (i4 == datas.poging)
                                {
                                    return;
                                }
                            }
                            while (statusArray == null);
                            // Reply byte j belongs to list entry j; a 255 byte is skipped, and
                            // entries past the end of the list throw into the empty catch. Every
                            // action with the entry's address and output, on any page, gets the
                            // byte.
                            for (int j = 0; j < 24; j++)
                            {
                                try
                                {
                                    if (RelDimStatusLijst[j].address == 87 && statusArray[j] != 255)
                                    {
                                        List<actionVar> dimStatusLijst = datas.actionVars.FindAll(a => a.address == RelDimStatusLijst[j].address && a.output == RelDimStatusLijst[j].output);
                                        for (int k = 0; k < dimStatusLijst.Count; k++)
                                        {
                                            dimStatusLijst[k].statusEntry.status = statusArray[j];
                                            TriggerUserControls(dimStatusLijst[k]);
                                        }
                                    }
                                }
                                catch { }
                            }
                            // Marks address 87 as read, so later entries with that address in the
                            // list are not queried again.
                            ReadAddressArea.Add(RelDimStatusLijst[i].address);
                        }
                    }

                }
                
            }
            tmrRelDimStatus.Start();
        }


        private void tmrAnalogStatus_Tick(object sender, EventArgs e)
        {
            // Counts GetStatus attempts for this tick.
            int i4 = 0;
            if (!isConnected) return;
            if (datas.itemVars.Count == 0) return;
            // Stopped while working and restarted at the end with updateInterval seconds.
            tmrAnalogStatus.Stop();
            tmrAnalogStatus.Interval = datas.Settings.updateInterval * 1000;
            List<actionVar> AnalogStatusLijst = new List<actionVar>();
            // Every action of each info template on the visible page, four per template, whatever
            // its address.
            for (int i = 0; i < aantalTemplates; i++)
            {
                int template = activeMenu * 6 + i;
                if (datas.itemVars[template].templateType == 4 || datas.itemVars[template].templateType == 14)
                {
                    for (int i2 = 0; i2 < 4; i2++)
                    {
                        int i3 = template * 4 + i2;
                        AnalogStatusLijst.Add(datas.actionVars.Find(a => a.templateNr == template && a.itemNr == i2));
                    }
                }
            }
            byte[] analogStatusArray = null;
            if (AnalogStatusLijst.Count != 0)
            {
                // Spins on the UI thread until IsLanConnect returns false, then asks with the
                // ASCII bytes of "c2", at most datas.poging times while the reply is null.
                do
                {
                } while (GK7000.Lan.Com.IsLanConnect());
                
                do
                {

                    i4++;
                    analogStatusArray = GK7000.Lan.Com.GetStatus(System.Text.Encoding.ASCII.GetBytes("c2"), AnalogStatusLijst);
                    if (i4 == datas.poging)
                    {
                        return;
                    }
                }
                while (analogStatusArray == null);
                // The reply is read as 16 byte pairs, pair i for request entry i; a pair of two
                // 255 bytes is skipped. AnalogStatusLijst is the request list, while
                // analogStatusLijst holds the matches limited to the visible page (templateNr from
                // activeMenu * 6 to activeMenu * 6 + 5).
                for (int i = 0; i < 16; i++)
                {
                    try
                    {
                        if (analogStatusArray[i * 2] != 255 || analogStatusArray[i * 2 + 1] != 255)
                        {
                            List<actionVar> analogStatusLijst = datas.actionVars.FindAll(
                                a => a.address == AnalogStatusLijst[i].address && a.output == AnalogStatusLijst[i].output &&
                                a.templateNr >= activeMenu * 6 && a.templateNr <= activeMenu * 6 + 5);
                            for (int j = 0; j < analogStatusLijst.Count; j++)
                            {
                                analogStatusLijst[j].update = false;
                                // Address 86 takes the first byte of the pair as ldr.
                                if (analogStatusLijst[j].address == 86)
                                {
                                    analogStatusLijst[j].update = true;
                                    analogStatusLijst[j].statusAnalog.ldr = analogStatusArray[i * 2];
                                }
                                // For address 91 with a first byte of 255, only the second byte
                                // counts: posT false and actT = second * 10, so 21 gives 210.
                                if (analogStatusLijst[j].address == 91 && analogStatusArray[i * 2] == 255 && analogStatusArray[i * 2 + 1] != 255)
                                {
                                    analogStatusLijst[j].update = true;
                                    analogStatusLijst[j].statusTemp.posT = false;
                                    analogStatusLijst[j].statusTemp.actT = analogStatusArray[i * 2 + 1] * 10;
                                    if (analogStatusArray[i * 2 + 1] >= 240) analogStatusLijst[j].update = false;
                                    else analogStatusLijst[j].update = true;
                                }
                                // With both bytes present, posT is true and actT = second * 10 +
                                // first, so bytes 5 and 21 give 215; in both address-91 cases a
                                // second byte of 240 or more sets update false.
                                if (analogStatusLijst[j].address == 91 && analogStatusArray[i * 2] != 255 && analogStatusArray[i * 2 + 1] != 255)
                                {
                                    analogStatusLijst[j].update = true;
                                    analogStatusLijst[j].statusTemp.posT = true;
                                    analogStatusLijst[j].statusTemp.actT = analogStatusArray[i * 2 + 1] * 10 + analogStatusArray[i * 2];
                                    if (analogStatusArray[i * 2 + 1] >= 240) analogStatusLijst[j].update = false;
                                    else analogStatusLijst[j].update = true;
                                }
                                // Address 94 stores the first byte as the entry status.
                                if (analogStatusLijst[j].address == 94)
                                {
                                    analogStatusLijst[j].update = true;
                                    analogStatusLijst[j].statusEntry.status = analogStatusArray[i * 2];
                                }
                                // Each match is pushed to its control whatever its update flag.
                                TriggerUserControls(analogStatusLijst[j]);
                            }
                        }
                    }
                    catch {
                        
                    }
                }
            }
            tmrAnalogStatus.Start();
        }

        private void tmrAudioStatus_Tick(object sender, EventArgs e)
        {
            // Counts GetStatus attempts for this tick.
            int i4 = 0;
            if (!isConnected) return;
            if (datas.itemVars.Count == 0) return;
            tmrAudioStatus.Stop();
            tmrAudioStatus.Interval = datas.Settings.updateInterval * 1000;
            List<actionVar> AudioStatusLijst = new List<actionVar>();
            for (int i = 0; i < aantalTemplates; i++)
            {
                int template = activeMenu * 6 + i;
                if (datas.itemVars[template].templateType == 3 || datas.itemVars[template].templateType == 13)
                {
                    int i3 = template * 4;
                    // One action per audio template: Find returns the first action with that
                    // templateNr, which in load order is item 0.
                    AudioStatusLijst.Add(datas.actionVars.Find(a => a.templateNr == template));
                }
            }
            byte[] audioStatusArray = null;
            if (AudioStatusLijst.Count != 0)
            {
                // Spins until IsLanConnect returns false, then asks with the ASCII bytes of "c1"
                // while the reply is null.
                do
                {
                } while (GK7000.Lan.Com.IsLanConnect());
                do
                {

                    i4++;
                    audioStatusArray = GK7000.Lan.Com.GetStatus(System.Text.Encoding.ASCII.GetBytes("c1"), AudioStatusLijst);
                    // When the attempts run out with no reply, the timer is restarted before
                    // returning, so polling resumes after the interval.
                    if (audioStatusArray == null && i4 == datas.poging)
                    {
                        tmrAudioStatus.Start();
                        return;
                    }
                }
                while (audioStatusArray == null);
                // Six groups of four bytes, group i for request entry i: onOff, volume, source and
                // preset; group 2 uses bytes 8 to 11. A group whose first byte is 255 is skipped,
                // and matches are limited to the visible page.
                for (int i = 0; i < 6; i++)
                {
                    try
                    {
                        if (audioStatusArray[i * 4] != 255)
                        {
                            List<actionVar> audioStatusLijst = datas.actionVars.FindAll(
                                a => a.address == AudioStatusLijst[i].address && a.output == AudioStatusLijst[i].output &&
                                a.templateNr >= activeMenu * 6 && a.templateNr <= activeMenu * 6 + 5);
                            for (int j = 0; j < audioStatusLijst.Count; j++)
                            {
                                // Every stored audio status is flagged as updated before it is
                                // pushed to the control.
                                audioStatusLijst[j].update = true;
                                audioStatusLijst[j].statusAudio.onOff = audioStatusArray[i * 4];
                                audioStatusLijst[j].statusAudio.volume = audioStatusArray[i * 4 + 1];
                                audioStatusLijst[j].statusAudio.source = audioStatusArray[i * 4 + 2];
                                audioStatusLijst[j].statusAudio.preset = audioStatusArray[i * 4 + 3];
                                TriggerUserControls(audioStatusLijst[j]);
                            }
                        }


                    }
                    catch {
                        
                    }
                }
            }
            tmrAudioStatus.Start();
        }

        /// <summary>
        /// Temperatuurtimer. Ophalen van max temp.
        /// </summary>
        private void tmrTempStatus_Tick(object sender, EventArgs e)
        {
            if (!isConnected) return;
            if (datas.itemVars.Count == 0) return;
            // Stopped while working; the interval set below decides when the next slot is read.
            tmrTempStatus.Stop();
            int i4 = 0;
            bool noConnection = false;
            // Global template number of the slot handled this tick.
            int template = activeMenu * 6 + TempStatusNr;
            // At slot 0 of each round the klok temperature maximum is read as well.
            if (TempStatusNr == 0)
            {
                actionVar maxTempStatus = new actionVar();
                maxTempStatus.address = 91;
                // The zone comes from itemVars[0], the first template of the first page, whatever
                // page is showing.
                maxTempStatus.output = (byte)datas.itemVars[0].clockTempZone;
                do
                {
                } while (GK7000.Lan.Com.IsLanConnect());
                // The counter is checked before each LanAskTempMax call, so at most datas.poging −
                // 1 calls are made, 9 with the value set in Load; reaching the limit sets
                // noConnection and leaves the klok widget unchanged.
                do
                {
                    i4++;
                    if (i4 == datas.poging)
                    {
                        noConnection = true;
                        break;
                    }
                } while (!GK7000.Lan.Com.LanAskTempMax(maxTempStatus));
                if (!noConnection)
                {
                    // The result goes to the tempwidget of klok2 on a four-tile page and of klok
                    // otherwise.
                    if (aantalTemplates == 4)
                    {
                        klok2.tempwidget.UpdateMax(maxTempStatus);
                    }
                    else
                    {
                        klok.tempwidget.UpdateMax(maxTempStatus);
                    }
                }
            }

	        // Only a temperature slot whose first action has address 91 is queried; the result is
	        // pushed through TriggerUserControls to the slot's temperature control.
	        if (datas.itemVars[template].templateType == 2 || datas.itemVars[template].templateType == 12)
	        {
                    int i = template * 4;
                    {
                        do
                        {
                        } while (GK7000.Lan.Com.IsLanConnect());
                        if (datas.actionVars[i].address == 91)
                        {
                            // The tile's query counts its own tries, apart from the clock's.
                            i4 = 0;
                            noConnection = false;
                            do
                            {
                                i4++;
                                if (i4 == datas.poging)
                                {
                                    noConnection = true;
                                    break;
                                }
                            } while (!GK7000.Lan.Com.LanAskTempMax(datas.actionVars[i]));
                            if (noConnection) { }
                            else
                            {
                                TriggerUserControls(datas.actionVars[i]);
                            }
                        }
                    }

            }
            // Advances the slot cursor: slots follow each other 50 ms apart, and after the last
            // one the cursor returns to 0 and the next round waits 60000 ms. With six tiles, slots
            // 0 to 5 are read in about a quarter second, then one minute passes.
            TempStatusNr++;
            if (TempStatusNr == aantalTemplates)
            {
                tmrTempStatus.Interval = 60000;
                TempStatusNr = 0;
            }
            else
            {
                tmrTempStatus.Interval = 50;
            }
            tmrTempStatus.Start();
        }

        private void tmrConnectionStatus_Tick(object sender, EventArgs e)
        {
            tmrConnectionStatus.Stop();
            // Stores the result of canCom.IsConnectedClose; when it is false and auto-detect is
            // on, LanAutoDetect runs again.
            isConnected = canCom.IsConnectedClose();
            if (!isConnected && datas.Settings.autoDetect)
            {
                GK7000.Lan.Com.LanAutoDetect();
            }
            // After the first 10 ms tick the check repeats every 5 s.
            tmrConnectionStatus.Interval = 5000;
            tmrConnectionStatus.Start();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Keeps panTouch centered in panBack after a resize.
            panTouch.Top = (panBack.Height - panTouch.Height) / 2;
            panTouch.Left = (panBack.Width - panTouch.Width) / 2;
        }

        private void tmrLicense_Tick(object sender, EventArgs e)
        {
            // The license timer's only effect is to stop itself.
            tmrLicense.Enabled = false;
        }

        private void mouseGestures_Gesture(object sender, MouseGestures.MouseGestureEventArgs e)
        {
            // Left swipe shows the next page and right swipe the previous one, wrapping within
            // aantalMenus: with 3 pages, page 2 plus left gives 0 and page 0 plus right gives 2.
            // Every timer is stopped and all tiles hidden before the rebuild, and the new page's
            // builders enable the timers it needs.
            if (e.Gesture.Motions == "L")
            {
                // Page swipes are ignored until LoadUserControls has set go.
                if (go)
                {
                    activeMenu++;
                    if (activeMenu == aantalMenus)
                    {
                        {
                            activeMenu = 0;
                        }
                    }
                    DisableAllTimers();
                    HideAll();
                    MenuClick(activeMenu);
                    HandleNavigationDots();
                    mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, UIntPtr.Zero); //left mouse button down on cursor's position
                    mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero); //left mouse button up on cursor's position
                }

            }
            else if (e.Gesture.Motions == "R")
            {
                if (go)
                {
                    activeMenu--;
                    if (activeMenu == -1)
                    {
                        activeMenu = (aantalMenus - 1);
                    }
                    DisableAllTimers();
                    HideAll();
                    MenuClick(activeMenu);
                    HandleNavigationDots();
                    mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, UIntPtr.Zero); //left mouse button down on cursor's position
                    mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero); //left mouse button up on cursor's position
                }
            }
            else if (e.Gesture.Motions == "D")
            {
                // Up and down swipes only send the synthetic click at the cursor.
                mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, UIntPtr.Zero); //left mouse button down on cursor's position
                mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero); //left mouse button up on cursor's position
            }
            else if (e.Gesture.Motions == "U")
            {
                mouse_event(MOUSEEVENTF_LEFTDOWN, 0, 0, 0, UIntPtr.Zero); //left mouse button down on cursor's position
                mouse_event(MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero); //left mouse button up on cursor's position
            }
        }
        /// <summary>
        /// Raw user32 import, reached only through the wrapper below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        static extern void mouse_event_user32(uint dwFlags, uint dx, uint dy, uint dwData, UIntPtr dwExtraInfo);

        // Without user32 (Mono on Linux) there is no synthetic click to send.
        static void mouse_event(uint dwFlags, uint dx, uint dy, uint dwData, UIntPtr dwExtraInfo)
        {
            // A missing library or entry point is swallowed, so the click is simply not sent.
            try { mouse_event_user32(dwFlags, dx, dy, dwData, dwExtraInfo); }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }

        public void Setup()
        {
            // Timers are stopped before the password prompt; a page rebuilt below enables again
            // the timers its tiles need.
            config = new Config();
            DisableAllTimers();


            if (datas.Settings.password != 0)
            {
                Password password = new Password();
                DialogResult resultPassword = password.ShowDialog();
                if (resultPassword == DialogResult.No)
                {
                    return;
                }
            }

            // OK writes the current settings to setup.xml, reloads configGK.xml and the audio
            // files, reconnects, rechecks the license and rebuilds the current page; Cancel only
            // rebuilds the current page.
            DialogResult result = config.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                SaveXmlSetup();
                // Load results are not acted on; a failed configGK.xml reload has already shown
                // its message.
                if (!LoadXmlConfig()) { }
                if (!LoadXmlAudio()) { }
                // Scroll position is reset along with the reloaded configuration.
                vscrollLoc = 0;
                StartConnection();
                CheckLicense();
                HideAll();
                MenuClick(activeMenu);
                HandleNavigationDots();
            }
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                HideAll();
                config.Close();
                MenuClick(activeMenu);
                HandleNavigationDots();
            }
        }

        private void checkBackground()
        {
            // layoutColor 1 gives no image and a dark gray back color, 2 loads the embedded white
            // background from the assembly stored in datas.a, and any other value leaves the
            // background as it is.
            if (datas.Settings.layoutColor == 1) //huidige instelling is zwart
            {
                this.BackgroundImage = null;
                this.BackColor = Color.FromArgb(45, 45, 45);
            }
            else if (datas.Settings.layoutColor == 2) //huidige instelling is wit, dus background is bitmap 'whitebackground'
            {
                this.BackgroundImage = new Bitmap(datas.a.GetManifestResourceStream("MaxTool.GK7000User.Resources.WhiteBackground.png"));
                this.BackColor = Color.FromArgb(194, 208, 208);
            }
        }

        private void HandleNavigationDots()
        {
            // Tells the klok widget of the current layout which page is active; with no layout
            // built, aantalTemplates is 0 and nothing is updated.
            if (aantalTemplates == 6)
            {
                klok.SetNavigationDots(this.activeMenu);
            }
            else if (aantalTemplates == 4)
            {
                klok2.SetNavigationDots(this.activeMenu);
            }
        }

        public void Navigate(int page)
        {
            // Jumps straight to the given page: tiles are hidden with the background removed, then
            // the page is rebuilt and the navigation dots updated.
            SetBackgroundImage(false);
            this.HideAll();
            SetBackgroundImage(true);
            this.activeMenu = page;
            MenuClick(this.activeMenu);
            HandleNavigationDots();
        }

        public void SetBackgroundImage(bool choice)
        {
            // false clears the image; true reapplies the layoutColor background through
            // checkBackground, and backgroundBool keeps the last choice.
            backgroundBool = choice;
            if (backgroundBool)
            {
                checkBackground();
            }
            else
            {
                this.BackgroundImage = null;
            }
        }
    }
}
