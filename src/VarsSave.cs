using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MaxTool
{
    /// <summary>
    /// The partner of VarsLoad: writes the shared tables in datas to the project's files, and the
    /// program settings back to the user settings.
    /// </summary>
    public class VarsSave
    {
        /// <summary>
        /// Writes every file VarsLoad reads into SettingsVars[0].projectPath, plus the max.mpr
        /// marker, and then marks every EditVars entry as saved (File 0), as a load does.
        /// </summary>
        public void Save()
        {
            saveProjectFile.Save();
            saveProjectSettingsVars.Save();
            // Also writes each used module's dallasbutton_address.xml.
            saveConfigVars.Save();
            saveUitgangVars.Save();
            saveDrukknopVars.Save();
            saveDrukknopMod.Save();
            saveDescrSferenVars.Save();
            saveSferenVars.Save();
            saveProgVars.Save();
            saveDescrProgVars.Save();
            saveDescrMaxTempsferenVars.Save();
            saveButtonNamesVars.Save();
            saveAudioZoneVars.Save();
            saveAudioSourceVars.Save();
            saveAudioSettingVars.Save();
            saveDallasButtonVars.Save(0);
            saveConditionVars.Save();
            saveTouchVars.Save();
            saveTSVars.Save();
            saveGroepTypeVars.Save();
            saveTempIDVars.Save();
            saveTempLedIDVars.Save();
            saveTempDivVars.Save();
            saveTempKlepVars.Save();
            saveTempPeriodesVars.Save();
            saveTempTempVars.Save();
            saveTempOmsVars.Save();
            saveTempRegimeVars.Save();
            saveMaxTempsferenVars.Save();
            saveStatusLedVars.Save();

            for (int i = 0; i < datas.EditVars.Count; i++)
            {
                datas.EditVars[i].File = 0;
            }
        }

        /// <summary>
        /// Writes SettingsVars[0] back to the user settings that loadSettingsVars reads, and saves
        /// them.
        /// </summary>
        public void SaveSettingsVars()
        {
            settingsVar s = datas.SettingsVars[0];
            Properties.Settings.Default.taal = s.taal;
            Properties.Settings.Default.delay = s.delay;
            Properties.Settings.Default.path = s.projectPath;
            Properties.Settings.Default.touchpath = s.touchPath;
            Properties.Settings.Default.startproject = s.startProject;
            Properties.Settings.Default.starttouch = s.startTouch;
            Properties.Settings.Default.autosave = s.autoSave;
            Properties.Settings.Default.autodetect = s.autoDetect;
            Properties.Settings.Default.Save();
        }
    }
}
