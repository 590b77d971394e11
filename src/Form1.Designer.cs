using System;

namespace MaxTool
{
    partial class Form1 : System.Windows.Forms.Form
    {
        [System.Runtime.InteropServices.DllImport("User32")]
        private extern static int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);
        private const int MF_BYPOSITION = 0x400;
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern int GetMenuItemCount(IntPtr hWnd);
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        internal System.Windows.Forms.ImageList imgListSmall;
        internal System.Windows.Forms.ImageList imgListLarge;
        internal System.Windows.Forms.ImageList imgItemsSmall;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        internal System.Windows.Forms.ImageList imgItemsLarge;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        public System.Windows.Forms.Timer tmrStatusbar;
        private System.Windows.Forms.ToolStripMenuItem mnuLanSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuOptions;
        private System.Windows.Forms.ToolStripMenuItem mnuNew;
        private System.Windows.Forms.Panel panStatus;
        private System.Windows.Forms.Panel panRight;
        private System.Windows.Forms.Label tsMaxTool;
        private System.Windows.Forms.Label Com;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem mnuProjectCom;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuDatabase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuWebsite;
        private System.Windows.Forms.ToolStripMenuItem mnuManual;
        private System.Windows.Forms.ToolStripMenuItem mnuManualWeb;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.Panel panelList;
        private System.Windows.Forms.ToolStrip tsNavigation;
        private System.Windows.Forms.ToolStripButton navModules;
        private System.Windows.Forms.ToolStripButton navButtons;
        private System.Windows.Forms.ToolStripButton navMoods;
        private System.Windows.Forms.ToolStripButton navPrograms;
        private System.Windows.Forms.ToolStripButton navTemp;
        private System.Windows.Forms.ToolStripButton navTempMoods;
        private System.Windows.Forms.ToolStripButton navStatusled;
        private System.Windows.Forms.ToolStripDropDownButton navDiagnose;
        private System.Windows.Forms.ToolStripMenuItem navVersion;
        private System.Windows.Forms.ToolStripMenuItem navClock;
        private System.Windows.Forms.ToolStripMenuItem navLdr;
        private System.Windows.Forms.ToolStripMenuItem navRegime;
        private System.Windows.Forms.ToolStripDropDownButton navTouchDropdown;
        private System.Windows.Forms.ToolStripMenuItem navTouchSetup;
        private System.Windows.Forms.ToolStripMenuItem navTouch;
        private System.Windows.Forms.ToolStripMenuItem mnuImportAmbiancePro;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton navConditions;
        private System.Windows.Forms.ToolStripComboBox tsComboLanguages;
        //user controls 
        private MaxTool.Buttons.UCDallasButtons ucDallasKnoppen;
        private MaxTool.MaxTemp.UCMaxTempUser ucTempUser;
        private MaxTool.MaxTemp.UCMaxTempSferen ucTempSferen;
        private MaxTool.Leds.UCStatusLeds ucStatusLeds;
        private MaxTool.Configuration.UCConfig ucConfig;
        private MaxTool.Prog.UCProg ucProg;
        private MaxTool.Diagnose.UCDiagLdr ucDiagLdr;
        private MaxTool.Diagnose.UCDiagClock ucDiagClock;
        private MaxTool.Diagnose.UCDiagVersion ucDiagVersion;
        private MaxTool.Diagnose.UCDiagRegime ucDiagRegime;
        private MaxTool.ComAll.ComAll comAll;
        public static MaxTool.Com.Can.Lan.LanCom canCom;

