/*
 * Fills the shared data lists either with defaults or from the project's XML files. LoadDefault
 * runs each default loader in a fixed sequence, then loadAllVars and audio.VulGegevens; Load runs
 * the file loaders and collects the name of each file reported as missing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GK7000;
using System.IO;
using MaxTool.Classes;

namespace MaxTool
{
    public class VarsLoad
    {
        List<string> retour;
        int taal;
        public void LoadDefault()
        {
            loadProjectSettingsVarsDefault.Load();
            loadConfigVarsDefault.Load();
            loadUitgangVarsDefault.Load();
            loadDrukknopVarsDefault.Load();
            loadDrukknopModDefault.Load();
            loadProgVarsDefault.Load();
            loadDescrSferenVarsDefault.Load();
            loadDescrProgVarsDefault.Load();
            loadDescrMaxTempsferenVarsDefault.Load();
            loadButtonNamesVarsDefault.Load();
            loadAudioZoneVarsDefault.Load();
            loadAudioSourceVarsDefault.Load();
            loadAudioSettingVarsDefault.Load();
            loadDallasButtonVarsDefault.Load();
            loadConditionVarsDefault.Load();
            loadTouchVarsDefault.Load();
            loadTSVarsDefault.Load();
            loadGroepTypeVarsDefault.Load();
            loadEditVars.Load();
            loadTempIDVarsDefault.Load();
            loadTempLedIDVarsDefault.Load();
            loadTempDivVarsDefault.Load();
            loadTempKlepVarsDefault.Load();
            loadTempPeriodesVarsDefault.Load();
            loadTempTempVarsDefault.Load();
            loadTempOmsVarsDefault.Load();
            loadTempRegimeVarsDefault.Load();
            loadMaxTempsferenVarsDefault.Load();
            loadStatusLedVarsDefault.Load();
            loadConversieVars.Load();
            loadSettingsVars.Load();

            // These two run last, after every default loader has finished.
            loadAllVars.Load();
            audio.VulGegevens();
        }

        /// <summary>
        /// loadAudioZoneVars and loadDescrProgVars overwrite existing entries by index instead of
        /// adding, so their lists must already hold enough entries before this runs.
        /// </summary>
        public List<string> Load()
        {
            retour = new List<string>();
            taal = datas.SettingsVars[0].taal;

            // No result is collected from this call, so a problem it meets never appears in the
            // returned list.
            loadProjectSettingsVars.Load();

            retour.Add(loadConfigVars.Load());
            retour.Add(loadUitgangVars.Load());
            retour.Add(loadDrukknopVars.Load());
            loadDrukknopMod.Load();
            retour.Add(loadDescrSferenVars.Load());
            retour.Add(loadSferenVars.Load());
            retour.Add(loadProgVars.Load());
            retour.Add(loadDescrProgVars.Load());
            retour.Add(loadDescrMaxTempsferenVars.Load());
            retour.Add(loadButtonNamesVars.Load());
            retour.Add(loadAudioZoneVars.Load());
            retour.Add(loadAudioSourceVars.Load());
            retour.Add(loadAudioSettingVars.Load());
            retour.Add(loadDallasButtonVars.Load(0));
            retour.Add(loadConditionVars.Load());
            retour.Add(loadTouchVars.Load());
            retour.Add(loadTSVars.Load());
            retour.Add(loadGroepTypeVars.Load());
            retour.Add(loadTempIDVars.Load());
            retour.Add(loadTempLedIDVars.Load());
            retour.Add(loadTempDivVars.Load());
            retour.Add(loadTempKlepVars.Load());
            retour.Add(loadTempPeriodesVars.Load());
            retour.Add(loadTempTempVars.Load());
            retour.Add(loadTempOmsVars.Load());
            retour.Add(loadTempRegimeVars.Load());
            retour.Add(loadMaxTempsferenVars.Load());
            retour.Add(loadStatusLedVars.Load());

            for (int i = 0; i < datas.EditVars.Count; i++)
            {
                datas.EditVars[i].File = 0;
            }
            // This runs only after every file loader has finished, matching LoadDefault.
            audio.VulGegevens();

            // A loader such as loadMaxTempsferenVars returns an empty string on success and after
            // a corrupt-file warning, and returns the file name when the file is missing. Removing
            // the empties leaves only those names, so an empty result means nothing was reported.
            retour.RemoveAll(s => s == "");
            return retour;
        }
    }
}
