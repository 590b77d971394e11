/*
 * Runs the main window. On load it reads the settings and applies the language. It stops if
 * another copy of itself or the touch program is running, reopens the last project when
 * configured, points the LAN link at the project's address and shows the modules page. Project
 * data lives in the static `datas` tables; the menu handlers reset, open, back up and save that
 * data through VarsLoad and VarsSave. navigation_Click keeps exactly one docked page control in
 * the form and swaps it on each click. The static progress helpers bracket every import or export:
 * they turn the link's keep-alive on and show a modal progress dialog. On the result they set the
 * per-item Max/File flags in EditVars, which FormClosing later reads to decide whether to ask
 * about saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Diagnostics;
using System.Threading;
using System.IO.Ports;
using System.IO;
using MaxTool.Classes;
using MaxTool.Moods;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using log4net;
using System.Deployment.Application;

using System.Drawing;
using MaxTool.MaxTemp;
using MaxTool.Buttons;
using MaxTool.Leds;
using MaxTool.Prog;
using MaxTool.Conditions;
using MaxTool.Com.Can.Lan;
using System.Reflection;


namespace MaxTool
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Logger for this form; ConfigureLog4Net moves its file output next to the executable
        /// before the first entry is written.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(Form1));

        /// <summary>
        /// Filled once in Form1_Load as major.minor.build of the running assembly, for example
        /// "3.2.17", and reused in every title bar update.
        /// </summary>
        private string version = "";

        //vars
        private static VarsSave varssaveform = new VarsSave();
        /// <summary>
        /// Its LoadDefault resets all project tables; its Load reads the project folder and returns
        /// the names of files it could not find.
        /// </summary>
        private VarsLoad varsloadform = new VarsLoad();
        //frames
        private Edit Editform = new Edit();
        /// <summary>
        /// The page last docked by navigation_Click; it is removed and disposed before the next
        /// page takes its place.
        /// </summary>
        private UserControl currentUserControl = null;

        public Form1()
        {
            // The controls must exist before logging starts, because later load steps read and set
            // them.
            InitializeComponent();
            ConfigureLog4Net();

        }
        /// <summary>
        /// Reads the log4net setup from the application configuration, then overrides two appenders
        /// by name; an appender that is absent from the configuration is simply skipped.
        /// </summary>
        private void ConfigureLog4Net()
        {
            log4net.Config.XmlConfigurator.Configure();
            // Folder of the running executable; the log file is placed in a "log" subfolder under
            // it.
            string exePath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

            // Haal de RollingFileAppender op
            var hierarchy = LogManager.GetRepository() as log4net.Repository.Hierarchy.Hierarchy;
            // The cast yields null when the repository is not the standard hierarchy, and then no
            // appender is adjusted.
            if (hierarchy != null)
            {
                var rollingFileAppender = hierarchy.Root.GetAppender("RollingFile") as log4net.Appender.RollingFileAppender;
                if (rollingFileAppender != null)
                {
                    // Points the rolling file at the "log" folder beside the executable, whatever
                    // file name the configuration gave.
                    rollingFileAppender.File = exePath + "\\log\\canmaxTool.log";
                    // Changed appender properties only take effect after ActivateOptions; without
                    // it the appender keeps its old file.
                    rollingFileAppender.ActivateOptions();
                }
                // Looks up the database appender by its configured name so its connection settings
                // can be replaced at startup.
                log4net.Appender.AdoNetAppender adoAppender = hierarchy.Root.GetAppender("MySQLAppender") as log4net.Appender.AdoNetAppender;
                if (adoAppender != null)
                {
                    adoAppender.ConnectionString = "datasource=localhost;port=33306;initial catalog=welvarel;persist security info=True;User ID=root;Password=YOUR_PASSWORD;Connection Timeout=15";
                    // Reopens the database appender with the new connection settings.
                    adoAppender.ActivateOptions();
                }

            }
            // First log entry; it goes through the appenders as adjusted above.
            log.Info("Application Start");

            // Stel de naam van de hoofdthread in
            Thread.CurrentThread.Name = "main";
        }


        #region functies en methodes 
        //
        // private functions and methods
        //
        private bool IsApplicationAlreadyRunning(string program)
        {
            Process[] ProcessObj;
            // The list includes the current process, so it always has at least one entry when the
            // name is this program's own.
            ProcessObj = Process.GetProcessesByName(program);
            // More than one entry under this program's own name means a second copy is starting;
            // the new copy closes itself and reports true so Form1_Load stops.
            if (ProcessObj.Length > 1 && program == "Welvarel Evolution PRO")//max tool
            {
                MessageBox.Show("Welvarel Evolution PRO already running ! \n\n Welvarel Evolution PRO will be closed.", "Welvarel Evolution PRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Close is called from inside Load; the return value lets the caller skip the
                // remaining load steps.
                Close();
                return true;

            }
            // For the touch program any single running instance is enough to close this window.
            if (ProcessObj.Length == 1 && program == "PROTouch")
            {
                MessageBox.Show("PROTouch is running ! \n\n Welvarel Evolution PRO will be closed.", "Welvarel Evolution PRO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The order matters here. Settings must be loaded before the language and the LAN address
        /// are applied, because both read SettingsVars[0]. Project defaults are loaded before a
        /// saved project is opened over them.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Globale dynamische analoge variabelen maken zodat we ze kunnen afprinten in settings en eventueel later vrij kunnen aanmaken 
            datas.AnalogMaxVars.Add(new analogAdVar("LDR", 0, 1));
            // Makes the form keep the position the system gives it instead of the designer's
            // CenterScreen value.
            this.StartPosition = FormStartPosition.Manual;
            // 0 means no project folder is loaded; OpenProject and SaveAsOnExit set it to 1, and
            // the touch start below depends on it.
            datas.projectload = 0;
            // Fills datas.SettingsVars; every SettingsVars[0] read below depends on this call.
            loadSettingsVars.Load();//laden settings.xml
            Translator.SetLanguage(datas.SettingsVars[0].taal);
            // Starts from an empty default project so the pages work even when no project is
            // opened.
            varsloadform.LoadDefault();
            // Also writes the setting back and relabels all menus and navigation buttons in the
            // chosen language.
            SetTaal(datas.SettingsVars[0].taal);
            // The check closes the form itself when it finds a conflict, and loading stops there.
            if (IsApplicationAlreadyRunning("Welvarel Evolution PRO")) return;
            // Each check closes the window itself on a conflict, so loading stops there.
            if (IsApplicationAlreadyRunning("PROTouch")) return;
            // Shows the auto-save state from the settings just loaded.
            AutoSaveColor();
            version = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." + Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();

            this.Text = "Welvarel Evolution PRO " + version;

            // Save stays disabled until a project folder is known; OpenProject and SaveAsOnExit
            // enable it.
            saveToolStripMenuItem.Enabled = false;

            // Reopens the last project only when startProject is 1 and a path is stored. Without a
            // project, autoDetect is forced on so the LAN device is searched. OpenProject turns
            // autoDetect off again, unless the stored folder no longer exists and it returns
            // early.
            if (datas.SettingsVars[0].startProject == 1 && datas.SettingsVars[0].projectPath != null && datas.SettingsVars[0].projectPath != "")
            {
                // Settings are read again right before the project is opened.
                loadSettingsVars.Load();//laden settings.xml
                OpenProject(datas.SettingsVars[0].projectPath);
            }
            else
            {
                datas.SettingsVars[0].autoDetect = 1;
            }
            if (datas.SettingsVars[0].autoDetect == 1)
            {
                // Searches the LAN for the device; it runs before SetLanPort, which then copies
                // the project's address into the settings.
                MaxTool.Com._General.LanAutoDetect();
            }
            // Also creates the canCom link that the progress helpers use, so it must run before
            // any import or export.
            SetLanPort();

            // als start MaxTouch is aang gevinkt en er is een project geladen start maxtouch
            if (datas.SettingsVars[0].startTouch == 1 && datas.projectload == 1)
            {
                // projectload is 1 here only if OpenProject found the project folder.
                StartMaxTouch();
            }
            else
            {
                // Without the touch screen, the modules page is the first page shown.
                GoToStartScreen();
            }
        }


        /// <summary>
        /// Asks about saving only when at least one EditVars entry has Max or File set and
        /// ExitApplication is false. For example, a single entry with File = 1 makes the dialog
        /// appear. All three answers cancel the close, so the window stays open after Save, Save As
        /// or Cancel.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // True means no entry has pending changes; either loop sets it false at the first
            // entry it finds.
            bool saveAs = true;
            for (int x = 0; x < datas.EditVars.Count; x++)
            {
                if (datas.EditVars[x].Max != 0)
                {
                    saveAs = false;
                    break;
                }
            }
            for (int x = 0; x < datas.EditVars.Count; x++)
            {
                if (datas.EditVars[x].File != 0)
                {
                    saveAs = false;
                    break;
                }

            }
            // ExitApplication set to true skips the question and lets the close go ahead.
            if (saveAs == false && datas.ExitApplication == false)
            {
                MaxTool.Exit.Exit exit = new MaxTool.Exit.Exit();
                DialogResult dlgexit = exit.ShowDialog();

                if (dlgexit == DialogResult.Cancel)
                {
                    // Cancel keeps the window open with nothing saved.
                    e.Cancel = true;
                }
                if (dlgexit == DialogResult.Yes)
                {
                    e.Cancel = true;
                    // Yes writes the project in place to its current folder.
                    SaveOnExit();
                }
                if (dlgexit == DialogResult.No)
                {
                    e.Cancel = true;
                    // No asks for a new folder first and saves the project there.
                    SaveAsOnExit();
                }
            }
        }
        /// <summary>
        /// Shows the touch screen without a border as a modal dialog owned by this window; this
        /// call blocks until it closes.
        /// </summary>
        private void StartMaxTouch()
        {
            GK7000.Touch f = new GK7000.Touch();
            f.FormBorderStyle = FormBorderStyle.None;

            f.ShowDialog(this);
            f = null;
        }

        /// <summary>
        /// Takes the page fields declared in the designer file out of the form. Pages built by
        /// navigation_Click are held in currentUserControl instead, and are removed there.
        /// </summary>
        private void UserControlsWissen()
        {
            this.Controls.Remove(ucDallasKnoppen);
            this.Controls.Remove(ucTempUser);
            this.Controls.Remove(ucTempSferen);
            this.Controls.Remove(ucStatusLeds);
            this.Controls.Remove(ucConfig);
            this.Controls.Remove(ucProg);
            this.Controls.Remove(ucDiagLdr);
            this.Controls.Remove(ucDiagClock);
            this.Controls.Remove(ucDiagVersion);
            this.Controls.Remove(ucDiagRegime);
        }


        /// <summary>
        /// Autosaves only when auto-save is on and the project path is neither empty nor "-";
        /// startExport and ReceiveOK call it.
        /// </summary>
        public static void SaveProject()
        {
            if (datas.SettingsVars[0].projectPath != "" && datas.SettingsVars[0].projectPath != "-" && datas.SettingsVars[0].autoSave == 1)
                varssaveform.Save();
        }

        /// <summary>
        /// Searches the first 100 ConversieVars for an entry whose To equals x and returns its Of
        /// as a byte. For example, an entry with To = 5 and Of = 17 makes Converteer(5) return 17.
        /// The first match wins, and 0 is returned when no entry matches.
        /// </summary>
        public byte Converteer(byte x)
        {
            for (int i = 0; i < 100; i++)
            {
                if (datas.ConversieVars[i].To == x)
                    return Convert.ToByte(datas.ConversieVars[i].Of);
            }
            return 0;

        }
        #region  >[Statusbalk]


        /// <summary>
        /// Progress is shown in the shared progress dialog, not in a status bar on this form.
        /// </summary>
        public void SetStatusBar(int value, int max, string text = "")
        {
            progressDialog.SetProgress(value, max,text);
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it re-calls itself through Invoke,
        /// which waits until the UI thread has started the timer.
        /// </summary>
        public void SetTimerStatusBar(int x)
        {
            // InvokeRequired required compares the thread ID of the calling thread to the thread ID of the creating thread that owns the control
            if (!this.InvokeRequired)
            {
                // Interval in milliseconds; the tick handler turns the timer off again, so it
                // fires only once.
                tmrStatusbar.Interval = x;
                tmrStatusbar.Enabled = true;
            }
            else
            {
                // The SetOneInt delegate matches this method's signature so it can be invoked on
                // the UI thread.
                this.Invoke(new SetOneInt(SetTimerStatusBar), new object[] { x });
            }
        }

        private void tmrStatusbar_Tick(object sender, EventArgs e)
        {
            // Makes the status timer one-shot: it stops at its first tick.
            tmrStatusbar.Enabled = false;
        }
        #endregion

        #region cursor
        /// <summary>
        /// Same marshalling as SetTimerStatusBar: the cursor is only changed on the thread that
        /// owns the form.
        /// </summary>
        public void SetCursorTo(System.Windows.Forms.Cursor x)
        {
            if (!this.InvokeRequired)
            {
                this.Cursor = x;
            }
            else
            {
                this.Invoke(new SetCursor(SetCursorTo), new object[] { x });
            }
        }
        #endregion
        /// <summary>
        /// Each module owns 12 output slots starting at mod * 12. The module type sets the first
        /// slot it does not use, and every slot from there to 11 is reset to defaults. For example,
        /// module index 2 of type 16 starts at 4, so slots 28 to 35 are reset.
        /// </summary>
        public static void ResetOngebruikteAdressen()
        {
            int adres;
            int x;
            for (int mod = 0; mod < datas.MaxNumberOfModules; mod++)
            {
                // Default output names are built from the 1-based module address.
                adres = mod + 1;
                int type = 255;
                // 12 means nothing is reset; types other than those listed below keep this value.
                int start = 12;

                // Address 255 marks an empty module position; its type stays 255, so all 12 of its
                // outputs are reset.
                if (datas.ConfigVars[mod].Adres != 255)
                {
                    type = Convert.ToInt16(datas.ConfigVars[mod].Type);
                }
                if (type == 8) start = 12;
                if (type == 16) start = 4;
                if (type == 24) start = 8;
                if (type == 4) start = 12;
                if (type == 255) start = 0;


                // Runs no times when start is 12.
                for (x = start; x < 12; x++)
                {
                    datas.UitgangVars[mod * 12 + x].Name = datas.GetDefaultOutputName(adres, x);
                    // Group 255 is used here as the value for an output with no group.
                    datas.UitgangVars[mod * 12 + x].Group = 255;
                    datas.UitgangVars[mod * 12 + x].Locks = 0;
                    datas.UitgangVars[mod * 12 + x].Icon = 0;
                    datas.UitgangVars[mod * 12 + x].GlobalName = "";//niet lezen uit database

                }


            }
        }
        #endregion

        #region menu
        /// <summary>
        /// Fills the grid again on every click, then shows the same Edit form instance without
        /// blocking.
        /// </summary>
        private void variabelenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Editform.FilldgvEdit();
            Editform.Show();
        }
        #endregion





        /// <summary>
        /// Turns the window back into an unsaved default project. It clears the path and turns
        /// auto-save off, so SaveProject no longer writes and the indicator turns red. It then runs
        /// the LAN setup and the start page again, just as a normal start does.
        /// </summary>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            // Project defaults are reloaded before the UI is reset so the new pages read empty
            // data.
            varsloadform.LoadDefault();
            datas.projectload = 0;
            datas.SettingsVars[0].projectPath = "";
            this.Text = "Welvarel Evolution PRO " + version;
            saveToolStripMenuItem.Enabled = false;
            UserControlsWissen();
            datas.SettingsVars[0].projectPath = "";
            datas.SettingsVars[0].autoSave = 0;
            AutoSaveColor();

            if (datas.SettingsVars[0].autoDetect == 1)
            {
                MaxTool.Com._General.LanAutoDetect();
            }
            SetLanPort();
            GoToStartScreen();
        }

        /// <summary>
        /// Defaults are loaded before the dialog opens, so even a cancelled dialog leaves the
        /// current project replaced by defaults.
        /// </summary>
        private void OpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            varsloadform.LoadDefault();
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            // Starts the dialog in the last project folder; it falls back to the program folder
            // when no path was ever stored.
            if (datas.SettingsVars[0].projectPath != null)
            {
                ofd.InitialDirectory = datas.SettingsVars[0].projectPath;
            }
            else
            {
                ofd.InitialDirectory = System.Windows.Forms.Application.StartupPath;
            }

            // The first filter entry only matches files named exactly max.mpr.
            ofd.Filter = "project file|max.mpr|(*.xml)|*.xml|(*.MOD)|*.MOD";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            // Several files may be picked, but only the folder of the first one is used.
            ofd.Multiselect = true;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the folder is kept; the loader reads the project from projectPath, not from
                // the chosen file.
                datas.SettingsVars[0].projectPath = System.IO.Path.GetDirectoryName(ofd.FileName);
                // Stores the new folder in the settings before opening, so the next start can
                // reopen it.
                varssaveform.SaveSettingsVars();
                OpenProject(datas.SettingsVars[0].projectPath);
                SetLanPort(); // zetten lan port , alle vars moeten bekend zijn -> oplsossing aanspreken vars
            }
        }

        /// <summary>
        /// A missing folder returns at once, leaving projectload and the title unchanged. Otherwise
        /// the project is loaded, unused outputs are reset, a backup is written, and auto-detect is
        /// turned off so the project's own address is used.
        /// </summary>
        private void OpenProject(string path)
        {
            AutoSaveColor();
            if (!Directory.Exists(path)) return;
            datas.projectload = 1;

            this.Text = "Welvarel Evolution PRO " + version + " - " + path;
            // Returns the names of the XML files that were missing; an empty list means all were
            // found.
            List<string> files = varsloadform.Load();

            entry.MakeEntrys(); // maken settings lijst en dynvars menus

            // Missing files are reported with one "- name" line each, but loading still goes on
            // with what was found.
            if (files.Count != 0)
            {
                string bestanden = "";
                for (int i = 0; i < files.Count; i++)
                {
                    bestanden += "\n- " + files[i];
                }
                MessageBox.Show("Opgelet ! \n\nVolgende XML bestanden zijn niet gevonden: \n" + bestanden, "Welvarel Evolution PRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Text = "Welvarel Evolution PRO " + version + " - " + datas.SettingsVars[0].projectPath;
            }
            // Runs after loading so outputs the module types do not use get default names and
            // settings again.
            ResetOngebruikteAdressen();

            saveToolStripMenuItem.Enabled = true;
            // The backup is taken right after a load, so it holds the files as they were when
            // opened.
            BackupProject(path);
            // From now on the address comes from the project rather than from a LAN search.
            datas.SettingsVars[0].autoDetect = 0;
            GoToStartScreen();
        }

        /// <summary>
        /// Replaces the _backup subfolder with copies of max.mpr and every top-level XML file. Any
        /// error is swallowed. If the old folder cannot be deleted, CreateDirectory still succeeds
        /// on it and the copies overwrite files of the same name.
        /// </summary>
        private void BackupProject(string path)
        {
            string backupPath = Path.Combine(path, "_backup");
            if (Directory.Exists(backupPath))
            {
                try
                {
                    Directory.Delete(backupPath, true);
                }
                catch (Exception)
                {
                }
            }

            // max.mpr is copied first in the same try block, so when it is missing, File.Copy
            // throws and no XML file is copied either.
            try
            {
                // Maak backup directory
                Directory.CreateDirectory(backupPath);

                // Kopieer max.mpr bestand
                File.Copy(Path.Combine(path, "max.mpr"), Path.Combine(backupPath, "max.mpr"), true);

                // Kopieer alle XML-bestanden
                string[] xmlFiles = Directory.GetFiles(path, "*.xml");
                // GetFiles is not recursive, so files inside _backup itself are never copied.
                foreach (string xmlFile in xmlFiles)
                {
                    string fileName = Path.GetFileName(xmlFile);
                    File.Copy(Path.Combine(path, fileName), Path.Combine(backupPath, fileName), true);
                }
            }
            catch (Exception)
            {
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu Save writes the project in place, the same way as the Yes answer on exit.
            SaveOnExit();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAsOnExit();
        }

        private void SaveOnExit()
        {
            varssaveform.Save();
        }

        /// <summary>
        /// Preselects the current project folder. A cancelled dialog changes nothing. On OK the
        /// settings are written with the new folder first, then the whole project is saved there.
        /// </summary>
        public void SaveAsOnExit()
        {
            FolderBrowserDialog ofd = new FolderBrowserDialog();

            ofd.Description = Translator.Translate("txtChooseFolder");
            if (datas.SettingsVars[0].projectPath != null && datas.SettingsVars[0].projectPath != "")
            {
                ofd.SelectedPath = datas.SettingsVars[0].projectPath;
            }

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                datas.SettingsVars[0].projectPath = ofd.SelectedPath.ToString();
                // After Save As the window counts as having a loaded project, the same as after
                // OpenProject.
                datas.projectload = 1;
                varssaveform.SaveSettingsVars();
                this.Text = "Welvarel Evolution PRO " + version + " - " + datas.SettingsVars[0].projectPath;
                varssaveform.Save();
                //save new project
                saveToolStripMenuItem.Enabled = true;

            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which may ask about saving and cancel the close.
            Close();
        }
        /// <summary>
        /// Does nothing unless the program was installed through ClickOnce. A failed check shows a
        /// message and stops. An optional update asks OK/Cancel first, while a required one only
        /// informs. The update is then installed and the program restarts.
        /// </summary>
        private void InstallUpdateSyncWithInfo()
        {
            UpdateCheckInfo info = null;

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                ApplicationDeployment ad = ApplicationDeployment.CurrentDeployment;

                try
                {
                    info = ad.CheckForDetailedUpdate();
                }
                catch (DeploymentDownloadException dde)
                {
                    MessageBox.Show("The new version of the application cannot be downloaded at this time. \n\nPlease check your network connection, or try again later. Error: " + dde.Message);
                    return;
                }
                catch (InvalidDeploymentException ide)
                {
                    MessageBox.Show("Cannot check for a new version of the application. The ClickOnce deployment is corrupt. Please redeploy the application and try again. Error: " + ide.Message);
                    return;
                }
                catch (InvalidOperationException ioe)
                {
                    MessageBox.Show("This application cannot be updated. It is likely not a ClickOnce application. Error: " + ioe.Message);
                    return;
                }

                // info is set here, because every failed check returned above.
                if (info.UpdateAvailable)
                {
                    bool doUpdate = true;

                    if (!info.IsUpdateRequired)
                    {
                        DialogResult dr = MessageBox.Show("An update is available. Would you like to update the application now?", "Update Available", MessageBoxButtons.OKCancel);
                        if (!(DialogResult.OK == dr))
                        {
                            doUpdate = false;
                        }
                    }
                    else
                    {
                        // Display a message that the app MUST reboot. Display the minimum required version.
                        MessageBox.Show("This application has detected a mandatory update from your current " +
                            "version to version " + info.MinimumRequiredVersion.ToString() +
                            ". The application will now install the update and restart.",
                            "Update Available", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }

                    if (doUpdate)
                    {
                        try
                        {
                            ad.Update();
                            MessageBox.Show("The application has been upgraded, and will now restart.");
                            // Starts the updated version; this instance is shut down by Restart.
                            System.Windows.Forms.Application.Restart();
                        }
                        catch (DeploymentDownloadException dde)
                        {
                            MessageBox.Show("Cannot install the latest version of the application. \n\nPlease check your network connection, or try again later. Error: " + dde);
                            return;
                        }
                    }
                }
            }
        }




        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region configuratieMenu

        /// <summary>
        /// Only an OK result applies the new LAN settings, and it also clears the shown page.
        /// </summary>
        private void mnuSettingsLan_Click(object sender, EventArgs e)
        {
            LanPort frm_lanport = new LanPort();
            DialogResult result = frm_lanport.ShowDialog();
            if (result == DialogResult.OK)
                SetLanPort();
        }
        #endregion

        #region aanduidingen

        private void mnuLan_Click(object sender, EventArgs e)
        {
            SetLanPort();
        }
        /// <summary>
        /// Copies the project's IP address and port into the global settings and marks LAN as the
        /// link type. It saves the settings, clears the pages, and builds a new LanCom that
        /// replaces the static canCom. projectSettingsVars must already be loaded, which is why
        /// OpenToolStripMenuItem_Click calls this after OpenProject.
        /// </summary>
        private void SetLanPort()
        {
            this.Com.Text = "LAN (" + datas.projectSettingsVars[0].ipAddress + ")     ";
            datas.SettingsVars[0].ipAddress = datas.projectSettingsVars[0].ipAddress;
            datas.SettingsVars[0].ipPort = datas.projectSettingsVars[0].ipPort;
            datas.SettingsVars[0].comOrLan = 1;
            varssaveform.SaveSettingsVars();
            //reset de tabbladen normaal op modules
            UserControlsWissen();
            // Every later import or export goes through this instance, via startProgress and
            // StatusDefault.
            canCom = new LanCom(datas.projectSettingsVars[0].ipAddress, datas.projectSettingsVars[0].ipPort);
        }

        /// <summary>
        /// Overwrites the designer's fixed texts with the translations for the active language;
        /// Translator.SetLanguage must run first.
        /// </summary>
        private void SetLabels()
        {
            mnuProjectCom.Text = Translator.Translate("txtImport") + "/" + Translator.Translate("txtExport");
            mnuImportAmbiancePro.Text = Translator.Translate("txtImportAmbiance");
            navModules.Text = Translator.Translate("txtModules");
            navButtons.Text = Translator.Translate("txtButtons");
            navMoods.Text = Translator.Translate("txtMoods");
            navPrograms.Text = Translator.Translate("txtPrograms");
            navTemp.Text = Translator.Translate("txtTemperature");
            navTempMoods.Text = Translator.Translate("txtTempMoods");
            navStatusled.Text = Translator.Translate("txtStatusLeds");
            navDiagnose.Text = Translator.Translate("txtDiagnose");
            navVersion.Text = Translator.Translate("txtVersion");
            navLdr.Text = Translator.Translate("txtLDR");
            navClock.Text = Translator.Translate("txtClock");
            navRegime.Text = Translator.Translate("txtRegime");
            navTouchDropdown.Text = Translator.Translate("txtTouch");
            navTouchSetup.Text = Translator.Translate("txtTouchSetup");
            navTouch.Text = Translator.Translate("txtTouchscreen");
            navConditions.Text = Translator.Translate("txtConditions");

            fileToolStripMenuItem.Text = Translator.Translate("txtProject");
            mnuNew.Text = Translator.Translate("txtNew");
            OpenToolStripMenuItem.Text = Translator.Translate("txtOpen");
            saveToolStripMenuItem.Text = Translator.Translate("txtSave");
            saveAsToolStripMenuItem.Text = Translator.Translate("txtSaveAs");
            printToolStripMenuItem.Text = Translator.Translate("txtExportPDF");
            mnuProjectCom.Text = Translator.Translate("txtImport") + "/" + Translator.Translate("txtExport");
            mnuImportAmbiancePro.Text = Translator.Translate("txtImportAmbiance");
            mnuDatabase.Text = Translator.Translate("txtUpdateWeb");
            exitToolStripMenuItem.Text = Translator.Translate("txtExit");


            mnuSettings.Text = Translator.Translate("txtSettings");
            mnuLanSettings.Text = Translator.Translate("txtSettingsLan");
            
            mnuOptions.Text = Translator.Translate("txtOptions");

            mnuHelp.Text = Translator.Translate("txtHelp");
            mnuWebsite.Text = Translator.Translate("txtWebsite");
            mnuManual.Text = Translator.Translate("txtManual");
            mnuManualWeb.Text = Translator.Translate("txtManualWeb");



        }



        #endregion

        #region taal

        /// <summary>
        /// Languages are numbered from 1, while the combo box counts from 0. For example, lang 4
        /// selects index 3, "English" in the designer order. A changed index fires
        /// tsComboLanguages_SelectedIndexChanged, which calls SetTaal again with the same value.
        /// The index is then already set, so no further event follows.
        /// </summary>
        private void SetTaal(int lang)
        {
            tsComboLanguages.SelectedIndex = lang - 1;

            datas.SettingsVars[0].taal = lang;

            // The chosen language is written to the settings so the next start uses it.
            varssaveform.SaveSettingsVars();

            Translator.SetLanguage(lang);
            SetLabels();

        }
        #endregion


        #region toolsmenu

        private void mnuOptions_Click(object sender, EventArgs e)
        {
            // Opens the options dialog on its first tab; the other two handlers open tabs 1 and 2.
            OptionsMenu(0);
        }

        private void mnuWebserverSettings_Click(object sender, EventArgs e)
        {
            OptionsMenu(2);
        }

        private void mnuAudioSettings_Click(object sender, EventArgs e)
        {
            OptionsMenu(1);
        }


        /// <summary>
        /// Only an OK result applies the options. The shown page is dropped, settings are saved,
        /// the auto-save indicator is refreshed, and the start page is built again.
        /// </summary>
        private void OptionsMenu(int tab)
        {
            Options frmOptions = new Options(tab);
            DialogResult resultaat = frmOptions.ShowDialog();
            if (resultaat == DialogResult.OK)
            {
                UserControlsWissen();

                varssaveform.SaveSettingsVars();
                AutoSaveColor();
                GoToStartScreen();
            }
        }

        /// <summary>
        /// autoSave 0 shows a red "NO AUTO-SAVE" label and 1 a green "AUTO-SAVE"; any other value
        /// leaves the label unchanged.
        /// </summary>
        private void AutoSaveColor()
        {
            if (datas.SettingsVars[0].autoSave == 0)
            {
                tsMaxTool.BackColor = System.Drawing.Color.Tomato;
                tsMaxTool.Text = "NO AUTO-SAVE";
            }
            if (datas.SettingsVars[0].autoSave == 1)
            {
                tsMaxTool.BackColor = System.Drawing.Color.LimeGreen;
                tsMaxTool.Text = "AUTO-SAVE";
            }
        }

        /// <summary>
        /// The modal transfer dialog may read new data from the device, so the modules page is
        /// rebuilt afterwards to show it.
        /// </summary>
        private void mnuProjectCom_Click(object sender, EventArgs e)
        {
            comAll = new ComAll.ComAll();
            comAll.ShowDialog();
            comAll = null;
            navigation_Click(navModules, null);
        }

        private void mnuDatabase_Click(object sender, EventArgs e)
        {
            MaxTool.Database.Wizard frmWZ = new MaxTool.Database.Wizard();
            // The wait cursor stays for the whole time the wizard dialog is open.
            Cursor.Current = Cursors.WaitCursor;
            frmWZ.ShowDialog();
            Cursor.Current = Cursors.Default;
        }


        #endregion


        #region helpmenu

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            About frm_about = new About();
            frm_about.ShowDialog();
        }

        private void mnuWebsite_Click(object sender, EventArgs e)
        {
            // Opens the address with the system's default handler.
            Process.Start("http://www.welvarel.example");
        }

        /// <summary>
        /// Picks the manual folder from the two-letter code of the thread culture, for example "nl"
        /// gives Manuals\nl\Manual.pdf. It falls back to the "en" folder when that file is missing.
        /// Launch failures derived from SystemException show a translated message; any other
        /// exception is ignored.
        /// </summary>
        private void mnuManual_Click(object sender, EventArgs e)
        {
            string exePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            try
            {
                // This uses the Windows culture of the thread, not the language chosen in the
                // combo box.
                string currentLanguageCode = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                string pdfPath = exePath + "\\Manuals\\" + currentLanguageCode + "\\Manual.pdf";

                // Check if file exists
                if (!System.IO.File.Exists(pdfPath))
                    pdfPath = exePath + "\\Manuals\\en\\Manual.pdf";

                // Open the PDF with the default application
                Process.Start(pdfPath);
            }
            catch (System.SystemException)
            {
                MessageBox.Show(Translator.Translate("txtErrorOpeningPDF"), "WELVAREL Evolution PRO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
            }
        }
        

        /// <summary>
        /// Same lookup and fallback as mnuManual_Click, but for ManualWeb.pdf.
        /// </summary>
        private void mnuManualWeb_Click(object sender, EventArgs e)
        {
            string exePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            try
            {
                string currentLanguageCode = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
                string pdfPath = exePath + "\\Manuals\\" + currentLanguageCode + "\\ManualWeb.pdf";

                // Check if file exists
                if (!System.IO.File.Exists(pdfPath))
                    pdfPath = exePath + "\\Manuals\\en\\ManualWeb.pdf";

                // Open the PDF with the default application
                Process.Start(pdfPath);
            }
            catch (System.SystemException)
            {
                MessageBox.Show(Translator.Translate("txtErrorOpeningPDF"), "WELVAREL Evolution PRO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
            }
        }
        #endregion


        //voortgangsscherm instellingen

        public static ProgressDialog progressDialog = new ProgressDialog();

        /// <summary>
        /// Sets the reading title, then shows the dialog through startProgress.
        /// </summary>
        public static void startImport(string label = "")
        {
            progressDialog.SetTitle(Translator.Translate("txtReading"));
            startProgress(label);
        }

        /// <summary>
        /// Autosaves the project before sending, when auto-save is on.
        /// </summary>
        public static void startExport(string label = "")
        {
            SaveProject();
            progressDialog.SetTitle(Translator.Translate("txtExporting"));
            startProgress(label);
        }

        /// <summary>
        /// canCom must have been created by SetLanPort first. Keep-alive stays on until
        /// StatusDefault turns it off, and the dialog is owned by the global main form.
        /// </summary>
        public static void startProgress(string label)
        {
            canCom.SetKeepAlive(true);
            progressDialog.SetLabel(label);
            progressDialog.Owner = Globals.glForm1;
            progressDialog.ShowModal();
        }

        /// <summary>
        /// Ends every import or export: keep-alive off, dialog hidden, and the normal cursor back.
        /// </summary>
        public static void StatusDefault()
        {
            canCom.SetKeepAlive(false);
            progressDialog.HideModal();
            Globals.glForm1.SetCursorTo(Cursors.Default);
        }


        /// <summary>
        /// Picks the success or failure path for a send; id is an EditVars index, and -1 means no
        /// entry is marked.
        /// </summary>
        public static void SendResult(bool result, int id)
        {
            if (result)
            {
                SendOK(id);
            }
            else
            {
                SendNOK(id);
            }
        }

        public static void SendOK(int id)
        {
            if (id != -1)
            {
                // Clears the pending flag that FormClosing checks.
                datas.EditVars[id].Max = 0;
            }
            StatusDefault();
        }


        public static void SendNOK(int id)
        {
            if (id != -1)
            {
                // Leaves the entry marked, so closing still asks about saving.
                datas.EditVars[id].Max = 1;
            }
            progressDialog.DisplayError();
            StatusDefault();
        }


        /// <summary>
        /// Same dispatch as SendResult, for data read from the device.
        /// </summary>
        public static void ReceiveResult(bool result, int id)
        {
            if (result)
            {
                ReceiveOK(id);
            }
            else
            {
                ReceiveNOK(id);
            }

        }

        /// <summary>
        /// Data read in is marked with File = 1, which makes FormClosing ask about saving; with
        /// auto-save on, SaveProject writes it at once.
        /// </summary>
        public static void ReceiveOK(int id)
        {
            if (id != -1)
            {
                datas.EditVars[id].Max = 0;
                datas.EditVars[id].File = 1;
            }
            SaveProject();
            StatusDefault();
        }

        /// <summary>
        /// Marks the entry the same way as a successful read, but shows the error and does not
        /// autosave.
        /// </summary>
        public static void ReceiveNOK(int id)
        {
            if (id != -1)
            {
                datas.EditVars[id].Max = 0;
                datas.EditVars[id].File = 1;
            }
            progressDialog.DisplayError();
            StatusDefault();
        }

        /// <summary>
        /// The sender's Name picks the page, and a new page instance is built on every click. The
        /// touch items open their own dialogs and return, leaving the current page in place. An
        /// unknown name changes nothing but the menus.
        /// </summary>
        private void navigation_Click(object sender, EventArgs e)
        {
            ToolStripItem menu = (ToolStripItem)sender;
            UserControlsWissen();

            // File and Settings menus are enabled again on every navigation.
            this.fileToolStripMenuItem.Enabled = true;
            this.mnuSettings.Enabled = true;
            UserControl userControl = null;
            switch (menu.Name)
            {
                case "navModules":
                    userControl = new MaxTool.Configuration.UCConfig();
                    break;
                case "navButtons":
                    userControl = new MaxTool.Buttons.UCDallasButtons();
                    break;
                case "navMoods":
                    userControl = new MaxTool.Moods.UCMoods();
                    break;
                case "navPrograms":
                    userControl = new MaxTool.Prog.UCProg();
                    break;
                case "navTemp":
                    userControl = new UCMaxTempUser();
                    break;
                case "navTempMoods":
                    userControl = new UCMaxTempSferen();
                    break;
                case "navConditions":
                    userControl = new MaxTool.Conditions.UCConditions();
                    break;
                case "navStatusled":
                    userControl = new MaxTool.Leds.UCStatusLeds();
                    break;
                case "navVersion":
                    userControl = new MaxTool.Diagnose.UCDiagVersion();
                    break;
                case "navClock":
                    userControl = new MaxTool.Diagnose.UCDiagClock();
                    break;
                case "navLdr":
                    userControl = new MaxTool.Diagnose.UCDiagLdr();
                    break;
                case "navRegime":
                    userControl = new MaxTool.Diagnose.UCDiagRegime();
                    break;
                case "navTouchSetup":
                    MaxTool.GK7000Config.Config f = new MaxTool.GK7000Config.Config();
                    // The touch setup runs as a modal dialog instead of a docked page.
                    f.ShowDialog();
                    return;
                case "navTouch":
                    StartMaxTouch();
                    return;

                default:
                    break;

            }
            if (userControl != null)    
            { 
                // The old page is removed and disposed before the new one is added, so only one
                // page is ever docked.
                if (currentUserControl != null)
                {
                    this.Controls.Remove(currentUserControl);
                    currentUserControl.Dispose();
                }
                currentUserControl = userControl;
                userControl.Show();
                // Fill docking with BringToFront makes the page lay out last, so it takes only the
                // space left by the menu, the navigation strip and the status panel.
                userControl.Dock = DockStyle.Fill;
                this.Controls.Add(userControl);
                userControl.BringToFront();
            }
        }

        /// <summary>
        /// Saves the current project when it has a usable path, whatever the auto-save setting. It
        /// then resets everything the same way as New Project, and opens the import dialog on that
        /// empty project.
        /// </summary>
        private void mnuImportAmbiancePro_Click(object sender, EventArgs e)
        {
            if (datas.SettingsVars[0].projectPath != "" && datas.SettingsVars[0].projectPath != "-")
            {
                varssaveform.Save();
            }

            mnuNew_Click(null, null);
            ImportAmbiance ambform = new ImportAmbiance();
            ambform.ShowDialog();
        }

        public void GoToStartScreen()
        {
            // The modules page is the start page; navigation_Click only needs the sender's Name.
            navigation_Click(navModules, null);
        }


        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaxTool.Print.PDFPrint ambform = new MaxTool.Print.PDFPrint();
            
        }

        private void tsComboLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index counts from 0 and languages from 1, so index 3 becomes language 4.
            SetTaal(tsComboLanguages.SelectedIndex + 1);
            UserControlsWissen();
            // The page is rebuilt so it shows texts in the new language.
            GoToStartScreen();
        }

        private delegate void ViaThread();            // threadsafe file load 
        private delegate void ViaThreadString(string x);            // threadsafe file load 

        private delegate void SetTextCallback(string text);
        private delegate void SetOneString(string tekst);

        private delegate void SetStatusBarCallback(int waarde, int max, string tekst);
        /// <summary>
        /// Matches SetTimerStatusBar so Invoke can call it back on the UI thread.
        /// </summary>
        private delegate void SetOneInt(int x);
        private delegate void SetColor(Color c);
        /// <summary>
        /// Matches SetCursorTo for the same cross-thread call.
        /// </summary>
        private delegate void SetCursor(System.Windows.Forms.Cursor x);
    }

}
