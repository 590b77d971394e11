/*
 * Copies the user settings from Properties.Settings into one settingsVar and makes it the only
 * entry of datas.SettingsVars. The other loaders read that entry as SettingsVars[0].
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace MaxTool
{
    public class loadSettingsVars
    {
        public static void Load()
        {

            // Clearing first keeps the list to at most one entry; if reading the settings fails,
            // the list stays empty.
            datas.SettingsVars.Clear();

            settingsVar tempSetVar = new settingsVar();

            try
            {
                tempSetVar.taal = Properties.Settings.Default.taal;
                tempSetVar.delay = Properties.Settings.Default.delay;
                tempSetVar.projectPath = Properties.Settings.Default.path;
                tempSetVar.touchPath = Properties.Settings.Default.touchpath;
                tempSetVar.startProject = Properties.Settings.Default.startproject;
                tempSetVar.startTouch = Properties.Settings.Default.starttouch;
                tempSetVar.autoSave = Properties.Settings.Default.autosave;
                tempSetVar.autoDetect = Properties.Settings.Default.autodetect;

                datas.SettingsVars.Add(tempSetVar);
            }
            catch (Exception e)
            {
                // When reading a setting throws, the inner exception is cast to
                // ConfigurationErrorsException to get the settings file name. That file is
                // deleted, a Dutch message asks the user to restart, and the application exits.
                string filename = ((System.Configuration.ConfigurationErrorsException)(e.InnerException)).Filename;
                File.Delete(filename);
                MessageBox.Show("Er is een overwachte fout opgetreden. Gelieve de software opnieuw op te starten.");
                Application.Exit();
            }
        }
    }
}