        /// <summary>
        /// Verwijderen van alle gebruikte resources.
        /// </summary>
        /// <param name="disposing">True als beheerde resources moeten worden verwijderd; anders False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Vereiste methode voor Designer-ondersteuning - wijzig de inhoud van deze methode niet
        /// met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.imgItemsSmall = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuProjectCom = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportAmbiancePro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLanSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebsite = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManual = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuManualWeb = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsComboLanguages = new System.Windows.Forms.ToolStripComboBox();
            this.imgListSmall = new System.Windows.Forms.ImageList(this.components);
            this.imgListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imgItemsLarge = new System.Windows.Forms.ImageList(this.components);
            this.tmrStatusbar = new System.Windows.Forms.Timer(this.components);
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.panStatus = new System.Windows.Forms.Panel();
            this.panRight = new System.Windows.Forms.Panel();
            this.tsMaxTool = new System.Windows.Forms.Label();
            this.Com = new System.Windows.Forms.Label();
            this.panelList = new System.Windows.Forms.Panel();
            this.tsNavigation = new System.Windows.Forms.ToolStrip();
            this.navModules = new System.Windows.Forms.ToolStripButton();
            this.navButtons = new System.Windows.Forms.ToolStripButton();
            this.navMoods = new System.Windows.Forms.ToolStripButton();
            this.navPrograms = new System.Windows.Forms.ToolStripButton();
            this.navTemp = new System.Windows.Forms.ToolStripButton();
            this.navTempMoods = new System.Windows.Forms.ToolStripButton();
            this.navConditions = new System.Windows.Forms.ToolStripButton();
            this.navStatusled = new System.Windows.Forms.ToolStripButton();
            this.navDiagnose = new System.Windows.Forms.ToolStripDropDownButton();
            this.navVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.navClock = new System.Windows.Forms.ToolStripMenuItem();
            this.navLdr = new System.Windows.Forms.ToolStripMenuItem();
            this.navRegime = new System.Windows.Forms.ToolStripMenuItem();
            this.navTouchDropdown = new System.Windows.Forms.ToolStripDropDownButton();
            this.navTouchSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.navTouch = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.panStatus.SuspendLayout();
            this.panRight.SuspendLayout();
            this.panelList.SuspendLayout();
            this.tsNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgItemsSmall
            // 
            this.imgItemsSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgItemsSmall.ImageStream")));
            this.imgItemsSmall.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgItemsSmall.Images.SetKeyName(0, "");
            this.imgItemsSmall.Images.SetKeyName(1, "");
            this.imgItemsSmall.Images.SetKeyName(2, "");
            this.imgItemsSmall.Images.SetKeyName(3, "");
            this.imgItemsSmall.Images.SetKeyName(4, "");
            this.imgItemsSmall.Images.SetKeyName(5, "tb_Button.bmp");
            this.imgItemsSmall.Images.SetKeyName(6, "tb_Check.bmp");
            this.imgItemsSmall.Images.SetKeyName(7, "tb_CheckList.bmp");
            this.imgItemsSmall.Images.SetKeyName(8, "tb_Combo.bmp");
            this.imgItemsSmall.Images.SetKeyName(9, "tb_DateTime.bmp");
            this.imgItemsSmall.Images.SetKeyName(10, "DisplaySmall.bmp");
            this.imgItemsSmall.Images.SetKeyName(11, "UpdateSmall.BMP");
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 600);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(87, 24);
            this.button1.TabIndex = 16;
            this.button1.Text = "Wis";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.DarkGray;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.mnuSettings,
            this.mnuHelp,
            this.tsComboLanguages});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip1.Size = new System.Drawing.Size(1153, 27);
            this.menuStrip1.TabIndex = 200;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.OpenToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.printToolStripMenuItem,
            this.toolStripSeparator4,
            this.mnuProjectCom,
            this.mnuImportAmbiancePro,
            this.toolStripSeparator1,
            this.mnuDatabase,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 23);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // mnuNew
            // 
            this.mnuNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuNew.Image")));
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.mnuNew.Size = new System.Drawing.Size(216, 22);
            this.mnuNew.Text = "New project";
            this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenToolStripMenuItem.Image")));
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.OpenToolStripMenuItem.Text = "Open project";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OpenToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.saveToolStripMenuItem.Text = "Save project";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.saveAsToolStripMenuItem.Text = "Save project As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(213, 6);
            // 
            // mnuProjectCom
            // 
            this.mnuProjectCom.Checked = true;
            this.mnuProjectCom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuProjectCom.Image = global::MaxTool.Properties.Resources.RefshOver;
            this.mnuProjectCom.Name = "mnuProjectCom";
            this.mnuProjectCom.Size = new System.Drawing.Size(216, 22);
            this.mnuProjectCom.Text = "Versturen/Inlezen";
            this.mnuProjectCom.Click += new System.EventHandler(this.mnuProjectCom_Click);
            // 
            // mnuImportAmbiancePro
            // 
            this.mnuImportAmbiancePro.Name = "mnuImportAmbiancePro";
            this.mnuImportAmbiancePro.Size = new System.Drawing.Size(216, 22);
            this.mnuImportAmbiancePro.Text = "Importeren Ambiance PRO";
            this.mnuImportAmbiancePro.Click += new System.EventHandler(this.mnuImportAmbiancePro_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(213, 6);
            // 
            // mnuDatabase
            // 
            this.mnuDatabase.Image = global::MaxTool.Properties.Resources.database_1_up_24;
            this.mnuDatabase.Name = "mnuDatabase";
            this.mnuDatabase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.mnuDatabase.Size = new System.Drawing.Size(216, 22);
            this.mnuDatabase.Text = "Update database";
            this.mnuDatabase.Click += new System.EventHandler(this.mnuDatabase_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(213, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // mnuSettings
            // 
            this.mnuSettings.BackColor = System.Drawing.Color.Transparent;
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLanSettings,
            this.mnuOptions});
            this.mnuSettings.Name = "mnuSettings";
            this.mnuSettings.Size = new System.Drawing.Size(61, 23);
            this.mnuSettings.Text = "Settings";
            // 
            // mnuLanSettings
            // 
            this.mnuLanSettings.Name = "mnuLanSettings";
            this.mnuLanSettings.Size = new System.Drawing.Size(118, 22);
            this.mnuLanSettings.Text = "LAN";
            this.mnuLanSettings.Click += new System.EventHandler(this.mnuSettingsLan_Click);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.O)));
            this.mnuOptions.ShowShortcutKeys = false;
            this.mnuOptions.Size = new System.Drawing.Size(118, 22);
            this.mnuOptions.Text = "Options...";
            this.mnuOptions.Click += new System.EventHandler(this.mnuOptions_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWebsite,
            this.mnuManual,
            this.mnuManualWeb,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 23);
            this.mnuHelp.Text = "Help";
            // 
            // mnuWebsite
            // 
            this.mnuWebsite.Name = "mnuWebsite";
            this.mnuWebsite.Size = new System.Drawing.Size(170, 22);
            this.mnuWebsite.Text = "Welvarel website";
            this.mnuWebsite.Click += new System.EventHandler(this.mnuWebsite_Click);
            // 
            // mnuManual
            // 
            this.mnuManual.Name = "mnuManual";
            this.mnuManual.Size = new System.Drawing.Size(170, 22);
            this.mnuManual.Text = "Manual";
            this.mnuManual.Click += new System.EventHandler(this.mnuManual_Click);
            // 
            // mnuManualWeb
            // 
            this.mnuManualWeb.Name = "mnuManualWeb";
            this.mnuManualWeb.Size = new System.Drawing.Size(170, 22);
            this.mnuManualWeb.Text = "Manual webserver";
            this.mnuManualWeb.Click += new System.EventHandler(this.mnuManualWeb_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Size = new System.Drawing.Size(170, 22);
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // tsComboLanguages
            // 
            this.tsComboLanguages.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsComboLanguages.BackColor = System.Drawing.SystemColors.Control;
            this.tsComboLanguages.Items.AddRange(new object[] {
            "Nederlands",
            "Français",
            "Dansk",
            "English",
            "Español",
            "Ελληνικά",
            "Polski"});
            this.tsComboLanguages.Margin = new System.Windows.Forms.Padding(1, 0, 3, 0);
            this.tsComboLanguages.Name = "tsComboLanguages";
            this.tsComboLanguages.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsComboLanguages.Size = new System.Drawing.Size(121, 23);
            this.tsComboLanguages.SelectedIndexChanged += new System.EventHandler(this.tsComboLanguages_SelectedIndexChanged);
            // 
            // imgListSmall
            // 
            this.imgListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSmall.ImageStream")));
            this.imgListSmall.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgListSmall.Images.SetKeyName(0, "ItemsSmall.BMP");
            this.imgListSmall.Images.SetKeyName(1, "ToolSmall.BMP");
            this.imgListSmall.Images.SetKeyName(2, "FolderSmall.bmp");
            // 
            // imgListLarge
            // 
            this.imgListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListLarge.ImageStream")));
            this.imgListLarge.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgListLarge.Images.SetKeyName(0, "contacts.ico");
            this.imgListLarge.Images.SetKeyName(1, "toolbox.ico");
            this.imgListLarge.Images.SetKeyName(2, "FolderLarge.BMP");
            // 
            // imgItemsLarge
            // 
            this.imgItemsLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgItemsLarge.ImageStream")));
            this.imgItemsLarge.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imgItemsLarge.Images.SetKeyName(0, "Diagnose.ico");
            this.imgItemsLarge.Images.SetKeyName(1, "vinger.ico");
            this.imgItemsLarge.Images.SetKeyName(2, "eiland.png");
            this.imgItemsLarge.Images.SetKeyName(3, "tijdlichtprogrammatie.ico");
            this.imgItemsLarge.Images.SetKeyName(4, "Weather.ico");
            this.imgItemsLarge.Images.SetKeyName(5, "Weather.ico");
            this.imgItemsLarge.Images.SetKeyName(6, "vinger.ico");
            this.imgItemsLarge.Images.SetKeyName(7, "clock.ico");
            this.imgItemsLarge.Images.SetKeyName(8, "kalender.ico");
            this.imgItemsLarge.Images.SetKeyName(9, "user.ico");
            this.imgItemsLarge.Images.SetKeyName(10, "0145taskedit.ico");
            this.imgItemsLarge.Images.SetKeyName(11, "233.ico");
            this.imgItemsLarge.Images.SetKeyName(12, "thermometer klein.jpg");
            this.imgItemsLarge.Images.SetKeyName(13, "Dashboard.ico");
            this.imgItemsLarge.Images.SetKeyName(14, "House-1.ico");
            this.imgItemsLarge.Images.SetKeyName(15, "eye.ico");
            this.imgItemsLarge.Images.SetKeyName(16, "home.ico");
            this.imgItemsLarge.Images.SetKeyName(17, "remotecontrol.ico");
            this.imgItemsLarge.Images.SetKeyName(18, "bulletballglassblue.ico");
            this.imgItemsLarge.Images.SetKeyName(19, "colors.ico");
            this.imgItemsLarge.Images.SetKeyName(20, "house_32.ico");
            this.imgItemsLarge.Images.SetKeyName(21, "house_config_32.ico");
            // 
            // tmrStatusbar
            // 
            this.tmrStatusbar.Tick += new System.EventHandler(this.tmrStatusbar_Tick);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(70, 22);
            this.toolStripLabel1.Text = "                     ";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(82, 22);
            this.toolStripLabel3.Text = "                         ";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(72, 22);
            this.toolStripButton3.Text = "Collapse";
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(65, 22);
            this.toolStripButton4.Text = "Expand";
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.AutoToolTip = false;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.SpringGreen;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton6.Text = "Print";
            // 
            // panStatus
            // 
            this.panStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panStatus.Controls.Add(this.panRight);
            this.panStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panStatus.Location = new System.Drawing.Point(0, 539);
            this.panStatus.Name = "panStatus";
            this.panStatus.Size = new System.Drawing.Size(1153, 25);
            this.panStatus.TabIndex = 202;
            // 
            // panRight
            // 
            this.panRight.Controls.Add(this.tsMaxTool);
            this.panRight.Controls.Add(this.Com);
            this.panRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panRight.Location = new System.Drawing.Point(784, 0);
            this.panRight.Name = "panRight";
            this.panRight.Size = new System.Drawing.Size(365, 21);
            this.panRight.TabIndex = 15;
            // 
            // tsMaxTool
            // 
            this.tsMaxTool.BackColor = System.Drawing.Color.LimeGreen;
            this.tsMaxTool.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tsMaxTool.ForeColor = System.Drawing.Color.White;
            this.tsMaxTool.Location = new System.Drawing.Point(272, 1);
            this.tsMaxTool.Name = "tsMaxTool";
            this.tsMaxTool.Size = new System.Drawing.Size(90, 19);
            this.tsMaxTool.TabIndex = 2;
            this.tsMaxTool.Text = "MaxTool";
            this.tsMaxTool.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Com
            // 
            this.Com.Location = new System.Drawing.Point(121, 3);
            this.Com.Name = "Com";
            this.Com.Size = new System.Drawing.Size(143, 16);
            this.Com.TabIndex = 1;
            this.Com.Text = "COM5 (9600-8-N-One)";
            this.Com.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelList
            // 
            this.panelList.BackColor = System.Drawing.Color.DarkGray;
            this.panelList.Controls.Add(this.tsNavigation);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelList.Location = new System.Drawing.Point(0, 27);
            this.panelList.Name = "panelList";
            this.panelList.Size = new System.Drawing.Size(1153, 80);
            this.panelList.TabIndex = 43;
            // 
            // tsNavigation
            // 
            this.tsNavigation.BackColor = System.Drawing.Color.DimGray;
            this.tsNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsNavigation.GripMargin = new System.Windows.Forms.Padding(0);
            this.tsNavigation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNavigation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navModules,
            this.navButtons,
            this.navMoods,
            this.navPrograms,
            this.navTemp,
            this.navTempMoods,
            this.navConditions,
            this.navStatusled,
            this.navDiagnose,
            this.navTouchDropdown});
            this.tsNavigation.Location = new System.Drawing.Point(0, 0);
            this.tsNavigation.Name = "tsNavigation";
            this.tsNavigation.Padding = new System.Windows.Forms.Padding(10);
            this.tsNavigation.Size = new System.Drawing.Size(1153, 80);
            this.tsNavigation.TabIndex = 0;
            this.tsNavigation.Text = "toolStrip1";
            // 
            // navModules
            // 
            this.navModules.AutoSize = false;
            this.navModules.BackColor = System.Drawing.Color.Gray;
            this.navModules.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navModules.ForeColor = System.Drawing.Color.White;
            this.navModules.Image = ((System.Drawing.Image)(resources.GetObject("navModules.Image")));
            this.navModules.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navModules.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navModules.Name = "navModules";
            this.navModules.Size = new System.Drawing.Size(90, 57);
            this.navModules.Text = "Modules";
            this.navModules.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navModules.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navButtons
            // 
            this.navButtons.AutoSize = false;
            this.navButtons.BackColor = System.Drawing.Color.Gray;
            this.navButtons.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navButtons.ForeColor = System.Drawing.Color.White;
            this.navButtons.Image = ((System.Drawing.Image)(resources.GetObject("navButtons.Image")));
            this.navButtons.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navButtons.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navButtons.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navButtons.Name = "navButtons";
            this.navButtons.Size = new System.Drawing.Size(90, 57);
            this.navButtons.Text = "Knoppen";
            this.navButtons.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navButtons.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navMoods
            // 
            this.navMoods.AutoSize = false;
            this.navMoods.BackColor = System.Drawing.Color.Gray;
            this.navMoods.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navMoods.ForeColor = System.Drawing.Color.White;
            this.navMoods.Image = ((System.Drawing.Image)(resources.GetObject("navMoods.Image")));
            this.navMoods.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navMoods.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navMoods.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navMoods.Name = "navMoods";
            this.navMoods.Size = new System.Drawing.Size(90, 57);
            this.navMoods.Text = "Sferen";
            this.navMoods.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navMoods.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navPrograms
            // 
            this.navPrograms.AutoSize = false;
            this.navPrograms.BackColor = System.Drawing.Color.Gray;
            this.navPrograms.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navPrograms.ForeColor = System.Drawing.Color.White;
            this.navPrograms.Image = ((System.Drawing.Image)(resources.GetObject("navPrograms.Image")));
            this.navPrograms.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navPrograms.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navPrograms.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navPrograms.Name = "navPrograms";
            this.navPrograms.Size = new System.Drawing.Size(90, 57);
            this.navPrograms.Text = "Programmaties";
            this.navPrograms.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navPrograms.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navTemp
            // 
            this.navTemp.AutoSize = false;
            this.navTemp.BackColor = System.Drawing.Color.Gray;
            this.navTemp.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navTemp.ForeColor = System.Drawing.Color.White;
            this.navTemp.Image = ((System.Drawing.Image)(resources.GetObject("navTemp.Image")));
            this.navTemp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navTemp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navTemp.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navTemp.Name = "navTemp";
            this.navTemp.Size = new System.Drawing.Size(90, 57);
            this.navTemp.Text = "Temperatuur";
            this.navTemp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navTemp.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navTempMoods
            // 
            this.navTempMoods.AutoSize = false;
            this.navTempMoods.BackColor = System.Drawing.Color.Gray;
            this.navTempMoods.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navTempMoods.ForeColor = System.Drawing.Color.White;
            this.navTempMoods.Image = ((System.Drawing.Image)(resources.GetObject("navTempMoods.Image")));
            this.navTempMoods.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navTempMoods.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navTempMoods.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navTempMoods.Name = "navTempMoods";
            this.navTempMoods.Size = new System.Drawing.Size(90, 57);
            this.navTempMoods.Text = "Tempsferen";
            this.navTempMoods.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navTempMoods.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navConditions
            // 
            this.navConditions.AutoSize = false;
            this.navConditions.BackColor = System.Drawing.Color.Gray;
            this.navConditions.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navConditions.ForeColor = System.Drawing.Color.White;
            this.navConditions.Image = ((System.Drawing.Image)(resources.GetObject("navConditions.Image")));
            this.navConditions.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navConditions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navConditions.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navConditions.Name = "navConditions";
            this.navConditions.Size = new System.Drawing.Size(90, 57);
            this.navConditions.Text = "Condities";
            this.navConditions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navConditions.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navStatusled
            // 
            this.navStatusled.AutoSize = false;
            this.navStatusled.BackColor = System.Drawing.Color.Gray;
            this.navStatusled.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.navStatusled.ForeColor = System.Drawing.Color.White;
            this.navStatusled.Image = ((System.Drawing.Image)(resources.GetObject("navStatusled.Image")));
            this.navStatusled.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navStatusled.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navStatusled.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navStatusled.Name = "navStatusled";
            this.navStatusled.Size = new System.Drawing.Size(90, 57);
            this.navStatusled.Text = "Status Leds";
            this.navStatusled.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navStatusled.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navDiagnose
            // 
            this.navDiagnose.AutoSize = false;
            this.navDiagnose.BackColor = System.Drawing.Color.Gray;
            this.navDiagnose.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navVersion,
            this.navClock,
            this.navLdr,
            this.navRegime});
            this.navDiagnose.ForeColor = System.Drawing.Color.White;
            this.navDiagnose.Image = ((System.Drawing.Image)(resources.GetObject("navDiagnose.Image")));
            this.navDiagnose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navDiagnose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navDiagnose.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navDiagnose.Name = "navDiagnose";
            this.navDiagnose.Size = new System.Drawing.Size(90, 57);
            this.navDiagnose.Text = "Diagnose";
            this.navDiagnose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navDiagnose.ToolTipText = "Diagnose";
            // 
            // navVersion
            // 
            this.navVersion.BackColor = System.Drawing.Color.Gray;
            this.navVersion.ForeColor = System.Drawing.Color.White;
            this.navVersion.Name = "navVersion";
            this.navVersion.Size = new System.Drawing.Size(115, 22);
            this.navVersion.Text = "Versie";
            this.navVersion.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navClock
            // 
            this.navClock.BackColor = System.Drawing.Color.Gray;
            this.navClock.ForeColor = System.Drawing.Color.White;
            this.navClock.Name = "navClock";
            this.navClock.Size = new System.Drawing.Size(115, 22);
            this.navClock.Text = "Klok";
            this.navClock.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navLdr
            // 
            this.navLdr.BackColor = System.Drawing.Color.Gray;
            this.navLdr.ForeColor = System.Drawing.Color.White;
            this.navLdr.Name = "navLdr";
            this.navLdr.Size = new System.Drawing.Size(115, 22);
            this.navLdr.Text = "Lichtcel";
            this.navLdr.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navRegime
            // 
            this.navRegime.BackColor = System.Drawing.Color.Gray;
            this.navRegime.ForeColor = System.Drawing.Color.White;
            this.navRegime.Name = "navRegime";
            this.navRegime.Size = new System.Drawing.Size(115, 22);
            this.navRegime.Text = "Regime";
            this.navRegime.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navTouchDropdown
            // 
            this.navTouchDropdown.AutoSize = false;
            this.navTouchDropdown.BackColor = System.Drawing.Color.Gray;
            this.navTouchDropdown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.navTouchSetup,
            this.navTouch});
            this.navTouchDropdown.ForeColor = System.Drawing.Color.White;
            this.navTouchDropdown.Image = ((System.Drawing.Image)(resources.GetObject("navTouchDropdown.Image")));
            this.navTouchDropdown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.navTouchDropdown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.navTouchDropdown.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.navTouchDropdown.Name = "navTouchDropdown";
            this.navTouchDropdown.Size = new System.Drawing.Size(90, 57);
            this.navTouchDropdown.Text = "Touch";
            this.navTouchDropdown.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.navTouchDropdown.ToolTipText = "Diagnose";
            // 
            // navTouchSetup
            // 
            this.navTouchSetup.BackColor = System.Drawing.Color.Gray;
            this.navTouchSetup.ForeColor = System.Drawing.Color.White;
            this.navTouchSetup.Name = "navTouchSetup";
            this.navTouchSetup.Size = new System.Drawing.Size(141, 22);
            this.navTouchSetup.Text = "Touch setup";
            this.navTouchSetup.Click += new System.EventHandler(this.navigation_Click);
            // 
            // navTouch
            // 
            this.navTouch.BackColor = System.Drawing.Color.Gray;
            this.navTouch.ForeColor = System.Drawing.Color.White;
            this.navTouch.Name = "navTouch";
            this.navTouch.Size = new System.Drawing.Size(141, 22);
            this.navTouch.Text = "Touchscreen";
            this.navTouch.Click += new System.EventHandler(this.navigation_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1153, 564);
            this.Controls.Add(this.panelList);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.panStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panStatus.ResumeLayout(false);
            this.panRight.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.panelList.PerformLayout();
            this.tsNavigation.ResumeLayout(false);
            this.tsNavigation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
