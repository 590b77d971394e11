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
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly Controller controller;
        private readonly int port;
        private readonly Thread ui;
        private readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();
        private Form1 form;
        private readonly string folder;

        public MainScreensTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            controller = new Controller();
            controller.AddModule(1, configVar.BoardTypeValues.Relais);
            controller.AddModule(2, configVar.BoardTypeValues.Dimmer);
            controller.Start("127.0.0.1", port);

            folder = Path.Combine(Path.GetTempPath(), "maintest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // What a user's settings hold at a first start, the discovery on this machine.
            Properties.Settings.Default["broadcastAddress"] = "127.0.0.1";
            Properties.Settings.Default.taal = 4;
            Properties.Settings.Default.startproject = 0;
            Properties.Settings.Default.starttouch = 0;
            Properties.Settings.Default.autosave = 0;
            Properties.Settings.Default.path = "";
            datas.ExitApplication = false;

            // Form1 names the thread it is made on, so every test gets a UI thread of its own.
            ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();

            OnUi(() =>
            {
                // The progress window is the program's one static window; it belongs to this
                // test's UI thread.
                Form1.progressDialog = new ProgressDialog();
                form = new Form1();
                Globals.glForm1 = form;
                form.Show();
                Application.DoEvents();
            });
        }

        public void Dispose()
        {
            OnUi(() =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    f.Dispose();
                }
                Form1.progressDialog.Dispose();
            });
            work.CompleteAdding();
            ui.Join(5000);
            controller.Stop();
            datas.ExitApplication = false;
            try { Directory.Delete(folder, true); } catch { }
        }

        // ------------------------------------------------------------------ helpers

        private void OnUi(Action action)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
                done.WaitOne();
            }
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
                OnUi(() => { Application.DoEvents(); ok = done(); });
                if (ok) return;
                Thread.Sleep(50);
            }
            Assert.True(ok, "timed out");
        }

        private static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any | BindingFlags.Static);
                if (f != null) return f.GetValue(o);
            }
            throw new MissingMemberException(name);
        }

        private static object Fire(object o, string method, params object[] args)
        {
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            return o.GetType().GetMethods(Any).First(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        /// <summary>
        /// Acts on a dialog once it is shown modally: a timer of the UI thread ticks inside the
        /// dialog's own loop.
        /// </summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        /// <summary>
        /// The same for a window known by what it shows (the system's file and folder dialogs).
        /// </summary>
        private static void WhenShownWhere(Func<Form, bool> which, Action<Form> act)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && which(x));
                if (f == null) return;
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        private static Button ButtonOf(Control c, string text)
        {
            return AllControls(c).OfType<Button>().First(b => b.Text == text);
        }

        /// <summary>
        /// Answers the next message box with the button of the given result.
        /// </summary>
        private static void AnswerMessageBox(DialogResult answer)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                t.Stop();
                t.Dispose();
                Button b = AllControls(box).OfType<Button>().First(x => x.Text == answer.ToString());
                b.PerformClick();
            };
            t.Start();
        }

        private static IEnumerable<Control> AllControls(Control c)
        {
            foreach (Control d in c.Controls)
            {
                yield return d;
                foreach (Control e in AllControls(d)) yield return e;
            }
        }

        private T Screen<T>() where T : UserControl
        {
            return form.Controls.OfType<T>().Single();
        }

        private ToolStripMenuItem Menu(string name)
        {
            return Find(form.MainMenuStrip.Items, name);
        }

        private static ToolStripMenuItem Find(ToolStripItemCollection items, string name)
        {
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
                Assert.Equal("Welvarel Evolution PRO " + v.Major + "." + v.Minor + "." + v.Build, form.Text);
                Assert.Equal(4, datas.SettingsVars[0].taal);
                Assert.Equal(3, ((ToolStripComboBox)Get(form, "tsComboLanguages")).SelectedIndex);
                Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Modules", ((ToolStrip)Get(form, "tsNavigation")).Items["navModules"].Text);
                Screen<UCConfig>();
                // The discovery found a controller on this machine and the connection is made to it.
                Assert.Equal("127.0.0.1", datas.projectSettingsVars[0].ipAddress);
                Assert.Equal("LAN (127.0.0.1)     ", ((Label)Get(form, "Com")).Text);
                Assert.NotNull(Form1.canCom);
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
                datas.ConfigVars[0].Adres = 1;
                datas.ConfigVars[0].Type = configVar.BoardTypeValues.Relais;
                datas.GroepTypeVars[0].Name = "Keuken";
                datas.DescriptionSferenVars[0].Name = "Avond";
                datas.UitgangVars[0].Name = "Lamp tafel";

                // Save As: the folder dialog opens on the folder and OK takes it.
                datas.SettingsVars[0].projectPath = proj;
                WhenShownWhere(f => f.Text == "Browse For Folder", f => ButtonOf(f, "OK").PerformClick());
                Menu("saveAsToolStripMenuItem").PerformClick();
                Assert.True(File.Exists(Path.Combine(proj, "max.mpr")));
                Assert.EndsWith(" - " + proj, form.Text);
                Assert.True(Menu("saveToolStripMenuItem").Enabled);

                Menu("mnuNew").PerformClick();
                Assert.NotEqual("Keuken", datas.GroepTypeVars[0].Name);
                Assert.Equal(255, datas.ConfigVars[0].Adres);
                Assert.Equal("", datas.SettingsVars[0].projectPath);
                Assert.False(Menu("saveToolStripMenuItem").Enabled);

                // Open: the file dialog gets the project's max.mpr.
                WhenShownWhere(f => f.Text == "Open", f =>
                {
                    AllControls(f).OfType<ComboBox>().First(c => c.Text == "").Text = Path.Combine(proj, "max.mpr");
                    ButtonOf(f, "Open").PerformClick();
                });
                Menu("OpenToolStripMenuItem").PerformClick();
                Assert.Equal(proj, datas.SettingsVars[0].projectPath);
                Assert.EndsWith(" - " + proj, form.Text);
                Assert.Equal("Keuken", datas.GroepTypeVars[0].Name);
                Assert.Equal("Avond", datas.DescriptionSferenVars[0].Name);
                Assert.Equal("Lamp tafel", datas.UitgangVars[0].Name);
                Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
                DataGridView modules = (DataGridView)Get(Screen<UCConfig>(), "dgvConfigModules");
                Assert.Equal("1", Convert.ToString(modules.Rows[0].Cells[0].Value));
                Assert.True(Directory.Exists(Path.Combine(proj, "_backup")));
            });
        }

        // ------------------------------------------------------------------ 3. options

        [Fact]
        public void OptionsAndLanguageAreKeptForTheNextStart()
        {
            OnUi(() =>
            {
                WhenShown<Options>(o =>
                {
                    ((CheckBox)Get(o, "chbProject")).Checked = true;
                    ((CheckBox)Get(o, "chbAutoSave")).Checked = true;
                    ((Button)Get(o, "btnOK")).PerformClick();
                });
                Menu("mnuOptions").PerformClick();
                Assert.Equal("AUTO-SAVE", ((Label)Get(form, "tsMaxTool")).Text);

                ((ToolStripComboBox)Get(form, "tsComboLanguages")).SelectedIndex = 1;
                Assert.Equal("fr", Thread.CurrentThread.CurrentUICulture.Name);
                Screen<UCConfig>();

                // The next start reads the stored settings.
                Properties.Settings.Default.Reload();
                loadSettingsVars.Load();
                Assert.Equal(1, datas.SettingsVars[0].startProject);
                Assert.Equal(1, datas.SettingsVars[0].autoSave);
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
                WhenShown<LanPort>(d =>
                {
                    ((CheckBox)Get(d, "chkAutoDetect")).Checked = false;
                    ((TextBox)Get(d, "txbIPAdres")).Text = "127.0.0.1";
                    ((TextBox)Get(d, "txbIPPort")).Text = port.ToString();
                    ((Button)Get(d, "btnOK")).PerformClick();
                });
                Menu("mnuLanSettings").PerformClick();
                Assert.Equal(port, datas.projectSettingsVars[0].ipPort);
                Assert.Equal(0, datas.SettingsVars[0].autoDetect);
                Assert.Equal("LAN (127.0.0.1)     ", ((Label)Get(form, "Com")).Text);
                // The new connection reaches the stand-in's modules.
                Assert.True(new ComConfig().LanReceive());
                Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
                Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[1].Type);

                datas.projectSettingsVars[0].ipAddress = "";
                datas.projectSettingsVars[0].ipPort = 0;
                WhenShown<LanPort>(d =>
                {
                    ((CheckBox)Get(d, "chkAutoDetect")).Checked = true;
                    Assert.Equal("127.0.0.1", ((TextBox)Get(d, "txbIPAdres")).Text);
                    Assert.NotEqual("0", ((TextBox)Get(d, "txbIPPort")).Text);
                    ((Button)Get(d, "btnOK")).PerformClick();
                });
                Menu("mnuLanSettings").PerformClick();
                Assert.Equal(1, datas.SettingsVars[0].autoDetect);
                Assert.Equal("127.0.0.1", datas.projectSettingsVars[0].ipAddress);
                Assert.NotEqual(0, datas.projectSettingsVars[0].ipPort);
            });
        }
    }
}
