/*
 * Drives several configuration screens through their private event handlers by reflection, as
 * clicks would, and checks both the static tables in datas and what the controls show. Each
 * instance starts a Controller on a free loopback port and points Form1.canCom and the settings
 * tables at it, so the Com classes' LanSend and LanReceive calls round-trip data through it. A
 * typical case fills a screen, sends its tables, resets them to defaults, receives them back,
 * refills the screen and compares rows and bytes. Modal dialogs are closed by Answer, which has to
 * be set up before the click that opens one. Touch setup cases write the editor's file into a
 * temporary config folder and read it back with the touch program's own reader.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ControllerStandIn;
using MaxTool;
using MaxTool.Com;
using MaxTool.Com.Can.Lan;
using MaxTool.GK7000Config;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The temperature moods, light sensor, regime, touch setup, conditions, status LED and
    /// temperature screens, driven through their own handlers as a user's clicks run them, and
    /// their data sent to and read back from the controller stand-in by the Com classes the
    /// screens' read and write buttons use. They share the static tables in datas.
    /// </summary>
    [Collection("datas")]
    public class OtherScreensTests : IDisposable
    {
        /// <summary>
        /// Static so that one Form1 serves every instance; Globals.glForm1 is pointed at it each
        /// time, for screen code that reaches through the global.
        /// </summary>
        private static Form1 form;
        /// <summary>
        /// Each instance starts its own Controller and stops it in Dispose, so no case sees
        /// another's controller state.
        /// </summary>
        private readonly Controller controller;
        private readonly int port;
        /// <summary>
        /// Every window Open creates is kept here, so Dispose can close all of them before the
        /// controller goes away.
        /// </summary>
        private readonly List<Form> hosts = new List<Form>();
        /// <summary>
        /// Covers private and public instance members, so the screens' private control fields and
        /// handlers can be reached.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly UiThread ui = new UiThread();

        public OtherScreensTests()
        {
            // Form1 is created only on the first construction, on a separate
            // single-threaded-apartment thread, because Windows Forms controls need an STA thread.
            // Join makes the constructor wait until the form exists.
            if (form == null)
            {
                Thread maker = new Thread(() => form = new Form1());
                maker.SetApartmentState(ApartmentState.STA);
                maker.Start();
                maker.Join();
            }
            Globals.glForm1 = form;
            MaxTool.Classes.Translator.SetLanguage(4);

            // Binding to port 0 lets the OS choose a free port; the listener is read and stopped
            // only to learn that number, which the Controller then listens on.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            controller = new Controller();
            // A relay module at address 1; the "Output 1.3" and "Output 1.5" entries picked later
            // store Adres 1, as the status LED and valve asserts show.
            controller.AddModule(1, configVar.BoardTypeValues.Relais);
            controller.Start("127.0.0.1", port);
            // The tables are reset before the connection is made, so the settings already name
            // this instance's port.
            Defaults();
            Form1.canCom = new LanCom("127.0.0.1", port);

            // Group 0 and rooms 0 and 1 get names, so the screens' combo boxes offer "Beneden",
            // "Living" and "Keuken"; the mood asserts store Keuken as room 1 and Living as room 0.
            datas.GroepTypeVars[0].Name = "Beneden";
            datas.TempOmsVars[0].Name = "Living";
            datas.TempOmsVars[0].Group = 0;
            datas.TempOmsVars[1].Name = "Keuken";
            datas.TempOmsVars[1].Group = 0;
        }

        /// <summary>
        /// Every table at its default (as a new project), talking to the stand-in.
        /// </summary>
        private void Defaults()
        {
            // LoadDefault resets every table, which also wipes the room and group names the
            // constructor sets afterwards. The temperature zone case calls this again as its
            // "cleared tables" step and then expects the names to come back from the controller.
            new VarsLoad().LoadDefault();
            // Both the project settings and the program settings are pointed at loopback and this
            // instance's port.
            datas.projectSettingsVars[0].ipAddress = "127.0.0.1";
            datas.projectSettingsVars[0].ipPort = port;
            datas.SettingsVars[0].ipAddress = "127.0.0.1";
            datas.SettingsVars[0].ipPort = port;
            datas.SettingsVars[0].autoSave = 0;
        }

        public void Dispose()
        {
            foreach (Form f in hosts) f.Dispose();
            controller.Stop();
            ui.Dispose();
        }

        /// <summary>
        /// The search climbs through base types because a private field declared on a base class is
        /// not returned by GetField on the derived type. A name that is found nowhere throws
        /// MissingMemberException, so a renamed control fails loudly instead of yielding null.
        /// </summary>
        private static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingMemberException(name);
        }

        /// <summary>
        /// Runs an event handler as its control raises it (without arguments: a click).
        /// </summary>
        private static void Fire(object o, string method, params object[] args)
        {
            // With no arguments the handler gets a null sender and EventArgs.Empty, matching the
            // usual (object, EventArgs) signature of a click handler.
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            Call(o, method, args);
        }

        private static void Call(object o, string method, params object[] args)
        {
            // The method is matched by name and parameter count only, so the first overload with
            // that count wins. If none matches, First throws. Exceptions from the handler arrive
            // wrapped in TargetInvocationException.
            o.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>
        /// Shows a screen as Form1 does, docked in a window, so its Load runs.
        /// </summary>
        private T Open<T>(T c) where T : Control
        {
            // A Form is shown as it is; any other control is docked to fill a new 900 by 700
            // window.
            Form f = c as Form;
            if (f == null)
            {
                f = new Form { Size = new System.Drawing.Size(900, 700) };
                c.Dock = DockStyle.Fill;
                f.Controls.Add(c);
            }
            hosts.Add(f);
            f.Show();
            // DoEvents processes the pending messages, so Load handlers and layout have run before
            // the caller reads the controls.
            Application.DoEvents();
            return c;
        }

        /// <summary>
        /// Closes the next modal window (a message box or a print dialog) with the given answer,
        /// from a timer that ticks inside that window's loop; returns whether one was shown.
        /// </summary>
        private static Func<bool> Answer(DialogResult answer)
        {
            // Both locals are captured by the tick handler and by the returned function, which
            // reads shown after the dialog has closed.
            bool shown = false;
            int ticks = 0;
            // A Windows Forms timer ticks on the UI thread's message loop, and a modal window runs
            // such a loop, so the tick still fires while the click that opened the dialog is
            // blocked.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Only a visible modal form counts. The timer keeps waiting until one appears, for
                // up to 100 ticks of 100 ms each, about 10 seconds.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Modal);
                if (box == null && ++ticks < 100) return;
                t.Stop();
                t.Dispose();
                if (box == null) return;
                shown = true;
                // Setting DialogResult on a modal form closes it and ends its loop, which lets the
                // blocked click handler return with that answer.
                box.DialogResult = answer;
            };
            t.Start();
            return () => shown;
        }

        /// <summary>
        /// The modules as the Modules screen's read button takes them from the controller and
        /// shows them.
        /// </summary>
        private void ReadModules()
        {
            // Group names and module configuration are read first, because filling the modules
            // grid works from the tables they fill.
            Assert.True(new ComGroepenBenaming().LanReceiveAll());
            Assert.True(new ComConfig().LanReceive());
            Form1.ResetOngebruikteAdressen();
            Call(Open(new MaxTool.Configuration.UCConfig()), "FilldgvConfigModules");
        }

        // ------------------------------------------------------------ temperature moods

        [Fact]
        public void TemperatureMoodEntriesMadeOnTheScreenReadBackFromTheController()
        {
            // The screen is opened with mood index 2 chosen, which later shows as "3. Feest"
            // (index plus one, then the name).
            var screen = Open(new MaxTool.MaxTemp.UCMaxTempSferen());
            ComboBox groep = (ComboBox)Get(screen, "cmbGroep"), ruimte = (ComboBox)Get(screen, "cmbRuimte");
            ComboBox actie = (ComboBox)Get(screen, "cmbActie"), min = (ComboBox)Get(screen, "cmbMin");
            DataGridView grid = (DataGridView)Get(screen, "dgvOverzicht");
            ((ComboBox)Get(screen, "cmbSfeer")).SelectedIndex = 2;
            datas.DescriptionMaxTempsferenVars[2].Name = "Feest";

            // First entry: Keuken with action index 165 and minutes index 6. Second entry: Living
            // with the last action item.
            Fire(screen, "btnNieuw_Click");
            groep.SelectedItem = "Beneden";
            ruimte.SelectedItem = "Keuken";
            actie.SelectedIndex = 165;
            min.SelectedIndex = 6;
            Fire(screen, "btnBewaar_Click");
            Fire(screen, "btnNieuw_Click");
            groep.SelectedItem = "Beneden";
            ruimte.SelectedItem = "Living";
            actie.SelectedIndex = actie.Items.Count - 1;
            Fire(screen, "btnBewaar_Click");

            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Keuken", grid.Rows[0].Cells[1].Value);
            // Slot 0 stores the mood number 2, room 1 (Keuken), action 165 and minutes 6.
            Assert.Equal(new byte[] { 2, 1, 165, 6 }, new[] { datas.MaxTempsferenVars[0].Nr, datas.MaxTempsferenVars[0].Ruimte, datas.MaxTempsferenVars[0].Actie, datas.MaxTempsferenVars[0].Min });
            // The last action item is stored as 255, which the grid later shows as the calendar
            // text.
            Assert.Equal(255, datas.MaxTempsferenVars[1].Actie);
            // After a stored save, EditVars[5].Max reads 1. The case without a room expects it to
            // stay 0.
            Assert.Equal(1, datas.EditVars[5].Max);

            // As WriteMax, then ReadMax into cleared tables, then the screen refilled.
            Assert.True(new ComBenamingMaxTempsferen().LanSend());
            Assert.True(new ComMaxTempSferen().LanSend());
            // Both mood tables are reset to defaults, so everything checked afterwards can only
            // have come back from the controller.
            loadMaxTempsferenVarsDefault.Load();
            loadDescrMaxTempsferenVarsDefault.Load();
            Assert.True(new ComBenamingMaxTempsferen().LanReceive());
            Assert.True(new ComMaxTempSferen().LanReceive());
            // SferenVullen refills the mood list before VulGegevens rebuilds the grid, matching
            // the order the two tables were read in.
            Call(screen, "SferenVullen");
            Call(screen, "VulGegevens");

            Assert.Equal("3. Feest", ((ComboBox)Get(screen, "cmbSfeer")).Text);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Keuken", grid.Rows[0].Cells[1].Value);
            Assert.Equal(datas.MaxTempsferenVars[0].ActionToString(), grid.Rows[0].Cells[2].Value);
            // Minutes index 6 appears as "30" followed by the translated minutes word.
            Assert.Equal("30 " + MaxTool.Classes.Translator.Translate("txtMinutes"), grid.Rows[0].Cells[3].Value);
            Assert.Equal("Living", grid.Rows[1].Cells[1].Value);
            Assert.Equal(MaxTool.Classes.Translator.Translate("txtCalendar"), grid.Rows[1].Cells[2].Value);
        }

        [Fact]
        public void TemperatureMoodEntryWithoutARoomIsNotStored()
        {
            var screen = Open(new MaxTool.MaxTemp.UCMaxTempSferen());
            Fire(screen, "btnNieuw_Click");
            // Saving with no group or room chosen stores nothing: every slot keeps Nr 255, the
            // detail panel stays open and EditVars[5].Max stays 0.
            Fire(screen, "btnBewaar_Click");

            Assert.True(datas.MaxTempsferenVars.All(v => v.Nr == 255));
            Assert.True(((Panel)Get(screen, "panDetail")).Visible);
            Assert.Equal(0, datas.EditVars[5].Max);
        }

        [Fact]
        public void EditingATemperatureMoodEntryChangesItsOwnSlot()
        {
            var screen = Open(new MaxTool.MaxTemp.UCMaxTempSferen());
            Fire(screen, "btnNieuw_Click");
            ((ComboBox)Get(screen, "cmbGroep")).SelectedItem = "Beneden";
            ((ComboBox)Get(screen, "cmbRuimte")).SelectedItem = "Keuken";
            Fire(screen, "btnBewaar_Click");
            Fire(screen, "btnNieuw_Click");
            ((ComboBox)Get(screen, "cmbGroep")).SelectedItem = "Beneden";
            ((ComboBox)Get(screen, "cmbRuimte")).SelectedItem = "Living";
            Fire(screen, "btnBewaar_Click");

            // The Edit cell of the second row opens slot 1 with its room chosen.
            DataGridView grid = (DataGridView)Get(screen, "dgvOverzicht");
            // Cell column 4 is the Edit cell; row 1 is the second entry, Living.
            Fire(screen, "dgvOverzicht_CellClick", grid, new DataGridViewCellEventArgs(4, 1));
            Assert.Equal("Living", ((ComboBox)Get(screen, "cmbRuimte")).Text);
            ((ComboBox)Get(screen, "cmbMin")).SelectedIndex = 254;
            Fire(screen, "btnBewaar_Click");

            Assert.Equal(254, datas.MaxTempsferenVars[1].Min);
            // Only slot 1 changes: slot 0 keeps minutes 0 and slot 2 stays empty (Nr 255).
            Assert.Equal(0, datas.MaxTempsferenVars[0].Min);
            Assert.Equal(255, datas.MaxTempsferenVars[2].Nr);
            Assert.Equal(MaxTool.Classes.Translator.Translate("txtUndefinedPeriod"), grid.Rows[1].Cells[3].Value);
        }

        [Fact]
        public void ErasingATemperatureMoodEntryMovesTheLaterOnesUp()
        {
            var screen = Open(new MaxTool.MaxTemp.UCMaxTempSferen());
            // Three entries go into slots 0, 1 and 2 with rooms 1, 0, 1.
            foreach (string room in new[] { "Keuken", "Living", "Keuken" })
            {
                Fire(screen, "btnNieuw_Click");
                ((ComboBox)Get(screen, "cmbGroep")).SelectedItem = "Beneden";
                ((ComboBox)Get(screen, "cmbRuimte")).SelectedItem = room;
                Fire(screen, "btnBewaar_Click");
            }
            DataGridView grid = (DataGridView)Get(screen, "dgvOverzicht");
            // The answer is set up before the click because the erase click blocks inside its
            // confirmation dialog until the timer answers Yes.
            var confirmed = Answer(DialogResult.Yes);
            // Cell column 5 is the Erase cell; row 0 is the first Keuken entry.
            Fire(screen, "dgvOverzicht_CellClick", grid, new DataGridViewCellEventArgs(5, 0));

            Assert.True(confirmed());
            // After slot 0 is removed, the rooms move up from 1, 0, 1 to 0, 1, and the freed slot
            // 2 shows room 255.
            Assert.Equal(new byte[] { 0, 1, 255 }, datas.MaxTempsferenVars.Take(3).Select(v => v.Ruimte));
            Assert.Equal(new object[] { "Living", "Keuken" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
        }

        // ------------------------------------------------------------ light sensor, regime

        [Fact]
        public void LightSensorIsChosenFromTheScanAndItsLogShown()
        {
            var screen = Open(new MaxTool.Diagnose.UCDiagLdr());
            ComboBox ids = (ComboBox)Get(screen, "cmbLdrID");

            Fire(screen, "btnLdrScan_Click");
            // The scan's closing record is no sensor.
            Assert.Equal(new object[] { "2610203040506001 Ch1" }, ids.Items.Cast<object>().ToArray());
            ids.SelectedIndex = 0;
            // Committing the selection stores the chosen text as ldrID in the project settings.
            Fire(screen, "cmbLdrID_SelectionChangeCommitted");
            Assert.Equal("2610203040506001 Ch1", datas.projectSettingsVars[0].ldrID);

            Fire(screen, "btnLdrStart_Click");
            Fire(screen, "btnLdrLog_Click");
            DataGridView log = (DataGridView)Get(screen, "dgvLdrLog");
            // Column 1 of each log row holds one byte of the controller's LdrLog, in the same
            // order.
            Assert.Equal(controller.LdrLog.Select(b => (int)b), log.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[1].Value));

            // The stored sensor is offered again when the screen opens.
            var again = Open(new MaxTool.Diagnose.UCDiagLdr());
            Assert.Equal("2610203040506001 Ch1", ((ComboBox)Get(again, "cmbLdrID")).Text);
        }

        [Fact]
        public void RegimeShowsTheNameOfTheActiveRegime()
        {
            datas.TempRegimeVars[2].Name = "Vakantie";
            // Regime 2 has a name, so the label shows that name and not the number.
            controller.Regime = 2;
            var screen = Open(new MaxTool.Diagnose.UCDiagRegime());
            Fire(screen, "btnRegimeOpvragen_Click");
            Assert.Equal("Vakantie", ((Label)Get(screen, "lblRegimeX")).Text);
        }

        [Fact]
        public void RegimeWithoutANameShowsItsNumber()
        {
            var screen = Open(new MaxTool.Diagnose.UCDiagRegime());
            // Regime 7 keeps its default name, and the label falls back to the number as text.
            controller.Regime = 7;
            Fire(screen, "btnRegimeOpvragen_Click");
            Assert.Equal("7", ((Label)Get(screen, "lblRegimeX")).Text);
        }

        // ------------------------------------------------------------ touch setup

        /// <summary>
        /// Runs the touch program's own reader on the file where it reads it.
        /// </summary>
        private static GK7000.Touch ReadAsTouch()
        {
            // GetUninitializedObject makes a Touch without running any constructor, so only what
            // LoadXmlConfig touches has to be set up by hand.
            GK7000.Touch touch = (GK7000.Touch)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(GK7000.Touch));
            // titel gets eight entries, one for each page the editor allows, before LoadXmlConfig
            // fills it with page titles.
            typeof(GK7000.Touch).GetField("titel", Any).SetValue(touch, new string[8]);
            Assert.True((bool)typeof(GK7000.Touch).GetMethod("LoadXmlConfig", Any).Invoke(touch, null));
            return touch;
        }

        private void InConfigFolder(Action test)
        {
            // A fresh directory under the temp path, named with a GUID, so runs don't share files.
            string dir = Path.Combine(Path.GetTempPath(), "h7cfg" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // XDG_CONFIG_HOME is pointed into that directory, so code that finds its config folder
            // through that variable starts with an empty one.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "cfg"));
            try { test(); }
            finally
            {
                // The old value is restored and the directory removed even when the action throws.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TouchSetupFileIsReadByTheTouchProgramIntoTheSamePages()
        {
            InConfigFolder(() =>
            {
                Config editor = Open(new Config());
                ListBox pages = (ListBox)Get(editor, "lbPaginas"), tiles = (ListBox)Get(editor, "lbTegels");
                PropertyGrid fields = (PropertyGrid)Get(editor, "pgTegel");
                DataGridView actions = (DataGridView)Get(editor, "dgvActies");

                ((TextBox)Get(editor, "txbTekst")).Text = "Huis";
                tiles.SelectedIndex = 0;
                ItemVar tile = (ItemVar)fields.SelectedObject;
                // Tile 0 of page 1 gets template 0 and clock temperature settings. Action row 1
                // becomes Licht on address 1, output 4, action 2.
                tile.template = 0;
                tile.ruimte = "Living";
                tile.clockTempZone = 3;
                tile.clockTempName = "Living";
                tile.clockTempAirco = 1;
                actions.Rows[1].Cells["naam"].Value = "Licht";
                actions.Rows[1].Cells["adres"].Value = 1;
                actions.Rows[1].Cells["uitgang"].Value = 4;
                actions.Rows[1].Cells["actie"].Value = 2;
                tiles.SelectedIndex = 2;
                tile = (ItemVar)fields.SelectedObject;
                // Tile 2 of page 1 gets template 7 with a photo folder and a photo time of 5.
                tile.template = 7;
                tile.foto = "/fotos";
                tile.fotoTime = 5;

                Fire(editor, "btnPaginaNieuw_Click");
                ((TextBox)Get(editor, "txbTekst")).Text = "Tuin";
                tiles.SelectedIndex = 1;
                tile = (ItemVar)fields.SelectedObject;
                // The new page is page 2; its tile 1 gets template 16 with a camera address and
                // HTTP port 8080.
                tile.template = 16;
                tile.camUrl = "127.0.0.1";
                tile.camHttpPort = 8080;
                Fire(editor, "btnOK_Click");

                GK7000.Touch touch = ReadAsTouch();
                Assert.Equal(new[] { "Huis", "Tuin" }, ((string[])typeof(GK7000.Touch).GetField("titel", Any).GetValue(touch)).Take(2));
                Assert.Equal(2, touch.aantalMenus);
                // Two pages of six tiles give 12 items, and four actions per tile give 48 actions.
                Assert.Equal(12, GK7000.datas.itemVars.Count);
                Assert.Equal(48, GK7000.datas.actionVars.Count);
                // Unset tiles read back as 99. Page 2's tile 1 is item 7 (6 plus 1), which holds
                // template 16.
                Assert.Equal(new[] { 0, 99, 7, 99, 99, 99, 99, 16, 99, 99, 99, 99 }, GK7000.datas.itemVars.Select(t => t.templateType));
                Assert.Equal("Living", GK7000.datas.itemVars[0].ruimte);
                Assert.Equal(3, GK7000.datas.itemVars[0].clockTempZone);
                Assert.Equal(1, GK7000.datas.itemVars[0].clockTempAirco);
                Assert.Equal("/fotos", GK7000.datas.itemVars[2].foto);
                Assert.Equal(5, GK7000.datas.itemVars[2].fotoTime);
                Assert.Equal(8080, GK7000.datas.itemVars[7].camHttpPort);
                GK7000.actionVar light = GK7000.datas.actionVars[1];
                Assert.Equal("Licht", light.name);
                Assert.Equal(new byte[] { 1, 4, 2 }, new[] { light.address, light.output, light.action });
                Assert.Equal(0, light.templateNr);
                // Action index 7 times 4 = 28 is the first action of item 7 and carries that
                // item's template 16.
                Assert.Equal(16, GK7000.datas.actionVars[7 * 4].templateType);

                // The editor opens the file again with the same pages.
                Config reopened = Open(new Config());
                Assert.Equal(new object[] { "1. Huis", "2. Tuin" }, ((ListBox)Get(reopened, "lbPaginas")).Items.Cast<object>().ToArray());
                ((ListBox)Get(reopened, "lbTegels")).SelectedIndex = 0;
                Assert.Equal("Licht", ((ItemVar)((PropertyGrid)Get(reopened, "pgTegel")).SelectedObject).action[1].naam);
            });
        }

        [Fact]
        public void TouchSetupKeepsToWhatTheTouchProgramCanRead()
        {
            InConfigFolder(() =>
            {
                Config editor = Open(new Config());
                DataGridView actions = (DataGridView)Get(editor, "dgvActies");
                Button add = (Button)Get(editor, "btnPaginaNieuw");

                // Leaving an action cell: an output past a byte or an empty type is refused and the
                // cell stays in edit; a byte is taken.
                Func<string, string, bool> refused = (column, text) =>
                {
                    // The validating event's arguments are built by reflection with the column
                    // index, row 0 and the typed text. Cancel set to true means the handler
                    // refused the value.
                    var leave = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), Any, null,
                        new object[] { actions.Columns[column].Index, 0, text }, null);
                    Fire(editor, "dgvActies_CellValidating", actions, leave);
                    return leave.Cancel;
                };
                // 300 does not fit in a byte and an empty type is refused; 255 as an address and
                // an empty name are accepted.
                Assert.True(refused("uitgang", "300"));
                Assert.True(refused("type", ""));
                Assert.False(refused("adres", "255"));
                Assert.False(refused("naam", ""));

                // At most eight pages.
                for (int i = 0; i < 7; i++) Fire(editor, "btnPaginaNieuw_Click");
                Assert.False(add.Enabled);
                Fire(editor, "btnOK_Click");
                ReadAsTouch();
                // Eight pages of six tiles read back as 48 items.
                Assert.Equal(48, GK7000.datas.itemVars.Count);
            });
        }

        // ------------------------------------------------------------ conditions

        [Fact]
        public void ConditionEditedOnTheScreenReadsBackFromTheController()
        {
            var screen = Open(new MaxTool.Conditions.UCConditions());
            DataGridView grid = (DataGridView)Get(screen, "dgvOverzicht");
            // Cell column 3 of row 2 opens the detail editor for condition 2; the detail is then
            // reached through its own private controls.
            Fire(screen, "dgvOverzicht_CellClick", grid, new DataGridViewCellEventArgs(3, 2));
            object detail = Get(screen, "controlCondition");
            ((ComboBox)Get(detail, "comboOperator")).SelectedIndex = 0;
            ((CheckBox)Get(detail, "chkTime")).Checked = true;
            ((DateTimePicker)Get(detail, "timeStart")).Value = DateTime.Today.AddHours(8).AddMinutes(15);
            ((DateTimePicker)Get(detail, "timeEnd")).Value = DateTime.Today.AddHours(17).AddMinutes(45);
            // Leaving the detail stores the operator and the 08:15 to 17:45 time window into
            // condition 2.
            Fire(screen, "ExitTSButton_Click");
            datas.ConditionVars[2].Name = "Werk";
            string shown = (string)grid.Rows[2].Cells[2].Value;
            Assert.Contains("08:15", shown);

            // As WriteMax, then ReadMax into a cleared row and the grid rebuilt.
            Assert.True(new ComCondition().LanSend());
            // Row 2 is replaced with a fresh conditionVar, so its name and times can only come
            // back from the controller.
            datas.ConditionVars[2] = new conditionVar();
            Assert.True(new ComCondition().LanReceive());
            // CreateTable rebuilds the grid before VulGegevens fills it, so the rebuilt row 2 can
            // be compared with the text shown before sending.
            Call(screen, "CreateTable");
            Call(screen, "VulGegevens");

            Assert.Equal("Werk", grid.Rows[2].Cells[1].Value);
            Assert.Equal(shown, grid.Rows[2].Cells[2].Value);
            // The times are stored as separate hour and minute bytes: 8, 15, 17, 45.
            Assert.Equal(new byte[] { 8, 15, 17, 45 }, new[] { datas.ConditionVars[2].StartHour, datas.ConditionVars[2].StartMin, datas.ConditionVars[2].EndHour, datas.ConditionVars[2].EndMin });
        }

        // ------------------------------------------------------------ status LEDs

        [Fact]
        public void StatusLedIdAndOutputChosenOnTheScreenReadBackFromTheController()
        {
            // The modules are read first, so the output list offers the relay module's outputs.
            ReadModules();
            var screen = Open(new MaxTool.Leds.UCStatusLeds());
            DataGridView grid = (DataGridView)Get(screen, "dgvOverzicht");

            // The ID cell of row 2 opens the ID form for that LED.
            var id = new MaxTool.Leds.frmID { Tag = 1 };
            Open(id);
            Fire(id, "btnScan_Click");
            ListBox found = (ListBox)Get(id, "lbID");
            // The controller's scan gives four IDs. Entry 2 and PIO choice 2 are taken.
            Assert.Equal(4, found.Items.Count);
            found.SelectedIndex = 2;
            ((ComboBox)Get(id, "cmbPio")).SelectedIndex = 2;
            Fire(id, "btnOK_Click");

            // Edit, then a group and an output.
            Fire(screen, "dgvOverzicht_CellClick", grid, new DataGridViewCellEventArgs(6, 1));
            ListBox groups = (ListBox)Get(screen, "lbGroep"), outputs = (ListBox)Get(screen, "lbOmschrijving");
            groups.SelectedIndex = 0;
            outputs.SelectedItem = outputs.Items.Cast<string>().First(o => o.StartsWith("Output 1.3 "));
            datas.StatusLedVars[1].Name = "Poort";
            statusLedVar led = datas.StatusLedVars[1];
            // As stored: ID1 0x28, Ch 2, Pio 1 and output "1.3" as Adres 1 with Uitgang 2, since
            // Uitgang is one below the shown number.
            Assert.Equal(new byte[] { 0x28, 2, 1, 1, 3 }, new[] { led.ID1, led.Ch, led.Pio, led.Adres, (byte)(led.Uitgang + 1) });

            Assert.True(new ComStatusLeds().LanSend());
            // The LED table is reset to defaults before reading, so all eight ID bytes and the
            // name must come back from the controller.
            loadStatusLedVarsDefault.Load();
            Assert.True(new ComStatusLeds().LanReceive());
            Call(screen, "VulGegevens");

            led = datas.StatusLedVars[1];
            Assert.Equal("Poort", led.Name);
            Assert.Equal(new byte[] { 0x28, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x02, 2, 1, 1, 3 }, new[] { led.ID1, led.ID2, led.ID3, led.ID4, led.ID5, led.ID6, led.ID7, led.ID8, led.Ch, led.Pio, led.Adres, (byte)(led.Uitgang + 1) });
            Assert.Equal("Poort", grid.Rows[1].Cells[1].Value);
            Assert.Equal(groups.Items[0], grid.Rows[1].Cells[3].Value);
            Assert.StartsWith("Output 1.3 ", (string)grid.Rows[1].Cells[4].Value);
        }

        [Fact]
        public void StatusLedIdFormCanClearTheId()
        {
            datas.StatusLedVars[0].ID1 = 0x28;
            datas.StatusLedVars[0].Pio = 0;
            var id = Open(new MaxTool.Leds.frmID { Tag = 0 });
            // The stored ID is listed and chosen before any scan.
            Assert.Equal(1, ((ListBox)Get(id, "lbID")).SelectedIndex);
            ((ListBox)Get(id, "lbID")).SelectedIndex = 0;
            Fire(id, "btnOK_Click");
            Assert.Equal(255, datas.StatusLedVars[0].ID1);
            // Choosing the first entry sets both ID1 and Pio to 255.
            Assert.Equal(255, datas.StatusLedVars[0].Pio);
        }

        [Fact]
        public void StatusLedGridPrintStartsFromItsButton()
        {
            var screen = Open(new MaxTool.Leds.UCStatusLeds());
            ToolStrip strip = (ToolStrip)Get(screen, "tsStatusLeds");
            // The answer is set up before the click, because the print button blocks in a modal
            // dialog until the timer cancels it.
            var asked = Answer(DialogResult.Cancel);
            ((ToolStripButton)strip.Items["tsbPrint"]).PerformClick();
            Assert.True(asked());
        }

        [Fact]
        public void ReadStatusLedsAreMarkedAsReceived()
        {
            var screen = Open(new MaxTool.Leds.UCStatusLeds());
            // Max 1 and File 0 are set before reading, so the change to File 1 and Max 0 can only
            // come from the read.
            datas.EditVars[6].Max = 1;
            datas.EditVars[6].File = 0;
            Fire(screen, "tsbReadMax_Click");
            // The read finishes after the click handler has returned, so messages are pumped for
            // up to 20 seconds until File changes.
            DateTime until = DateTime.Now.AddSeconds(20);
            while (datas.EditVars[6].File == 0 && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal(1, datas.EditVars[6].File);
            Assert.Equal(0, datas.EditVars[6].Max);
        }

        // ------------------------------------------------------------ temperature

        [Fact]
        public void TemperatureZoneWithItsRegimePeriodsReadsBackFromTheController()
        {
            ReadModules();
            var screen = Open(new MaxTool.MaxTemp.UCMaxTempUser());

            // The zone's ID, valve and pump as the ID and Valve cells open them.
            var id = Open(new MaxTool.MaxTemp.frmID { Tag = 0 });
            Fire(id, "btnScan_Click");
            ((ListBox)Get(id, "lbID")).SelectedIndex = 3;
            Fire(id, "btnOK_Click");
            var klep = Open(new MaxTool.MaxTemp.frmKlep { Tag = 0 });
            ComboBox kgroep = (ComboBox)Get(klep, "cmbGroep"), kuitgang = (ComboBox)Get(klep, "cmbUitgang");
            // Output "1.5" stores Adres 1 and Uitgang 4 (one below the shown number), and pump
            // choice 1 stores Pomp 1.
            kgroep.SelectedItem = MaxTool.Classes.Translator.Translate("txtDefaultGroup");
            kuitgang.SelectedItem = kuitgang.Items.Cast<string>().First(o => o.StartsWith("Output 1.5 "));
            ((ComboBox)Get(klep, "cmbPomp")).SelectedIndex = 1;
            Fire(klep, "btnOK_Click");
            Assert.Equal(new byte[] { 3, 1, 4, 1 }, new[] { datas.TempIDVars[0].Ch, datas.TempKlepVars[0].Adres, datas.TempKlepVars[0].Uitgang, datas.TempDivVars[0].Pomp });

            // The Settings cell: regime 2, the shown day's periods end to start, a setpoint.
            var settings = Open(new MaxTool.MaxTemp.frmInstelling { Tag = 0 });
            ((TabControl)Get(settings, "tabControl1")).SelectedIndex = 1;
            // Num2 holds the end-time pickers: ends[i] becomes period P(i + 2), so 06:30 goes to
            // P2, 12:00 to P3 and 22:00 to P6.
            DateTimePicker[] ends = (DateTimePicker[])Get(settings, "Num2");
            ends[4].Value = DateTime.Today.AddHours(22);
            ends[3].Value = DateTime.Today.AddHours(19);
            ends[2].Value = DateTime.Today.AddHours(16);
            ends[1].Value = DateTime.Today.AddHours(12);
            ends[0].Value = DateTime.Today.AddHours(6).AddMinutes(30);
            ((ComboBox[])Get(settings, "Cmb"))[1].SelectedIndex = 160;
            // Dag is the day the settings form shows, and k is the period and setpoint slot that
            // the form edits for it.
            int k = 168 + (int)Get(settings, "Dag");
            tempPeriodesVar p = datas.TempPeriodesVars[k];
            Assert.Equal(new byte[] { 6, 30, 12, 0, 22, 0 }, new[] { p.P2h, p.P2m, p.P3h, p.P3m, p.P6h, p.P6m });

            // As the screen's and the settings' write buttons, then their read buttons.
            Assert.True(new ComMaxTemp().LanSend());
            // Both the zone tables and the regime tables for argument 1 are sent, then read back
            // with the same argument after Defaults has cleared everything.
            Assert.True(new ComMaxTempRegimes().LanSend(1));
            Defaults();
            Assert.True(new ComMaxTemp().LanReceive());
            Assert.True(new ComMaxTempRegimes().LanReceive(1));

            // The name is compared after Trim, so trailing spaces in the read-back name don't
            // matter.
            Assert.Equal("Living", datas.TempOmsVars[0].Name.Trim());
            Assert.Equal(new byte[] { 0x28, 3, 1, 4, 1 }, new[] { datas.TempIDVars[0].ID1, datas.TempIDVars[0].Ch, datas.TempKlepVars[0].Adres, datas.TempKlepVars[0].Uitgang, datas.TempDivVars[0].Pomp });
            p = datas.TempPeriodesVars[k];
            Assert.Equal(new byte[] { 6, 30, 12, 0, 16, 0, 19, 0, 22, 0 }, new[] { p.P2h, p.P2m, p.P3h, p.P3m, p.P4h, p.P4m, p.P5h, p.P5m, p.P6h, p.P6m });
            // Setpoint index 160 comes back as T2 160 in the same slot k.
            Assert.Equal(160, datas.TempTempVars[k].T2);

            // The settings form shows the read periods again.
            var shown = Open(new MaxTool.MaxTemp.frmInstelling { Tag = 0 });
            ((TabControl)Get(shown, "tabControl1")).SelectedIndex = 1;
            // Num1[1] shows the start of the second period, which equals the 06:30 that ends[0]
            // set.
            Assert.Equal("06:30", ((DateTimePicker[])Get(shown, "Num1"))[1].Text);
        }
    }
}
