/*
 * Tests the datas tables, their saving and loading through VarsSave and VarsLoad, the stored user
 * settings, and the byte forms of actions, buttons and status LEDs. Each test gets a folder of its
 * own under the temp path and sets language 4 first; Dispose deletes the folder and ignores any
 * error. The round-trip test fills a project with MakeProject, saves it, loads it back into reset
 * tables and checks chosen fields. It then saves again to a second folder and compares the two
 * sets of files as text, gathered by ProjectFiles whichever way the backslash paths ended up on
 * disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MaxTool;
using MaxTool.Data.Action;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The data model and project save/load (VarsSave / VarsLoad). These tests share the static
    /// tables in datas, so they run one after the other.
    /// </summary>
    [Collection("datas")]
    public class DataTests : IDisposable
    {
        /// <summary>
        /// A GUID in the name keeps each test's folder apart from the others.
        /// </summary>
        private readonly string root;

        public DataTests()
        {
            root = Path.Combine(Path.GetTempPath(), "maxtool-data-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // As the program does at start, before any text is looked up.
            MaxTool.Classes.Translator.SetLanguage(4);
        }

        public void Dispose()
        {
            // Errors while deleting are swallowed, so a file that cannot be removed does not fail
            // a test that passed.
            try { Directory.Delete(root, true); } catch { }
        }

        /// <summary>
        /// The project files written for folder name, keyed by file name. The loaders join paths
        /// with a backslash; with MONO_IOMAP the files land in the folder, without it beside it as
        /// "name\file", so both forms are gathered.
        /// </summary>
        private Dictionary<string, string> ProjectFiles(string name)
        {
            var res = new Dictionary<string, string>();
            foreach (string f in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                // The path below root with backslashes turned into slashes. A file named "a\1.MOD"
                // lying beside the folder and the file a/1.MOD inside it both give "a/1.MOD".
                string rel = f.Substring(root.Length + 1).Replace('\\', '/');
                // The trailing slash keeps folder "a" from matching other names that start with
                // "a". The key is the part after the last slash, so both layouts give the key
                // "1.MOD".
                if (rel.StartsWith(name + "/") || rel.StartsWith(name + "//"))
                    res[rel.Substring(rel.LastIndexOf('/') + 1)] = File.ReadAllText(f);
            }
            return res;
        }

        /// <summary>
        /// Puts recognisable values into at least one entry of most datas tables, so that
        /// SavedProjectLoadsBackTheSame can see each of them survive a save and a load. It is meant
        /// to run on tables just reset by LoadDefault.
        /// </summary>
        private static void MakeProject()
        {
            // modules: a relay at 1, an input at 2
            datas.ConfigVars[0] = new configVar { Adres = 1, Type = configVar.BoardTypeValues.Relais, Version = 3 };
            // The Input type at 2 is read back after loading through ConfigVars[1].Type.
            datas.ConfigVars[1] = new configVar { Adres = 2, Type = configVar.BoardTypeValues.Input, Version = 2 };

            // outputs with a group and a relay's on action
            datas.GroepTypeVars[0].Name = "Living";
            outputVar lamp = datas.UitgangVars[0];
            lamp.Name = "Lamp";
            lamp.Group = 0;
            lamp.Type = 8;
            // ActionSimple from five raw bytes. The last one, 130, comes back as OnAction.DelayOff
            // after loading.
            lamp.OnAction = new ActionSimple(new byte[] { 1, 1, 0, 255, 130 });
            datas.UitgangVars[1].Name = "Plug";
            datas.UitgangVars[1].Type = 8;
            datas.UitgangVars[12].Name = "Switch";
            // Action 2 on InputActions[0] of UitgangVars[12] is checked after loading.
            datas.UitgangVars[12].InputActions[0] = new ActionExtended(1, 0, 2);

            // a master key button and a module key button
            datas.DallasButtonVars[0].ID = "0123456789ABCDEF";
            datas.DallasButtonVars[0].Name = "Front door";
            datas.DallasButtonVars[0].FirstAction = new ActionExtended(1, 0, 1) { DelayOff = 5 };
            // A BLANK_ID slot is not empty, as the blank-button test shows. After loading, IsBlank
            // must still hold for it.
            datas.DallasButtonVars[1].ID = dallasButtonVar.BLANK_ID;
            datas.DallasButtonVars[1].Name = "Spare";
            datas.ConfigVars[0].Buttons[0].ID = "01AA000000000042";
            datas.ConfigVars[0].Buttons[0].Name = "Kitchen";
            datas.ConfigVars[0].Buttons[0].SecondAction = new ActionExtended(1, 1, 0);

            // a mood with two actions
            datas.DescriptionSferenVars[0].Name = "Evening";
            datas.DescriptionSferenVars[0].Actions.Add(new ActionExtended(1, 0, 1) { DimmerValue = 60, SoftDim = 20 });
            datas.DescriptionSferenVars[0].Actions.Add(new ActionExtended(1, 1, 0) { Cond = 101 });

            // a program in program group 0
            datas.DescriptionProgVars[0].Name = "Holiday";
            datas.ProgVars[0].Nr = 0;
            datas.ProgVars[0].Adres_S = 1;
            datas.ProgVars[0].Uitgang_S = 0;
            datas.ProgVars[0].Actie_S = 1;
            datas.ProgVars[0].H_S = 7;
            datas.ProgVars[0].M_S = 30;

            // a temperature zone with sensor, settings, temperatures and a temperature mood
            datas.TempOmsVars[0].Name = "Bathroom";
            datas.TempOmsVars[0].Group = 0;
            // Only the first and eighth ID bytes are set; ID8, 0x9C, is the one checked after
            // loading.
            datas.TempIDVars[0].ID1 = 0x28;
            datas.TempIDVars[0].ID8 = 0x9C;
            datas.TempIDVars[0].Ch = 2;
            datas.TempDivVars[0].DeltaT = 35;
            datas.TempDivVars[0].AddressAircoVentiel = 1;
            datas.TempTempVars[0].T1 = 110;
            datas.TempPeriodesVars[0].P1h = 6;
            datas.TempKlepVars[0].Adres = 1;
            datas.DescriptionMaxTempsferenVars[0].Name = "Warm";
            datas.MaxTempsferenVars[0].Nr = 0;
            datas.MaxTempsferenVars[0].Ruimte = 0;
            datas.MaxTempsferenVars[0].Actie = 165;

            // a condition and a status LED
            datas.ConditionVars[2].Name = "Weekend";
            datas.ConditionVars[2].StartHour = 9;
            datas.StatusLedVars[0].ID1 = 0x3A;
            datas.StatusLedVars[0].Adres = 1;
            datas.StatusLedVars[0].Uitgang = 0;
            datas.StatusLedVars[0].Status = 0;
            datas.StatusLedVars[0].Name = "Hall LED";

            // button module memory
            datas.ModGegevens[1, 0] = 7;
            datas.ModGegevens[1, 1] = 9;
            // Values at both ends of row 1 of ModGegevens; after loading, the test checks
            // ModGegevens[1, 1].
            datas.ModGegevens[1, 1022] = 0;
            datas.ModGegevens[1, 1023] = 2;

            // File is set to 1 so the test can see Save put it back to 0.
            datas.EditVars[0].File = 1;
        }

        [Fact]
        public void SavedProjectLoadsBackTheSame()
        {
            string dirA = Path.Combine(root, "a");
            string dirB = Path.Combine(root, "b");
            Directory.CreateDirectory(dirA);
            Directory.CreateDirectory(dirB);
            // The same VarsLoad and VarsSave objects serve every step of the round trip.
            var load = new VarsLoad();
            var save = new VarsSave();

            load.LoadDefault();
            // Save writes to the folder held in SettingsVars[0].projectPath, so it is set after
            // each LoadDefault.
            datas.SettingsVars[0].projectPath = dirA;
            MakeProject();
            save.Save();
            // Save has reset the File flag that MakeProject set to 1.
            Assert.Equal(0, datas.EditVars[0].File);

            load.LoadDefault();
            datas.SettingsVars[0].projectPath = dirA;
            // Load returns a list, kept here as missing, that must be empty for a project that was
            // just saved.
            List<string> missing = load.Load();

            Assert.Empty(missing);
            Assert.Equal(configVar.BoardTypeValues.Input, datas.ConfigVars[1].Type);
            Assert.Equal("Lamp", datas.UitgangVars[0].Name);
            Assert.Equal(130, datas.UitgangVars[0].OnAction.DelayOff);
            Assert.Equal(2, datas.UitgangVars[12].InputActions[0].Action);
            Assert.Equal("Front door", datas.DallasButtonVars[0].Name);
            Assert.Equal(5, datas.DallasButtonVars[0].FirstAction.DelayOff);
            Assert.True(datas.DallasButtonVars[1].IsBlank());
            Assert.Equal("Kitchen", datas.ConfigVars[0].Buttons[0].Name);
            Assert.Equal(2, datas.DescriptionSferenVars[0].Actions.Count);
            Assert.Equal(60, datas.DescriptionSferenVars[0].Actions[0].DimmerValue);
            Assert.Equal("Holiday", datas.DescriptionProgVars[0].Name);
            // The program in ProgVars[0], with Nr 0, comes back as the single action of
            // DescriptionProgVars[0].
            Assert.Single(datas.DescriptionProgVars[0].Actions);
            Assert.Equal("Bathroom", datas.TempOmsVars[0].Name);
            Assert.Equal(0x9C, datas.TempIDVars[0].ID8);
            Assert.Equal(35, datas.TempDivVars[0].DeltaT);
            Assert.Equal(165, datas.MaxTempsferenVars[0].Actie);
            Assert.Equal("Weekend", datas.ConditionVars[2].Name);
            Assert.Equal("Hall LED", datas.StatusLedVars[0].Name);
            Assert.Equal(9, datas.ModGegevens[1, 1]);

            // Saving what was loaded gives the same files again (the max.mpr marker holds the
            // time of saving).
            datas.SettingsVars[0].projectPath = dirB;
            // The loaded tables are saved again to dirB. Each file must equal its dirA twin as
            // text, so nothing was lost or changed by the load.
            save.Save();
            Dictionary<string, string> a = ProjectFiles("a");
            Dictionary<string, string> b = ProjectFiles("b");
            a.Remove("max.mpr");
            b.Remove("max.mpr");
            // Both folders must hold the same file names. They are compared in sorted order
            // because dictionary order is not set.
            Assert.Equal(a.Keys.OrderBy(k => k), b.Keys.OrderBy(k => k));
            // These two files show that module and button files were written at all, so the
            // comparison below is not between two empty sets.
            Assert.Contains("1.MOD", a.Keys);
            Assert.Contains("dallasbutton_1.xml", a.Keys);
            foreach (string file in a.Keys)
            {
                Assert.True(a[file] == b[file], file + " differs after loading it back");
            }
        }

        [Fact]
        public void SettingsSurviveARestart()
        {
            // Reads the stored settings first so that the real values can be written back in
            // finally.
            loadSettingsVars.Load();
            settingsVar old = datas.SettingsVars[0];
            try
            {
                // Values unlike the defaults, so reading them back proves the file was written.
                // autoDetect is written but not checked.
                datas.SettingsVars[0] = new settingsVar { taal = 4, projectPath = root, startProject = 1, startTouch = 1, autoSave = 1, autoDetect = 0 };
                new VarsSave().SaveSettingsVars();

                // A new start reads the settings file again.
                MaxTool.Properties.Settings.Default.Reload();
                loadSettingsVars.Load();

                settingsVar s = datas.SettingsVars[0];
                Assert.Equal(4, s.taal);
                Assert.Equal(root, s.projectPath);
                Assert.Equal(1, s.startProject);
                Assert.Equal(1, s.startTouch);
                Assert.Equal(1, s.autoSave);
            }
            finally
            {
                // The old settings are written back even when an assertion failed, so the stored
                // user settings are not left changed.
                datas.SettingsVars[0] = old;
                new VarsSave().SaveSettingsVars();
            }
        }

        [Fact]
        public void ActionSimpleBytesAreAddressOutputActionAndDelays()
        {
            // Address 3, output 7, action 1, then two delay bytes. ToBytes gives the five back in
            // the same order, and ActionSimpleLength is 5.
            var action = new ActionSimple(new byte[] { 3, 7, 1, 10, 140 });

            Assert.Equal(new byte[] { 3, 7, 1, 10, 140 }, action.ToBytes());
            Assert.Equal(ActionSimple.ActionSimpleLength, action.ToBytes().Length);
        }

        [Fact]
        public void EmptyActionExtendedIsAllFF()
        {
            // 255 in every byte marks an action that was never set, as SecondAction.Address in the
            // button test also shows.
            var action = new ActionExtended();

            Assert.Equal(255, action.Address);
            Assert.Equal(Enumerable.Repeat<byte>(255, ActionExtended.ActionExtendedLength), action.ToBytes());
        }

        [Fact]
        public void ButtonRecordAndNameRoundTripThroughBytes()
        {
            var button = new dallasButtonVar
            {
                ID = "01A0B1C2D3E4F501",
                Name = "Garage",
                FirstAction = new ActionExtended(4, 2, 1) { DelayOn = 3 },
            };

            // ToBytes gives the 32-byte record without the name. NameToBytes is appended so that
            // the byte constructor can read both back.
            byte[] record = button.ToBytes();
            var back = new dallasButtonVar(record.Concat(button.NameToBytes()).ToArray());

            Assert.Equal(32, record.Length);
            // The 16 hex characters of ID become its first 8 bytes, two characters each: "01A0"
            // gives 0x01 then 0xA0.
            Assert.Equal(new byte[] { 0x01, 0xA0, 0xB1, 0xC2, 0xD3, 0xE4, 0xF5, 0x01 }, record.Take(8));
            Assert.Equal("01A0B1C2D3E4F501", back.ID);
            Assert.Equal("Garage", back.Name);
            Assert.Equal(4, back.FirstAction.Address);
            Assert.Equal(3, back.FirstAction.DelayOn);
            // SecondAction was never set, so it comes back unset with Address 255.
            Assert.Equal(255, back.SecondAction.Address);
        }

        [Fact]
        public void BlankButtonIsNotEmptyAndClearItemsEmptiesTheRest()
        {
            var buttons = new List<dallasButtonVar> { new dallasButtonVar(), new dallasButtonVar(), new dallasButtonVar() };
            buttons[0].ID = dallasButtonVar.BLANK_ID;
            buttons[1].ID = "0100000000000001";

            Assert.True(buttons[0].IsBlank());
            Assert.False(buttons[0].IsEmpty());
            Assert.True(buttons[2].IsEmpty());

            // ClearItems(buttons, 1) empties the button at index 1 and leaves the blank one at
            // index 0 as it was.
            dallasButtonVar.ClearItems(buttons, 1);

            Assert.True(buttons[0].IsBlank());
            Assert.True(buttons[1].IsEmpty());
        }

        [Fact]
        public void StatusLedStatusText()
        {
            // Status 0 and status 1 must give two different non-empty texts, and 255 gives an
            // empty one.
            var led = new statusLedVar { Status = 0 };
            string inverse = led.StatusToString();
            led.Status = 1;
            string logical = led.StatusToString();
            led.Status = 255;

            Assert.NotEqual("", inverse);
            Assert.NotEqual(inverse, logical);
            Assert.Equal("", led.StatusToString());
        }
    }
}
