/*
 * Runs Form1 as a user would, on a UI thread made for each test, against a Controller on a free
 * loopback port. After each menu, button or dialog step it checks the datas tables, the grids, and
 * the Controller's own memory and states. The constructor starts the Controller, writes
 * first-start user settings, starts the UI thread that runs queued actions, and on that thread
 * makes and shows Form1 and connects it by LAN to this Controller. Tests hand work to the UI
 * thread with OnUi, wait for progress windows with Until, and drive modal dialogs with WhenShown
 * and WhenShownWhere, whose timers fire inside the dialog's own loop. A timer also answers every
 * message box and keeps its text in boxes; failures inside timers are kept and rethrown by the
 * next OnUi.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ControllerStandIn;
using MaxTool;
using MaxTool.Classes;
using MaxTool.Com;
using MaxTool.Configuration;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// MaxTool's main window, its dialogs and the Modules, Buttons and Moods screens, run as a
    /// user runs them: each test starts MaxTool (Form1) on a UI thread of its own against the
    /// controller stand-in on 127.0.0.1 and works the menus, buttons and dialogs.
    /// </summary>
    [Collection("datas")]
    public class MainScreensTests : IDisposable
    {
        /// <summary>
        /// Lets Get, Fire and the other reflective calls reach non-public members, such as the
        /// forms' control fields and DataGridView's OnCellClick.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly Controller controller;
        private readonly int port;
        private readonly Thread ui;
        /// <summary>
        /// Actions for the UI thread, run one at a time in the order added. CompleteAdding in
        /// Dispose ends the thread's loop.
        /// </summary>
        private readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();
        private Form1 form;
        private readonly string folder;
        /// <summary>
        /// Answers queued by AnswerMessageBox; the watcher takes them oldest first.
        /// </summary>
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        /// <summary>
        /// The text of each message box seen. Tests assert it is empty, and Until puts it in its
        /// timeout message.
        /// </summary>
        private readonly List<string> boxes = new List<string>();
        /// <summary>
        /// Exceptions thrown inside dialog timers, where they cannot reach the test thread. OnUi
        /// rethrows the first one.
        /// </summary>
        private readonly List<Exception> failures = new List<Exception>();
        /// <summary>
        /// The message-box timer, kept so that Dispose can dispose it.
        /// </summary>
        private System.Windows.Forms.Timer watcher;
        /// <summary>
        /// The Com label text right after start, read before the constructor's mnuLan_Click changes
        /// the connection. The start test checks it.
        /// </summary>
        private string startLan;

        public MainScreensTests()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped so that
            // the Controller can take it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            controller = new Controller();
            controller.AddModule(1, configVar.BoardTypeValues.Relais);
            controller.AddModule(2, configVar.BoardTypeValues.Dimmer);
            controller.Start("127.0.0.1", port);

            // Folder for project files written by the tests, deleted in Dispose.
            folder = Path.Combine(Path.GetTempPath(), "maintest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // What a user's settings hold at a first start, the discovery on this machine.
            Properties.Settings.Default["broadcastAddress"] = "127.0.0.1";
            // taal 4 goes with combo index 3 and the culture "en", as the start test checks.
            Properties.Settings.Default.taal = 4;
            Properties.Settings.Default.startproject = 0;
            Properties.Settings.Default.starttouch = 0;
            Properties.Settings.Default.autosave = 0;
            Properties.Settings.Default.path = "";
            // Reset so the form starts as on a first run; Dispose resets it again.
            datas.ExitApplication = false;

            // Form1 names the thread it is made on, so every test gets a UI thread of its own.
            // Mono's WinForms context posts to the first UI thread of the process, so this one
            // gets a context that posts the workers' completions to itself.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The thread installs UiContext and then runs each queued action.
            // GetConsumingEnumerable blocks between actions and ends after CompleteAdding.
            ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new UiContext());
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive if Join in Dispose gives up
            // while the thread is stuck.
            ui.IsBackground = true;
            ui.Start();

            OnUi(() =>
            {
                // The progress window is the program's one static window; it belongs to this
                // test's UI thread.
                Form1.progressDialog = new ProgressDialog();
                // The watcher starts before Form1 is made, so message boxes shown while the form
                // starts are answered too.
                WatchMessageBoxes();
                form = new Form1();
                Globals.glForm1 = form;
                form.Show();
                // DoEvents runs pending messages, so the Com label shows the start-up connection
                // before it is read.
                Application.DoEvents();
                startLan = ((Label)Get(form, "Com")).Text;
                // Other stand-ins on this machine may answer the discovery too: the tests talk
                // to this one, set as the LAN menu item does.
                datas.projectSettingsVars[0].ipAddress = "127.0.0.1";
                datas.projectSettingsVars[0].ipPort = port;
                // Fire calls the handler with a null sender and EventArgs.Empty, as a click on the
                // menu item would.
                Fire(form, "mnuLan_Click");
            });
        }

        public void Dispose()
        {
            OnUi(() =>
            {
                // ToList copies the open forms first, because disposing a form changes
                // Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    f.Dispose();
                }
                // progressDialog is static but is made again in each constructor, so each test
                // disposes its own.
                Form1.progressDialog.Dispose();
                watcher.Dispose();
            });
            // CompleteAdding ends the UI thread's loop; Join waits at most five seconds for it.
            work.CompleteAdding();
            ui.Join(5000);
            // AutoInstall is turned back on for whatever else runs in the process.
            WindowsFormsSynchronizationContext.AutoInstall = true;
            controller.Stop();
            datas.ExitApplication = false;
            try { Directory.Delete(folder, true); } catch { }
        }

        // ------------------------------------------------------------------ helpers

        /// <summary>
        /// Posts to the control's own thread (its message queue runs in DoEvents and in modal
        /// dialogs' loops).
        /// </summary>
        private class UiContext : SynchronizationContext
        {
            /// <summary>
            /// A control whose handle is created on the UI thread, so BeginInvoke on it queues the
            /// callback to that thread's messages.
            /// </summary>
            private readonly Control parking;

            public UiContext()
            {
                parking = new Control();
                parking.CreateControl();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                // Post does not wait: the callback runs the next time the UI thread pumps
                // messages, in DoEvents or in a modal dialog's loop.
                parking.BeginInvoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                // Returns itself, so every copy posts to the same control.
                return this;
            }
        }

        private void OnUi(Action action)
        {
            // error is set on the UI thread and read here only after done is set, so an exception
            // thrown by the action surfaces on the test thread.
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
                done.WaitOne();
            }
            // A failure stored by Act is rethrown before the action's own error.
            // ExceptionDispatchInfo keeps its original stack trace.
            if (failures.Count > 0) ExceptionDispatchInfo.Capture(failures[0]).Throw();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Lets the UI thread run (timers, workers' completions) until done holds or the time is up.
        /// </summary>
        private void Until(Func<bool> done, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            bool ok = false;
            while (DateTime.Now < end)
            {
                // Each round runs DoEvents so timers and posted completions get their turn, and
                // done is evaluated on the UI thread too because it reads that thread's state.
                OnUi(() => { Application.DoEvents(); ok = done(); });
                if (ok) return;
                // The UI thread is left idle for 50 ms between rounds.
                Thread.Sleep(50);
            }
            // Reached only after the time is up with done still false. The message lists the boxes
            // seen, which often tells why.
            Assert.True(ok, "timed out; message boxes: " + string.Join(" / ", boxes));
        }

        private static object Get(object o, string name)
        {
            // Walks up the base types, because GetField with NonPublic does not return private
            // fields declared in a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.Static);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingMemberException(name);
        }

        private static object Fire(object o, string method, params object[] args)
        {
            // With no arguments, an event handler is called with null and EventArgs.Empty.
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            // The first method with that name and number of parameters is invoked; the parameter
            // types are not compared.
            return o.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>
        /// Acts on a dialog once it is shown modally: a timer of the UI thread ticks inside the
        /// dialog's own loop.
        /// </summary>
        private void WhenShown<T>(Action<T> act) where T : Form
        {
            // A timer of the UI thread keeps ticking while ShowDialog runs its own loop, which is
            // how the action reaches a modal dialog.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                // Only a visible form of type T counts, so one that has been made but not yet
                // shown is skipped.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // Stopped and disposed before acting, so the action runs once even though the
                // dialog stays open while it works.
                t.Stop();
                t.Dispose();
                Act(f, () => act(f));
            };
            t.Start();
        }

        /// <summary>
        /// The same for a window known by what it shows (the system's file and folder dialogs).
        /// </summary>
        private void WhenShownWhere(Func<Form, bool> which, Action<Form> act)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                // which picks the window by what it shows, for example the titles "Browse For
                // Folder" and "Open", since these windows have no program type to match.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && which(x));
                if (f == null) return;
                t.Stop();
                t.Dispose();
                Act(f, () => act(f));
            };
            t.Start();
        }

        /// <summary>
        /// A failing step on a dialog is kept for the test and the dialog closed, so nothing hangs.
        /// </summary>
        private void Act(Form f, Action act)
        {
            try
            {
                act();
            }
            catch (Exception e)
            {
                failures.Add(e);
                // Closing ends the dialog's modal loop, so the call the test is blocked in returns
                // and the next OnUi reports the failure.
                f.Close();
            }
        }

        private static Button ButtonOf(Control c, string text)
        {
            // The first button at any depth whose Text matches; First throws when there is none.
            return AllControls(c).OfType<Button>().First(b => b.Text == text);
        }

        /// <summary>
        /// Answers the next message box with the given button.
        /// </summary>
        private void AnswerMessageBox(DialogResult answer)
        {
            answers.Enqueue(answer);
        }

        /// <summary>
        /// Every message box the program shows is noted (its text) and answered: with the answer
        /// a test gave, else with its first button, so no test hangs on one.
        /// </summary>
        private void WatchMessageBoxes()
        {
            watcher = new System.Windows.Forms.Timer();
            watcher.Interval = 100;
            watcher.Tick += (s, e) =>
            {
                // The box is found by the name of its type, not by its type.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // msgbox_text is read through reflection when that field exists; otherwise the
                // window title is kept.
                FieldInfo text = box.GetType().GetField("msgbox_text", Any);
                boxes.Add(text == null ? box.Text : Convert.ToString(text.GetValue(box)));
                List<Button> buttons = AllControls(box).OfType<Button>().ToList();
                // A queued answer clicks the button whose Text equals the answer's name, so
                // DialogResult.Yes clicks "Yes". With no answer queued, the first button is
                // clicked.
                Button b = answers.Count > 0 ? buttons.First(x => x.Text == answers.Dequeue().ToString()) : buttons[0];
                b.PerformClick();
            };
            watcher.Start();
        }

        private static IEnumerable<Control> AllControls(Control c)
        {
            // Depth first: each control, then everything inside it, before its next sibling.
            foreach (Control d in c.Controls)
            {
                yield return d;
                foreach (Control e in AllControls(d)) yield return e;
            }
        }

        /// <summary>
        /// The screen in front (each navigation puts a new one on top).
        /// </summary>
        private T Screen<T>() where T : UserControl
        {
            // The cast throws when the screen in front is not a T, so a bare Screen<UCConfig>()
            // call checks which screen is shown.
            return (T)form.Controls.OfType<UserControl>().First();
        }

        private ToolStripMenuItem Menu(string name)
        {
            return Find(form.MainMenuStrip.Items, name);
        }

        private static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
            // Depth first over the menu tree. It gives null when no item has that name, so
            // Menu(...).PerformClick() then throws.
            foreach (ToolStripItem i in items)
            {
                ToolStripMenuItem m = i as ToolStripMenuItem;
                if (m == null) continue;
                if (m.Name == name) return m;
                ToolStripMenuItem sub = Find(m.DropDownItems, name);
                if (sub != null) return sub;
            }
            return null;
        }

        private void Navigate(string name)
        {
            // tsNavigation is reached through reflection. DoEvents lets the new screen settle
            // before the test reads it.
            ToolStrip nav = (ToolStrip)Get(form, "tsNavigation");
            nav.Items[name].PerformClick();
            Application.DoEvents();
        }

        // ------------------------------------------------------------------ 1. start

        [Fact]
        public void StartLoadsSettingsAndLanguageFindsTheControllerAndShowsModulesWithVersionInTitle()
        {
            OnUi(() =>
            {
                Version v = typeof(Form1).Assembly.GetName().Version;
                // The title is built from the assembly version's major, minor and build numbers.
                Assert.Equal("Welvarel Evolution PRO " + v.Major + "." + v.Minor + "." + v.Build, form.Text);
                Assert.Equal(4, datas.SettingsVars[0].taal);
                // The combo index is taal minus one: 4 gives 3 here, and index 1 gives taal 2 in
                // the options test.
                Assert.Equal(3, ((ToolStripComboBox)Get(form, "tsComboLanguages")).SelectedIndex);
                Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Modules", ((ToolStrip)Get(form, "tsNavigation")).Items["navModules"].Text);
                // Throws unless the Modules screen, UCConfig, is in front.
                Screen<UCConfig>();
                // The discovery found a controller on this machine and the connection is made to it.
                Assert.Equal("LAN (127.0.0.1)     ", startLan);
                Assert.NotNull(Form1.canCom);
                Assert.Empty(boxes);
            });
        }
        // ------------------------------------------------------------------ 2. project

        [Fact]
        public void ProjectSavedAsThenNewThenOpenedFromItsMaxMprComesBackTheSame()
        {
            string proj = Path.Combine(folder, "proj");
            Directory.CreateDirectory(proj);
            OnUi(() =>
            {
                // A few recognisable entries, to find again after New and Open.
                datas.ConfigVars[0].Adres = 1;
                datas.ConfigVars[0].Type = configVar.BoardTypeValues.Relais;
                datas.GroepTypeVars[0].Name = "Keuken";
                datas.DescriptionSferenVars[0].Name = "Avond";
                datas.UitgangVars[0].Name = "Lamp tafel";

                // Save As: the folder dialog opens on the folder and OK takes it.
                datas.SettingsVars[0].projectPath = proj;
                // The folder dialog opens on the path in projectPath, and OK takes it.
                WhenShownWhere(f => f.Text == "Browse For Folder", f => ButtonOf(f, "OK").PerformClick());
                Menu("saveAsToolStripMenuItem").PerformClick();
                // Save As wrote max.mpr in proj and put " - " and the path at the end of the
                // title.
                Assert.True(File.Exists(Path.Combine(proj, "max.mpr")));
                Assert.EndsWith(" - " + proj, form.Text);
                Assert.True(Menu("saveToolStripMenuItem").Enabled);

                // New resets the tables: address 255 means no module in slot 0, and the empty
                // projectPath leaves Save disabled.
                Menu("mnuNew").PerformClick();
                Assert.NotEqual("Keuken", datas.GroepTypeVars[0].Name);
                Assert.Equal(255, datas.ConfigVars[0].Adres);
                Assert.Equal("", datas.SettingsVars[0].projectPath);
                Assert.False(Menu("saveToolStripMenuItem").Enabled);

                // Open: the file dialog gets the project's max.mpr.
                WhenShownWhere(f => f.Text == "Open", f =>
                {
                    // The file name box is the empty combo box of the Open dialog; the full path
                    // of max.mpr is typed into it.
                    AllControls(f).OfType<ComboBox>().First(c => c.Text == "").Text = Path.Combine(proj, "max.mpr");
                    ButtonOf(f, "Open").PerformClick();
                });
                Menu("OpenToolStripMenuItem").PerformClick();
                Assert.Empty(boxes);
                Assert.Equal(proj, datas.SettingsVars[0].projectPath);
                Assert.EndsWith(" - " + proj, form.Text);
                Assert.Equal("Keuken", datas.GroepTypeVars[0].Name);
                Assert.Equal("Avond", datas.DescriptionSferenVars[0].Name);
                Assert.Equal("Lamp tafel", datas.UitgangVars[0].Name);
                Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
                DataGridView modules = (DataGridView)Get(Screen<UCConfig>(), "dgvConfigModules");
                Assert.Equal("1", Convert.ToString(modules.Rows[0].Cells[0].Value));
                // Opening the project also made a _backup folder inside it.
                Assert.True(Directory.Exists(Path.Combine(proj, "_backup")));
            });
        }

        // ------------------------------------------------------------------ 3. options

        [Fact]
        public void OptionsAndLanguageAreKeptForTheNextStart()
        {
            OnUi(() =>
            {
                // The two boxes ticked here come back as startProject and autoSave after the
                // reload below.
                WhenShown<Options>(o =>
                {
                    ((CheckBox)Get(o, "chbProject")).Checked = true;
                    ((CheckBox)Get(o, "chbAutoSave")).Checked = true;
                    ((Button)Get(o, "btnOK")).PerformClick();
                });
                Menu("mnuOptions").PerformClick();
                // The tsMaxTool label shows AUTO-SAVE once autoSave is on.
                Assert.Equal("AUTO-SAVE", ((Label)Get(form, "tsMaxTool")).Text);

                ((ToolStripComboBox)Get(form, "tsComboLanguages")).SelectedIndex = 1;
                // Index 1 switches the UI culture to fr at once and is stored as taal 2.
                Assert.Equal("fr", Thread.CurrentThread.CurrentUICulture.Name);
                Screen<UCConfig>();

                // The next start reads the stored settings.
                Properties.Settings.Default.Reload();
                loadSettingsVars.Load();
                Assert.Equal(1, datas.SettingsVars[0].startProject);
                Assert.Equal(1, datas.SettingsVars[0].autoSave);
                // startTouch keeps the 0 written in the constructor.
                Assert.Equal(0, datas.SettingsVars[0].startTouch);
                Assert.Equal(2, datas.SettingsVars[0].taal);
            });
        }

        // ------------------------------------------------------------------ 4. LAN

        [Fact]
        public void LanSettingsConnectToTheGivenControllerAndAutoDetectFindsOne()
        {
            OnUi(() =>
            {
                // First pass: auto-detect off and this Controller's address and port typed in.
                WhenShown<LanPort>(d =>
                {
                    ((CheckBox)Get(d, "chkAutoDetect")).Checked = false;
                    ((TextBox)Get(d, "txbIPAdres")).Text = "127.0.0.1";
                    ((TextBox)Get(d, "txbIPPort")).Text = port.ToString();
                    ((Button)Get(d, "btnOK")).PerformClick();
                });
                Menu("mnuLanSettings").PerformClick();
                // The port lands in projectSettingsVars, and SettingsVars records autoDetect as 0.
                Assert.Equal(port, datas.projectSettingsVars[0].ipPort);
                Assert.Equal(0, datas.SettingsVars[0].autoDetect);
                Assert.Equal("LAN (127.0.0.1)     ", ((Label)Get(form, "Com")).Text);
                // The new connection reaches the stand-in's modules.
                Assert.True(new ComConfig().LanReceive());
                Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
                Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[1].Type);

                // Cleared so that the values seen after the second dialog can only come from
                // auto-detection.
                datas.projectSettingsVars[0].ipAddress = "";
                datas.projectSettingsVars[0].ipPort = 0;
                WhenShown<LanPort>(d =>
                {
                    ((CheckBox)Get(d, "chkAutoDetect")).Checked = true;
                    // Ticking auto-detect fills the boxes with a found address before OK is
                    // pressed.
                    Assert.Equal("127.0.0.1", ((TextBox)Get(d, "txbIPAdres")).Text);
                    Assert.NotEqual("0", ((TextBox)Get(d, "txbIPPort")).Text);
                    ((Button)Get(d, "btnOK")).PerformClick();
                });
                Menu("mnuLanSettings").PerformClick();
                Assert.Equal(1, datas.SettingsVars[0].autoDetect);
                Assert.Equal("127.0.0.1", datas.projectSettingsVars[0].ipAddress);
                // Any non-zero port is accepted, since another Controller on this machine may be
                // the one that answers.
                Assert.NotEqual(0, datas.projectSettingsVars[0].ipPort);
            });
        }
        // ------------------------------------------------------------------ 5. modules

        private static void Click(ToolStripItem item)
        {
            item.PerformClick();
        }

        private static void ClickCell(DataGridView dgv, int column, int row)
        {
            // CurrentCell is set as a real click would set it. The protected OnCellClick then
            // raises CellClick for that column and row.
            dgv.CurrentCell = dgv.Rows[row].Cells[column];
            typeof(DataGridView).GetMethod("OnCellClick", Any).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// The modules as the user reads them in: the Modules screen's read button.
        /// </summary>
        private void ReadModules()
        {
            OnUi(() =>
            {
                Navigate("navModules");
                Click((ToolStripItem)Get(Screen<UCConfig>(), "ReadConfigTSButton"));
            });
            // Until waits for the progress window that the read shows to be hidden again.
            Until(() => !Form1.progressDialog.Visible);
            // The Relais type on UitgangVars[0] shows that the read reached the relay at address
            // 1.
            OnUi(() => Assert.Equal(configVar.BoardTypeValues.Relais, datas.UitgangVars[0].Type));
        }

        private System.Collections.IDictionary ControllerMemory()
        {
            // The Controller's private memory dictionary, keyed by module address as a byte, for
            // example (byte)10 after the address change.
            return (System.Collections.IDictionary)typeof(Controller).GetField("memory", Any).GetValue(controller);
        }

        private static List<string> Addresses(DataGridView dgv)
        {
            // The first cell of each row as text, for example "1" and "2".
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[0].Value)).ToList();
        }

        [Fact]
        public void ModulesScanAddChangeAddressAndDelete()
        {
            OnUi(() =>
            {
                UCConfig screen = Screen<UCConfig>();
                DataGridView dgv = (DataGridView)Get(screen, "dgvConfigModules");

                // Scan: the controller hands its modules over one by one; the user closes the
                // progress window when they are in.
                WhenShown<ProgressDialog>(pd =>
                {
                    // The progress window's own timer polls until modules 1 and 2 are in
                    // ConfigVars, or 30 seconds pass, then presses its accept button.
                    System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                    DateTime end = DateTime.Now.AddSeconds(30);
                    t.Tick += (s, e) =>
                    {
                        if ((datas.ConfigVars[0].Adres == 1 && datas.ConfigVars[1].Adres == 2) || DateTime.Now > end)
                        {
                            t.Stop();
                            pd.AcceptButton.PerformClick();
                        }
                    };
                    t.Start();
                });
                Click((ToolStripItem)Get(screen, "btnStartScan"));
                Assert.Equal(new[] { "1", "2" }, Addresses(dgv));
                Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
                Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[1].Type);

                // Add a dimmer at 5; Add without an address, then without a type, adds nothing.
                bool addStayedOpen = false;
                // Add is pressed with nothing chosen, then with only address 5: the dialog must
                // stay open with slot 4 still at 255. Only the third press, with type index 1,
                // adds the module.
                WhenShown<AddModule>(d =>
                {
                    ((Button)Get(d, "btnAdd")).PerformClick();
                    ((ComboBox)Get(d, "cmbAddress")).SelectedItem = 5;
                    ((Button)Get(d, "btnAdd")).PerformClick();
                    // A ConfigVars slot is the address minus one, so address 5 is slot 4.
                    addStayedOpen = d.Visible && datas.ConfigVars[4].Adres == 255;
                    ((ComboBox)Get(d, "cmbType")).SelectedIndex = 1;
                    ((Button)Get(d, "btnAdd")).PerformClick();
                });
                Click((ToolStripItem)Get(screen, "tsAddModule"));
                Assert.True(addStayedOpen);
                Assert.Equal(new[] { "1", "2", "5" }, Addresses(dgv));
                Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[4].Type);

                // Change address 2 to 10; OK without an address first changes nothing.
                bool stayedOpen = false;
                WhenShown<ChangeAddress>(d =>
                {
                    ComboBox cmb = (ComboBox)Get(d, "cmbAddress");
                    // Address 5 is taken by now, so it is not offered.
                    Assert.DoesNotContain((object)5, cmb.Items.Cast<object>());
                    ((Button)Get(d, "btnOK")).PerformClick();
                    stayedOpen = d.Visible && datas.ConfigVars[1].Adres == 2;
                    cmb.SelectedItem = 10;
                    ((Button)Get(d, "btnOK")).PerformClick();
                });
                // Column 4 of row 1, the module at 2, opens ChangeAddress.
                ClickCell(dgv, 4, 1);
                Assert.True(stayedOpen);
                Assert.Equal(new[] { "1", "5", "10" }, Addresses(dgv));
                // The module moves from slot 1 to slot 9 (address 10) and keeps its Dimmer type;
                // in the Controller's memory, key 2 gives way to key 10.
                Assert.Equal(10, datas.ConfigVars[9].Adres);
                Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[9].Type);
                Assert.Equal(255, datas.ConfigVars[1].Adres);
                Assert.True(ControllerMemory().Contains((byte)10));
                Assert.False(ControllerMemory().Contains((byte)2));

                // Delete the module at 10, confirmed.
                AnswerMessageBox(DialogResult.Yes);
                // Column 5 of row 2, now the module at 10, deletes it; the queued Yes confirms.
                ClickCell(dgv, 5, 2);
                Assert.Equal(new[] { "1", "5" }, Addresses(dgv));
                Assert.Equal(255, datas.ConfigVars[9].Adres);
                Assert.False(ControllerMemory().Contains((byte)10));
            });
        }

        [Fact]
        public void ModulesWrittenAndReadBackFromTheController()
        {
            OnUi(() =>
            {
                UCConfig screen = Screen<UCConfig>();
                // LanReceive first fills ConfigVars from the Controller, so the write covers
                // modules 1 and 2.
                Assert.True(new ComConfig().LanReceive());
                datas.UitgangVars[0].Name = "Lamp keuken";
                datas.UitgangVars[13].Name = "Spots";
                datas.GroepTypeVars[1].Name = "Boven";
                ((ComboBox)Get(screen, "comboTimeSecondFunction")).SelectedIndex = 2;
            });
            // A separate OnUi lets the UI thread return, so that Until can pump the write's
            // progress.
            OnUi(() => Click((ToolStripItem)Get(Screen<UCConfig>(), "WriteConfigTSButton")));
            Until(() => !Form1.progressDialog.Visible, 30000);
            OnUi(() =>
            {
                // Max is back to 0 once written. In the exit test, Max 1 makes the work show as
                // unsent.
                Assert.Equal(0, datas.EditVars[0].Max);
                // 1,5 s goes to the controller as 73, between 1 s (48) and 2 s (98).
                Assert.Equal(73, ((byte[])ControllerMemory()[(byte)0xA0])[0x240]);
                // The tables are reset, so the names asserted after the read can only come from
                // the Controller.
                new VarsLoad().LoadDefault();
                Assert.NotEqual("Lamp keuken", datas.UitgangVars[0].Name);
                Click((ToolStripItem)Get(Screen<UCConfig>(), "ReadConfigTSButton"));
            });
            Until(() => !Form1.progressDialog.Visible, 30000);
            OnUi(() =>
            {
                Assert.Empty(boxes);
                Assert.Equal("Lamp keuken", datas.UitgangVars[0].Name);
                Assert.Equal("Spots", datas.UitgangVars[13].Name);
                Assert.Equal("Boven", datas.GroepTypeVars[1].Name);
                Assert.Equal(1, datas.EditVars[0].File);
                DataGridView dgv = (DataGridView)Get(Screen<UCConfig>(), "dgvConfigModules");
                Assert.Equal(new[] { "1", "2" }, Addresses(dgv));
            });
        }
        // ------------------------------------------------------------------ 6. buttons

        /// <summary>
        /// Chooses an output and action in an action editor as a user picks them from its lists.
        /// </summary>
        private static void Pick(UCActionSimple editor, byte address, byte output, byte action)
        {
            // The wanted action's own GroupToString, OutputToString and ActionToString give the
            // texts the lists show, so setting Text selects the matching entries.
            MaxTool.Data.Action.ActionExtended wanted = new MaxTool.Data.Action.ActionExtended(address, output, action);
            ((ListControl)Get(editor, "cmbGroup")).Text = wanted.GroupToString();
            ((ListControl)Get(editor, "cmbOutput")).Text = wanted.OutputToString();
            ((ListControl)Get(editor, "cmbAction")).Text = wanted.ActionToString();
        }

        private System.Collections.IDictionary ControllerStates()
        {
            // The Controller's private output states, keyed by module address as a byte, with one
            // entry per output.
            return (System.Collections.IDictionary)typeof(Controller).GetField("states", Any).GetValue(controller);
        }

        [Fact]
        public void ButtonsScannedNamedGivenAnActionWrittenReadBackAndDeleted()
        {
            const string first = "01A1A2A3A4A5A601", second = "01B1B2B3B4B5B602";
            // Reads the modules first, so module 1 is known as a relay with its outputs.
            ReadModules();
            OnUi(() =>
            {
                Navigate("navButtons");
                MaxTool.Buttons.UCDallasButtons screen = Screen<MaxTool.Buttons.UCDallasButtons>();
                TabControl tabs = (TabControl)Get(screen, "tabButtons");
                // The tab tagged "1" shows module 1, whose buttons live in ConfigVars[0].Buttons.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => Convert.ToString(t.Tag) == "1");
                List<dallasButtonVar> buttons = datas.ConfigVars[0].Buttons;

                // Scan: the controller reports the keys pressed on module 1; the last one is named.
                WhenShown<MaxTool.Buttons.Scanning>(sf =>
                {
                    System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                    DateTime end = DateTime.Now.AddSeconds(30);
                    t.Tick += (s, e) =>
                    {
                        // Waits until the second key is in slot 1, or 30 seconds pass. The name is
                        // then typed before stopping, so it goes to that last key.
                        if (buttons[1].ID != second && DateTime.Now < end) return;
                        t.Stop();
                        ((TextBox)Get(sf, "tbButtonLocation")).Text = "Voordeur";
                        ((Button)Get(sf, "btnStopScan")).PerformClick();
                    };
                    t.Start();
                });
                Click((ToolStripItem)Get(screen, "tsBtnScanStart"));
                Assert.Equal(first, buttons[0].ID);
                Assert.Equal(second, buttons[1].ID);
                Assert.Equal("Voordeur", buttons[1].Name);

                // Add a button whose key is not scanned yet.
                DataGridView dgv = (DataGridView)Get(screen, "dgvOverzicht");
                Click((ToolStripItem)Get(screen, "tsAddButton"));
                // The two scanned keys plus the added blank one.
                Assert.Equal(3, dgv.Rows.Count);
                Assert.True(buttons[2].IsBlank());

                // Edit the first button's first action: output 1.2 on.
                ClickCell(dgv, (int)MaxTool.Buttons.UCDallasButtons.dgvButtonColumns.Edit, 0);
                // Pick(1, 1, 1) is module 1, output 1, action 1, which the comment above calls
                // output 1.2 on.
                Pick((UCActionSimple)Get(screen, "ucFirstAction"), 1, 1, 1);
                Click((ToolStripItem)Get(screen, "ExitTSButton"));
                Assert.Equal(1, buttons[0].FirstAction.Address);
                Assert.Equal(1, buttons[0].FirstAction.Output);
                Assert.Equal(1, buttons[0].FirstAction.Action);

                Click((ToolStripItem)Get(screen, "tsWriteModule"));
            });
            Until(() => !Form1.progressDialog.Visible);
            OnUi(() =>
            {
                Assert.Equal(0, datas.EditVars[1].Max);
                // All buttons are cleared from index 0, so the read must bring back both keys and
                // the first action.
                dallasButtonVar.ClearItems(datas.ConfigVars[0].Buttons, 0);
                Click((ToolStripItem)Get(Screen<MaxTool.Buttons.UCDallasButtons>(), "tsReadModule"));
            });
            Until(() => !Form1.progressDialog.Visible);
            OnUi(() =>
            {
                Assert.Empty(boxes);
                List<dallasButtonVar> buttons = datas.ConfigVars[0].Buttons;
                Assert.Equal(first, buttons[0].ID);
                Assert.Equal(second, buttons[1].ID);
                Assert.Equal("Voordeur", buttons[1].Name);
                Assert.Equal(1, buttons[0].FirstAction.Address);
                Assert.Equal(1, buttons[0].FirstAction.Output);
                Assert.Equal(1, buttons[0].FirstAction.Action);

                // Delete the second button: the small window shows while the list is redone.
                MaxTool.Buttons.UCDallasButtons screen = Screen<MaxTool.Buttons.UCDallasButtons>();
                DataGridView dgv = (DataGridView)Get(screen, "dgvOverzicht");
                // Only row 1 is selected, so only the second button is deleted.
                dgv.ClearSelection();
                dgv.Rows[1].Selected = true;
                AnswerMessageBox(DialogResult.Yes);
                Click((ToolStripItem)Get(screen, "tsBtnWis"));
                // Exactly one Delete window is visible while the list is redone; the Until below
                // waits for it to close.
                Assert.Single(Application.OpenForms.OfType<MaxTool.Buttons.Delete>(), f => f.Visible);
            });
            Until(() => !Application.OpenForms.OfType<MaxTool.Buttons.Delete>().Any(), 30000);
            OnUi(() =>
            {
                List<dallasButtonVar> buttons = datas.ConfigVars[0].Buttons;
                Assert.Equal(first, buttons[0].ID);
                Assert.DoesNotContain(buttons, b => b.ID == second);
                // Max for buttons is 1 after the delete, where it was 0 right after the write.
                Assert.Equal(1, datas.EditVars[1].Max);

                // A key of the master deleted on the All tab: module 1's key stays in module 1.
                datas.DallasButtonVars[0].ID = "01C1C2C3C4C5C603";
                datas.DallasButtonVars[0].Name = "Master";
                Navigate("navButtons");
                // The screen left behind is gone.
                Assert.Single(form.Controls.OfType<UserControl>());
                MaxTool.Buttons.UCDallasButtons screen = Screen<MaxTool.Buttons.UCDallasButtons>();
                TabControl tabs = (TabControl)Get(screen, "tabButtons");
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => Convert.ToString(t.Tag) == "100");
                DataGridView dgv = (DataGridView)Get(screen, "dgvOverzicht");
                Assert.Equal(2, dgv.Rows.Count);
                dgv.ClearSelection();
                dgv.Rows[0].Selected = true;
                AnswerMessageBox(DialogResult.Yes);
                Click((ToolStripItem)Get(screen, "tsBtnWis"));
            });
            Until(() => !Application.OpenForms.OfType<MaxTool.Buttons.Delete>().Any(), 30000);
            OnUi(() =>
            {
                // After deletion the master's ID starts with "FF", while module 1's first key is
                // unchanged.
                Assert.StartsWith("FF", datas.DallasButtonVars[0].ID);
                Assert.Equal(first, datas.ConfigVars[0].Buttons[0].ID);
            });
        }

        // ------------------------------------------------------------------ 7. moods

        [Fact]
        public void MoodNamedGivenActionsTestedWrittenAndReadBack()
        {
            ReadModules();
            OnUi(() =>
            {
                Navigate("navMoods");
                MaxTool.Moods.UCMoods screen = Screen<MaxTool.Moods.UCMoods>();
                ((TextBox)Get(screen, "tbMoodName")).Text = "Avond";
                // Typing in the name box writes straight into DescriptionSferenVars[0].Name.
                Assert.Equal("Avond", datas.DescriptionSferenVars[0].Name);

                // Add two relay outputs, on.
                WhenShown<MaxTool.Moods.UCMoodsAdd>(d =>
                {
                    ListBox groups = (ListBox)Get(d, "cmbGroup"), outputs = (ListBox)Get(d, "lstOutputs");
                    // Tries groups until one whose first output has address 1, so the two outputs
                    // selected are on the relay.
                    for (int i = 0; i < groups.Items.Count; i++)
                    {
                        groups.SelectedIndex = i;
                        if (outputs.Enabled && MaxTool.Classes.Output.GetAdres(groups.Text, outputs.Items[0].ToString()) == 1) break;
                    }
                    outputs.ClearSelected();
                    outputs.SetSelected(0, true);
                    outputs.SetSelected(1, true);
                    ((ListBox)Get(d, "cmbAction")).Text = datas.ActionIdToString(1);
                    ((Button)Get(d, "btnAdd")).PerformClick();
                });
                Click((ToolStripItem)Get(screen, "tsAddActions"));
                descriptionSferenVar mood = datas.DescriptionSferenVars[0];
                Assert.Equal(2, mood.Actions.Count);
                Assert.All(mood.Actions, a => Assert.Equal(1, a.Address));

                // Test: the controller's outputs follow.
                Click((ToolStripItem)Get(screen, "tsTest"));
                // The Controller's states for module 1, indexed by output.
                byte[] states = (byte[])ControllerStates()[(byte)1];
                Assert.Equal(1, states[mood.Actions[0].Output]);
                Assert.Equal(1, states[mood.Actions[1].Output]);

                // Edit the second action to off.
                DataGridView all = (DataGridView)Get(screen, "dgvAllActions");
                ClickCell(all, (int)MaxTool.Moods.UCMoods.dgvMoodsColumns.Edit, 1);
                MaxTool.Data.Action.ActionExtended second = mood.Actions[1];
                // Same address and output as before, with action 0.
                Pick((UCActionSimple)Get(screen, "ucAction"), second.Address, second.Output, 0);
                Click((ToolStripItem)Get(screen, "btnSave"));
                Assert.Equal(0, mood.Actions[1].Action);

                Click((ToolStripItem)Get(screen, "WriteMax"));
            });
            Until(() => !Form1.progressDialog.Visible);
            // The two outputs are copied before LoadDefault, because the reset tables no longer
            // hold them.
            byte out0 = 0, out1 = 0;
            OnUi(() =>
            {
                Assert.Equal(0, datas.EditVars[2].Max);
                out0 = datas.DescriptionSferenVars[0].Actions[0].Output;
                out1 = datas.DescriptionSferenVars[0].Actions[1].Output;
                new VarsLoad().LoadDefault();
                Assert.Empty(datas.DescriptionSferenVars[0].Actions);
                Click((ToolStripItem)Get(Screen<MaxTool.Moods.UCMoods>(), "ReadMax"));
            });
            Until(() => !Form1.progressDialog.Visible);
            OnUi(() =>
            {
                Assert.Empty(boxes);
                descriptionSferenVar mood = datas.DescriptionSferenVars[0];
                Assert.Equal("Avond", mood.Name);
                Assert.Equal(2, mood.Actions.Count);
                Assert.Contains(mood.Actions, a => a.Address == 1 && a.Output == out0 && a.Action == 1);
                Assert.Contains(mood.Actions, a => a.Address == 1 && a.Output == out1 && a.Action == 0);
            });
        }
        // ------------------------------------------------------------------ 5. audio settings

        [Fact]
        public void AudioSettingsFormEditsZonesSourcesPresetsAndAddressOfTheChosenAudioType()
        {
            OnUi(() =>
            {
                UCConfig screen = Screen<UCConfig>();
                ((ComboBox)Get(screen, "comboAudio")).SelectedIndex = (int)datas.AudioTypes.Art24;
                Button settings = (Button)Get(screen, "btnAudioConfig");
                // btnAudioConfig shows once Art24 is chosen.
                Assert.True(settings.Visible);
                int zones = 0, sources = 0, presetColumns = 0;
                WhenShown<MaxTool.ArtSound.ArtConfigForm>(f =>
                {
                    DataGridView z = (DataGridView)Get(f, "dgvZones"), src = (DataGridView)Get(f, "dgvSources");
                    zones = z.Rows.Count;
                    sources = src.Rows.Count;
                    // The source grid has two columns that are not presets, which leaves six for
                    // Art24.
                    presetColumns = src.Columns.Count - 2;
                    ((TextBox)Get(f, "txbIP")).Text = "127.0.0.1";
                    z.Rows[1].Cells[1].Value = "Keuken";
                    z.Rows[1].Cells[2].Value = true;
                    src.Rows[0].Cells[1].Value = "Tuner";
                    src.Rows[0].Cells[3].Value = "Klara";
                    // An empty source name is stored as "-".
                    src.Rows[1].Cells[1].Value = "";
                    ((Button)Get(f, "btnOK")).PerformClick();
                });
                settings.PerformClick();
                // Art24: 4 zones, 2 sources with 6 presets.
                Assert.Equal(4, zones);
                Assert.Equal(2, sources);
                Assert.Equal(6, presetColumns);
                Assert.Equal("127.0.0.1", datas.AudioSettingVars[0].IP);
                Assert.Equal("Keuken", datas.AudioZoneVars[1].Name);
                Assert.True(datas.AudioZoneVars[1].Visible);
                Assert.Equal("Tuner", datas.AudioSourceVars[0].Name);
                Assert.Equal("Klara", datas.AudioSourceVars[0]._2);
                Assert.Equal("-", datas.AudioSourceVars[1].Name);
            });
        }

        // ------------------------------------------------------------------ 14. send / receive all

        [Fact]
        public void SendAllThenReceiveAllBringsTheProjectBack()
        {
            ReadModules();
            List<string> sent = null, received = null;
            OnUi(() =>
            {
                datas.GroepTypeVars[0].Name = "Keuken";
                datas.DescriptionSferenVars[0].Name = "Avond";
                WhenShown<MaxTool.ComAll.ComAll>(c =>
                {
                    DataGridView list = (DataGridView)Get(c, "dgvList");
                    // The third cell of each row holds that row's status text.
                    Func<List<string>> status = () => list.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[2].Value)).ToList();
                    ((Button)Get(c, "btnCheckAll")).PerformClick();
                    ((Button)Get(c, "btnSend")).PerformClick();
                    System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
                    DateTime end = DateTime.Now.AddSeconds(120);
                    t.Tick += (s, e) =>
                    {
                        // The ComAll form is disabled while it works. The tick waits until it is
                        // enabled again or 120 seconds pass.
                        if (!c.Enabled && DateTime.Now < end) return;
                        // First time through, sending is done: the statuses are kept, two names
                        // are spoiled with "-" and Receive starts, with its confirmation answered
                        // Yes.
                        if (sent == null)
                        {
                            sent = status();
                            datas.GroepTypeVars[0].Name = "-";
                            datas.DescriptionSferenVars[0].Name = "-";
                            AnswerMessageBox(DialogResult.Yes);
                            ((Button)Get(c, "btnReceive")).PerformClick();
                            return;
                        }
                        // Second time through, receiving is done: the statuses are kept and the
                        // window closed, which lets the menu click return.
                        t.Stop();
                        received = status();
                        c.Close();
                    };
                    t.Start();
                });
                Menu("mnuProjectCom").PerformClick();
                Assert.NotEmpty(sent);
                Assert.All(sent, x => Assert.Equal("OK", x));
                Assert.All(received, x => Assert.Equal("OK", x));
                Assert.Equal("Keuken", datas.GroepTypeVars[0].Name);
                Assert.Equal("Avond", datas.DescriptionSferenVars[0].Name);
                Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
                Assert.False(Form1.progressDialog.Visible);
                Screen<UCConfig>();
            });
        }

        // ------------------------------------------------------------------ 15. import

        private static byte[] Row(string text, int length)
        {
            // Spaces padded to length with the text at the start; a text longer than length makes
            // CopyTo throw.
            byte[] row = Enumerable.Repeat((byte)' ', length).ToArray();
            System.Text.Encoding.UTF8.GetBytes(text).CopyTo(row, 0);
            return row;
        }

        [Fact]
        public void ImportFromAnOlderMasterMakesANewProjectFromIt()
        {
            // The older master at 60: its installation (modules 1 and 2), group names (the first
            // row is not a group) and mood names.
            controller.AddModule(60, 32);
            byte[] installation = new byte[16];
            installation[0] = 0x03;
            controller.WriteMemory(60, 0x3000, installation);
            // Three 32-byte rows. The first is not a group, so Beneden and Boven become groups 0
            // and 1 and group 2 stays "-".
            controller.WriteMemory(60, 0x1800, Row("groepen", 32).Concat(Row("Beneden", 32)).Concat(Row("Boven", 32)).ToArray());
            controller.WriteMemory(60, 0x0C00, Row("Avond", 32).Concat(Enumerable.Repeat((byte)0xFF, 32)).ToArray());

            bool stayedOpen = false;
            OnUi(() =>
            {
                // Set so the test can see that the import replaced it.
                datas.GroepTypeVars[0].Name = "Oud";
                // File > New (part of the import) finds the controller again by discovery.
                Assert.Equal(1, datas.SettingsVars[0].autoDetect);
                WhenShown<ImportAmbiance>(d =>
                {
                    // Import is pressed first with no address, and the dialog must stay open and
                    // enabled; then it is pressed again with 60.
                    Button import = (Button)Get(d, "btnImport");
                    import.PerformClick();
                    stayedOpen = d.Visible && d.Enabled;
                    ((ComboBox)Get(d, "cmbAddress")).SelectedItem = 60;
                    import.PerformClick();
                });
                Menu("mnuImportAmbiancePro").PerformClick();
                Assert.True(stayedOpen);
                Assert.Empty(boxes);
                Assert.False(Form1.progressDialog.Visible);
                Assert.Equal("Beneden", datas.GroepTypeVars[0].Name);
                Assert.Equal("Boven", datas.GroepTypeVars[1].Name);
                Assert.Equal("-", datas.GroepTypeVars[2].Name);
                Assert.Equal("Avond", datas.DescriptionSferenVars[0].Name);
                Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
                Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[1].Type);
                Assert.Equal(1, datas.EditVars[0].File);
                DataGridView dgv = (DataGridView)Get(Screen<UCConfig>(), "dgvConfigModules");
                Assert.Contains("1", Addresses(dgv));
                Assert.Contains("2", Addresses(dgv));
            });
        }

        // ------------------------------------------------------------------ 19. descriptions, about

        [Fact]
        public void GroupNamesEditedAnEmptyNameBecomesADashAndAboutShowsTheVersion()
        {
            OnUi(() =>
            {
                WhenShown<Omschrijving>(o =>
                {
                    DataGridView dgv = o.dgvOmschrijving;
                    // DoEvents lets the grid finish showing before its cells are edited.
                    Application.DoEvents();
                    MethodInfo endEdit = typeof(DataGridView).GetMethod("OnCellEndEdit", Any);
                    dgv.Rows[0].Cells[1].Value = "Keuken";
                    // OnCellEndEdit is invoked as the end of a user's edit, so the dialog's
                    // handling of the new value runs.
                    endEdit.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, 0) });
                    // A single space counts as empty and becomes "-".
                    dgv.Rows[1].Cells[1].Value = " ";
                    endEdit.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(1, 1) });
                    Assert.Equal("-", dgv.Rows[1].Cells[1].Value);
                    ((Button)Get(o, "btnClose")).PerformClick();
                });
                Click((ToolStripItem)Get(Screen<UCConfig>(), "btnGroups"));
                Assert.Equal("Keuken", datas.GroepTypeVars[0].Name);
                Assert.Equal("-", datas.GroepTypeVars[1].Name);
                Assert.Equal(1, datas.EditVars[0].File);

                string shown = null;
                WhenShown<About>(a =>
                {
                    shown = ((Label)Get(a, "lblProduct")).Text;
                    ((Button)Get(a, "btnOK")).PerformClick();
                });
                Menu("mnuAbout").PerformClick();
                // About shows the same product text as the main title.
                Assert.Equal(form.Text, shown);
                Assert.StartsWith("Welvarel Evolution PRO 1.", shown);
            });
        }

        // ------------------------------------------------------------------ 20. exit

        [Fact]
        public void ClosingWithUnsentWorkListsItAndClosesOnlyWhenConfirmed()
        {
            OnUi(() =>
            {
                // Max 1 for moods and for status LEDs makes them unsent work, so the Exit dialog
                // lists both.
                datas.EditVars[(int)loadEditVars.EditVarsTypes.Sferen].Max = 1;
                datas.EditVars[(int)loadEditVars.EditVarsTypes.StatusLeds].Max = 1;
                List<string> listed = null;
                WhenShown<MaxTool.Exit.Exit>(x =>
                {
                    // Skips the grid's new row; the first cell of each row is the item listed.
                    listed = x.dgvOverzicht.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells[0].Value)).ToList();
                    // Closing the dialog without btnAfsluiten leaves the main form open, as the
                    // next assertion checks.
                    x.Close();
                });
                form.Close();
                Assert.Equal(new[] { Translator.Translate("txtMoods"), Translator.Translate("txtStatusLeds") }, listed);
                Assert.True(form.Visible);

                WhenShown<MaxTool.Exit.Exit>(x => ((Button)Get(x, "btnAfsluiten")).PerformClick());
                form.Close();
                Assert.False(form.Visible);
            });
        }
    }
}
