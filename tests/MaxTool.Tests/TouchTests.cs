using System;
using System.Collections.Concurrent;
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
using GK7000;
using GK7000.Analoog;
using GK7000.Audio;
using GK7000.Dimmer;
using GK7000.Empty;
using GK7000.Foto;
using GK7000.Klok;
using GK7000.Knoppen;
using GK7000.Plattegrond;
using GK7000.Temperatuur;
using MaxTool.Com.Can.Lan;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The touch program (window Touch) as it starts: setup.xml, configGK.xml, audiosource.xml and
    /// the ground plan in its CANMaxTool folder (a folder of the test's own, through
    /// XDG_CONFIG_HOME), against the controller stand-in on 127.0.0.1 with a relay module at 1 and
    /// a dimmer at 2. Page 0 has six tiles (relay, dimmer, temperature, audio, analog, empty),
    /// page 1 four (relay, photo over two slots, empty).
    /// </summary>
    [Collection("datas")]
    public class TouchTests : IDisposable
    {
        // Controls get their messages on the thread that made them: every touch window of these
        // tests is made and used on this one UI thread.
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Started per test on the port below; tests read its Zones and AudioZones to see what the
        /// window sent.
        /// </summary>
        private readonly Controller controller;
        private readonly int port;
        /// <summary>
        /// A temporary folder unique to this test instance, used as XDG_CONFIG_HOME and deleted in
        /// Dispose.
        /// </summary>
        private readonly string home;
        private readonly string folder;
        /// <summary>
        /// The value before this test, possibly null, so Dispose can put it back for later tests.
        /// </summary>
        private readonly string oldConfigHome;
        /// <summary>
        /// Stays null until Start runs; Dispose tears down a window only when one was made.
        /// </summary>
        private Touch touch;

        /// <summary>
        /// Runs once, before the class is first used, so all instances share one UI thread.
        /// </summary>
        static TouchTests()
        {
            // GetConsumingEnumerable blocks while the queue is empty and runs actions one at a
            // time in the order they were added.
            Thread ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            // As a background thread it does not keep the test process alive while it waits for
            // work.
            ui.IsBackground = true;
            // WinForms controls need a single-threaded apartment, and it has to be set before
            // Start.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>
        /// Blocks the caller until the action has run on the UI thread. Calling it from inside an
        /// action on that thread would deadlock, because the new work waits behind the running one.
        /// </summary>
        private static void OnUi(Action action)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // done is set after the catch, so the caller wakes even when the action throws,
                // including a failed assertion.
                work.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
                done.WaitOne();
            }
            // Rethrows on the test thread with the original stack trace, so xunit reports the real
            // failure.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public TouchTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            controller = new Controller();
            // Module addresses 1 and 2 match the adres values of the relay and dimmer actions in
            // configGK.xml.
            controller.AddModule(1, 8);
            controller.AddModule(2, 16);
            // Started before any window exists, so the first status poll already gets answers.
            controller.Start("127.0.0.1", port);

            // The "N" format gives 32 hex digits without dashes, so every instance gets its own
            // folder name.
            home = Path.Combine(Path.GetTempPath(), "touch-" + Guid.NewGuid().ToString("N"));
            folder = Path.Combine(home, "CANMaxTool");
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(Path.Combine(home, "photos"));
            oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // A process-wide variable. The xunit collection keeps the tests that share it from
            // running in parallel.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);

            // ProtectedPageRefusesAWrongPassword rewrites this file before its Start, with
            // password 1234 and another protect string.
            WriteSetup(0, "00000000");
            WriteConfig();
            // Four sources 0..3, each with a name and eight presets. For example, source 1 gives
            // "Bron 1", and its preset 2 gives "Preset 1.2", which the audio test waits for.
            File.WriteAllText(Path.Combine(folder, "audiosource.xml"), "<?xml version=\"1.0\"?>\n<audiosource version=\"1.0\">\n"
                + string.Concat(Enumerable.Range(0, 4).Select(s => "  <nr>\n    <name>Bron " + s + "</name>\n"
                    + string.Concat(Enumerable.Range(1, 8).Select(k => "    <_" + k + ">Preset " + s + "." + k + "</_" + k + ">\n")) + "  </nr>\n"))
                + "</audiosource>\n");
            // Four plan items at addresses 1, 2, 91 and 93. The ground-plan test expects four item
            // buttons and opens the third (91) and the fourth (93).
            File.WriteAllText(Path.Combine(folder, "house.xml"), "<house>"
                + Item(100, 100, 4, 1, 1, 0) + Item(300, 200, 16, 1, 2, 0) + Item(500, 300, 20, 1, 91, 1) + Item(600, 400, 15, 1, 93, 0)
                + "</house>");
            // A blank 800×600 plan image. The 40×30 photo goes into the folder that the config's
            // foto element names.
            using (System.Drawing.Bitmap plan = new System.Drawing.Bitmap(800, 600)) plan.Save(Path.Combine(folder, "house.png"), System.Drawing.Imaging.ImageFormat.Png);
            using (System.Drawing.Bitmap photo = new System.Drawing.Bitmap(40, 30)) photo.Save(Path.Combine(home, "photos", "a.png"), System.Drawing.Imaging.ImageFormat.Png);
        }

        public void Dispose()
        {
            if (touch != null)
            {
                OnUi(() =>
                {
                    // The plan timers are static and stay null until a plan has been opened. They
                    // are stopped so none ticks against a disposed window in a later test.
                    touch.DisableAllTimers();
                    foreach (System.Windows.Forms.Timer t in new[] { UCPlattegrond.tmrRelDimStatus, UCPlattegrond.tmrTempStatus, UCPlattegrond.tmrAudioStatus })
                        if (t != null) t.Stop();
                    touch.Dispose();
                    // Clears the slots again so the next test does not find this window's disposed
                    // tiles.
                    ClearTiles();
                });
            }
            controller.Stop();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            // Failure to delete is ignored, so cleanup never fails a test.
            try { Directory.Delete(home, true); } catch { }
        }

        /// <summary>
        /// Builds one plan item with no escaping. For example, Item(100, 100, 4, 1, 1, 0) gives
        /// "&lt;item&gt;&lt;x&gt;100&lt;/x&gt;&lt;y&gt;100&lt;/y&gt;&lt;type&gt;4&lt;/type&gt;…&lt;address&gt;1&lt;/address&gt;&lt;output&gt;0&lt;/output&gt;&lt;/item&gt;".
        /// </summary>
        private static string Item(int x, int y, int type, int icon, int address, int output)
        {
            return "<item><x>" + x + "</x><y>" + y + "</y><type>" + type + "</type><iconType>" + icon + "</iconType><address>"
                + address + "</address><output>" + output + "</output></item>";
        }

        private void WriteSetup(int password, string protect)
        {
            File.WriteAllText(Path.Combine(folder, "setup.xml"), "<?xml version=\"1.0\"?>\n<Setup><ipAdres>127.0.0.1</ipAdres><ipPoort>" + port
                + "</ipPoort><taal>3</taal><layoutColor>1</layoutColor><demo>False</demo><configpath></configpath><audiopath></audiopath>"
                + "<updateInterval>1</updateInterval><imagespath></imagespath><password>" + password + "</password><protect>" + protect + "</protect></Setup>\n");
        }

        private void WriteConfig()
        {
            // One action entry, with name, type, address, output and action, in the order the
            // lambda's parameters give.
            Func<string, int, int, int, int, string> act = (naam, type, adres, uitgang, actie) =>
                "<nr><naam>" + naam + "</naam><type>" + type + "</type><adres>" + adres + "</adres><uitgang>" + uitgang + "</uitgang><actie>" + actie + "</actie></nr>";
            // Pads the action list with type-99 fillers up to four. More than four actions would
            // give Repeat a negative count, which throws.
            Func<int, string, string, string[], string> item = (template, ruimte, extra, acts) =>
                "<item><template>" + template + "</template><ruimte>" + ruimte + "</ruimte>" + extra + "<action>"
                + string.Concat(acts.Concat(Enumerable.Repeat(act("", 99, 0, 0, 0), 4 - acts.Length))) + "</action></item>\n";
            // A filler slot with template 99 and four filler actions.
            string none = item(99, "", "", new string[0]);
            // Builds two pages of six items each. Page 0 uses templates 0, 1, 2, 3, 4 and 8, and
            // page 1 uses 10, 17, a filler, 19 and two fillers. Twelve items in all, which the
            // start test checks through itemVars.Count.
            string xml = "<?xml version=\"1.0\"?>\n<config>\n<menu><tekst>Beneden</tekst>\n"
                + item(0, "Living", "<clockTempZone>0</clockTempZone><clockTempName>Living</clockTempName><clockTempAirco>0</clockTempAirco>",
                    new[] { act("Lamp", 0, 1, 0, 2), act("Stopcontact", 1, 1, 1, 2), act("Sfeer", 2, 83, 1, 1) })
                + item(1, "Keuken", "", new[] { act("Spot", 0, 2, 0, 2), act("Wand", 0, 2, 1, 2) })
                + item(2, "Bureau", "", new[] { act("Bureau", 0, 91, 1, 0) })
                + item(3, "Terras", "", new[] { act("Muziek", 0, 93, 0, 2) })
                + item(4, "Info", "", new[] { act("Licht", 1, 86, 0, 0), act("Buiten", 2, 91, 2, 0), act("Regime", 3, 94, 0, 0) })
                + item(8, "", "", new string[0])
                + "</menu>\n<menu><tekst>Boven</tekst>\n"
                + item(10, "Hal", "", new[] { act("Hal", 0, 1, 2, 2) })
                + item(17, "Fotos", "<foto>" + Path.Combine(home, "photos") + "</foto><fotoTime>1000</fotoTime>", new string[0])
                + none + item(19, "", "", new string[0]) + none + none
                + "</menu>\n</config>\n";
            // Overwrites any earlier file. The first-slot temperature test reads this text back
            // and rewrites parts of it.
            File.WriteAllText(Path.Combine(folder, "configGK.xml"), xml);
        }

        // Touch keeps its tiles in static slots and reuses them; a window of another test (or
        // thread) leaves its own there, so each touch window here starts with empty slots.
        private static void ClearTiles()
        {
            // Looks at every non-public static field of Touch. Only arrays whose element type is
            // Control or derives from it are cleared, and every element is set to null.
            foreach (FieldInfo f in typeof(Touch).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
            {
                // Assumes each matching field already holds an array, since a null value would
                // reach Array.Clear.
                if (f.FieldType.IsArray && typeof(Control).IsAssignableFrom(f.FieldType.GetElementType()))
                    Array.Clear((Array)f.GetValue(null), 0, ((Array)f.GetValue(null)).Length);
            }
        }

        /// <summary>
        /// Starts the touch program as its exe does and waits for its first page.
        /// </summary>
        private void Start()
        {
            // The whole start runs in one UI action, so the Wait inside it has to pump the
            // window's messages itself.
            OnUi(() =>
            {
                ClearTiles();
                touch = new Touch();
                touch.Show();
                // A relay tile exists only on page 0, so its appearance marks the first page as
                // drawn.
                Assert.True(Wait(() => Tiles<UCKnoppen>().Any()));
            });
        }

        /// <summary>
        /// Checks done first, then the deadline, and pumps messages with DoEvents every 20 ms. It
        /// returns false after ms (10 s by default), so callers wrap it in Assert.True. It must run
        /// on the UI thread to pump this window's messages.
        /// </summary>
        private static bool Wait(Func<bool> done, int ms = 10000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > until) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        private IEnumerable<T> Tiles<T>() where T : Control
        {
            // The exact-type check drops subclasses that OfType alone would return. Hidden or
            // disposed tiles, which stay behind in reused slots, are skipped too.
            return All(touch).OfType<T>().Where(c => c.GetType() == typeof(T) && !c.IsDisposed && c.Visible);
        }

        /// <summary>
        /// Walks depth first, each parent before its children. It is lazy, so it sees the control
        /// tree as it is while being enumerated.
        /// </summary>
        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        private static Control Text(Control tile, string text)
        {
            // First throws when no visible descendant has exactly this text.
            return All(tile).First(c => c.Visible && c.Text == text);
        }

        private static void Key(Password p, string key)
        {
            // Presses the dialog's button whose label is the key.
            p.Controls.OfType<Button>().First(b => b.Text == key).PerformClick();
        }

        private static void Click(Control c)
        {
            // Calls the protected OnClick through reflection. This raises Click on controls such
            // as PictureBox or Label, which have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        // Acts on a dialog once it is shown modally (a timer of the UI thread ticks inside its loop).
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // The timer ticks only while the UI thread pumps, as ShowDialog's modal loop does. So
            // WhenShown must be called before the code that opens the dialog.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // Stops before acting, so act runs once for the first visible form of type T.
                t.Stop();
                act(form);
            };
            t.Start();
        }

        private static void Swipe(Touch touch, int fromX, int toX)
        {
            // Reads Touch's private gestures field, which must implement IMessageFilter, and feeds
            // it the messages directly without the window's queue.
            object gestures = typeof(Touch).GetField("gestures", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(touch);
            IMessageFilter filter = (IMessageFilter)gestures;
            // These are the left-button down and up messages. lParam carries y in the high 16 bits
            // and x in the low ones: y 300 and x 800 give 300·65536 + 800 = 19661600.
            Message down = Message.Create(touch.Handle, 0x0201, IntPtr.Zero, (IntPtr)((300 << 16) | fromX));
            Message up = Message.Create(touch.Handle, 0x0202, IntPtr.Zero, (IntPtr)((300 << 16) | toX));
            filter.PreFilterMessage(ref down);
            filter.PreFilterMessage(ref up);
        }

        [Fact]
        public void StartReadsItsFilesConnectsAndShowsTheFirstPageAsTrial()
        {
            Start();
            OnUi(() =>
            {
                // No machine ids can be read here, so the licence check answers unlicensed.
                Assert.Equal("Welvarel PROTouch - Trial Version", touch.Text);
                // The port comes from setup.xml, so it equals the one this test wrote.
                Assert.Equal(port, GK7000.datas.Settings.ipPort);
                Assert.Equal(12, GK7000.datas.itemVars.Count);
                // Index 1 is the second source of audiosource.xml.
                Assert.Equal("Bron 1", GK7000.audioVar.audioSource[1]);
                Assert.Single(Tiles<UCKnoppen>());
                Assert.Single(Tiles<UCDimmer>());
                Assert.Single(Tiles<UCTemp>());
                Assert.Single(Tiles<UCAudio>());
                Assert.Single(Tiles<UCAnaloog>());
                Assert.Single(Tiles<UCEmpty>());
                Assert.Single(Tiles<UCKlok>());
                // The clock's date is translated, in the language setup.xml names.
                Assert.Contains(DateTime.Now.Year.ToString(), All(Tiles<UCKlok>().First()).First(c => c.Name == "lblDatum").Text);
            });
        }

        [Fact]
        public void RelayTilePressReachesTheControllerAndShowsItsStatus()
        {
            Start();
            OnUi(() =>
            {
                UCKnoppen tile = Tiles<UCKnoppen>().First();
                Click(Text(tile, "Lamp"));
                Assert.True(Wait(() => new LanCom("127.0.0.1", port).ImportStatus(1)[0] == 1));
                // The status poll brings the new state to the tile's action.
                Assert.True(Wait(() => GK7000.datas.actionVars[0].statusEntry.status == 1));
            });
        }

        [Fact]
        public void DimmerTileShowsTheLevelAfterItsSwitchIsPressed()
        {
            Start();
            OnUi(() =>
            {
                UCDimmer tile = Tiles<UCDimmer>().First();
                // Both level labels start at "0 %" before the switch is pressed.
                Assert.True(Wait(() => All(tile).Count(c => c.Text == "0 %") == 2));
                // The first visible picture box of the tile serves as the switch.
                Click(All(tile).OfType<PictureBox>().First(p => p.Visible));
                Assert.True(Wait(() => All(tile).Any(c => c.Text == "100 %")));
            });
        }

        [Fact]
        public void TemperatureTileAndClockShowTheirZonesAndANewSetpointReachesTheController()
        {
            Start();
            OnUi(() =>
            {
                UCTemp tile = Tiles<UCTemp>().First();
                // Zone 1 of the stand-in measures 20,5 and asks 21,0; the clock's zone 0 19,5.
                Assert.True(Wait(() => All(tile).Any(c => c.Text == "20,5°C") && All(tile).Any(c => c.Text == "21,0°C")));
                UCTempClock clock = Tiles<UCKlok>().First().tempwidget;
                Assert.True(Wait(() => All(clock).Any(c => c.Text == "19,5°C")));

                ((Button)tile.Controls.Find("btnTplus", false)[0]).PerformClick();
                Assert.True(Wait(() => controller.Zones[1].AskT == 165));
                // Address 91, output 1 is the zone of the Bureau action that the temperature tile
                // uses. The value is read back through the library's own query.
                actionVar zone = new actionVar { address = 91, output = 1 };
                Assert.True(GK7000.Lan.Com.LanAskTempMax(zone));
                Assert.Equal(165, zone.statusTemp.askTTemp);
            });
        }

        [Fact]
        public void TemperatureTileInTheFirstSlotIsReadAfterTheClockZoneFailsAndGivesUpWithoutController()
        {
            // Slot 0 is a temperature tile on zone 3 (22,5); the clock asks zone 30, which the
            // controller does not answer. Both are asked in the same tick.
            string config = Path.Combine(folder, "configGK.xml");
            // Turns the Living item into a temperature tile on address 91, output 3, and sets its
            // clock zone to 30.
            File.WriteAllText(config, File.ReadAllText(config)
                .Replace("<template>0</template><ruimte>Living", "<template>2</template><ruimte>Living")
                .Replace("<clockTempZone>0</clockTempZone>", "<clockTempZone>30</clockTempZone>")
                .Replace("<naam>Lamp</naam><type>0</type><adres>1</adres><uitgang>0</uitgang>", "<naam>Lamp</naam><type>0</type><adres>91</adres><uitgang>3</uitgang>"));
            OnUi(() =>
            {
                ClearTiles();
                touch = new Touch();
                touch.Show();
                // Gets 30 s, longer than Start allows, since the same tick also asks the
                // unanswered zone 30.
                Assert.True(Wait(() => Tiles<UCTemp>().Any(t => All(t).Any(c => c.Text == "22,5°C")), 30000));
            });

            // With the controller gone neither query answers: the tick gives up on both.
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // Queued directly instead of through OnUi, so the test can stop waiting after a
                // limit instead of blocking for good.
                work.Add(() =>
                {
                    try
                    {
                        controller.Stop();
                        // Resets this static counter to 0 before invoking the tick handler by
                        // hand, with a null sender.
                        Touch.TempStatusNr = 0;
                        typeof(Touch).GetMethod("tmrTempStatus_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(touch, new object[] { null, EventArgs.Empty });
                    }
                    finally { done.Set(); }
                });
                bool inTime = done.WaitOne(15000);
                if (!inTime)
                {
                    // Lets a tick that kept asking end, so the other tests get the UI thread back.
                    controller.Start("127.0.0.1", port);
                    done.WaitOne(30000);
                }
                Assert.True(inTime);
            }
        }

        [Fact]
        public void AudioTileShowsTheZoneAndItsVolumeButtonReachesTheController()
        {
            Start();
            OnUi(() =>
            {
                UCAudio tile = Tiles<UCAudio>().First();
                // Source 1 and its preset 2 are named in audiosource.xml. The volume starts at 50.
                Assert.True(Wait(() => All(tile).Any(c => c.Text == "Volume 50") && All(tile).Any(c => c.Text == "Bron 1")
                    && All(tile).Any(c => c.Text == "Preset 1.2")));
                ((Button)Text(tile, "+")).PerformClick();
                Assert.True(Wait(() => controller.AudioZones[0].Volume == 55));
                Assert.True(Wait(() => All(tile).Any(c => c.Text == "Volume 55")));
            });
        }

        [Fact]
        public void AnalogTileShowsLightTemperatureAndRegime()
        {
            Start();
            OnUi(() =>
            {
                UCAnaloog tile = Tiles<UCAnaloog>().First();
                // Light and temperature come from the analog tile's actions at addresses 86 and
                // 91.
                Assert.True(Wait(() => All(tile).Any(c => c.Text == "40 %") && All(tile).Any(c => c.Text == "21,5°C")));
                // Without tempregime.xml the regimes are named 1 to 5: regime 0 is "1".
                Assert.Contains(All(tile), c => c.Text == "1");
            });
        }

        [Fact]
        public void PhotoAndEmptyTilesFillTheFourTilePage()
        {
            Start();
            OnUi(() =>
            {
                // Navigate(1) shows page 1, the page with the photo item.
                touch.Navigate(1);
                UCFoto photo = Tiles<UCFoto>().First();
                // The image is loaded from the photos folder that the config's foto element names.
                Assert.True(Wait(() => All(photo).OfType<PictureBox>().First().Image != null));
                Assert.Single(Tiles<UCEmpty>());
                Assert.Single(Tiles<UCKlok2>());
            });
        }

        [Fact]
        public void GroundPlanOpensInFrontWithItsItemsAndTheirPopupsShowTheirStatus()
        {
            Start();
            OnUi(() =>
            {
                ((Button)Text(Tiles<UCKlok>().First(), "⌂")).PerformClick();
                // Pressing ⌂ on the clock adds a plan control to the window.
                UCPlattegrond plan = All(touch).OfType<UCPlattegrond>().First(p => p.Visible);
                // The plan lies in front of the page's tiles.
                UCDimmer tile = Tiles<UCDimmer>().First();
                // GetChildAtPoint, 5 px inside the dimmer tile, returns the topmost child there,
                // so the result has to be the plan.
                Assert.Same(plan, tile.Parent.GetChildAtPoint(tile.Location + new System.Drawing.Size(5, 5)));
                // Only item buttons carry an int Tag, which keeps the plan's other buttons out of
                // the count.
                List<Button> items = plan.Controls.OfType<Button>().Where(b => b.Tag is int).ToList();
                Assert.Equal(4, items.Count);
                // Fakes a left mouse-up on the third item (address 91), which opens a temperature
                // popup marked as shown on the plan.
                typeof(UCPlattegrond).GetMethod("button_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(plan, new object[] { items[2], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                UCTemp popup = plan.Controls.OfType<UCTemp>().First();
                Assert.True(popup.groundPlan);
                Assert.True(Wait(() => All(popup).Any(c => c.Text == "20,5°C")));

                // An audio item's popup shows what the status poll brings.
                typeof(UCPlattegrond).GetMethod("button_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(plan, new object[] { items[3], new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                UCAudioPopup audio = plan.Controls.OfType<UCAudioPopup>().First();
                controller.AudioZones[0].Volume = 65;
                Assert.True(Wait(() => All(audio).Any(c => c.Text == "Volume 65")));
            });
        }

        [Fact]
        public void SwipeLeftShowsTheNextPageAndItsNavigationDots()
        {
            Start();
            OnUi(() =>
            {
                // Moving from x 800 to x 300 is a 500 px swipe to the left.
                Swipe(touch, 800, 300);
                Assert.Equal(1, touch.activeMenu);
                Assert.True(Wait(() => Tiles<UCFoto>().Any()));
                Assert.Empty(Tiles<UCDimmer>());
                UCKlok2 clock = Tiles<UCKlok2>().First();
                // One dot for each of the two pages.
                Assert.Equal(2, All(clock).Count(c => c.Text == "●"));
                // Right again wraps back to the first page.
                Swipe(touch, 300, 800);
                Assert.Equal(0, touch.activeMenu);
                Assert.True(Wait(() => Tiles<UCDimmer>().Any()));
            });
        }

        [Fact]
        public void ProtectedPageRefusesAWrongPassword()
        {
            // Written before Start, so the new window reads the password and protect values.
            WriteSetup(1234, "01000000");
            Start();
            OnUi(() =>
            {
                // Registered before Navigate, because the modal dialog blocks Navigate until it
                // closes.
                WhenShown<Password>(p =>
                {
                    // Enters "99", which is not 1234.
                    foreach (string key in new[] { "9", "9" }) Key(p, key);
                    ((Button)p.AcceptButton).PerformClick();
                });
                touch.Navigate(1);
                // A refused password leaves page 0 showing, so no photo tile appears.
                Assert.Empty(Tiles<UCFoto>());

                // Closing the dialog without an entry refuses as well.
                WhenShown<Password>(p => p.Close());
                touch.Navigate(1);
                Assert.Empty(Tiles<UCFoto>());

                WhenShown<Password>(p =>
                {
                    // Enters the right password, 1234, so page 1 opens.
                    foreach (string key in new[] { "1", "2", "3", "4" }) Key(p, key);
                    ((Button)p.AcceptButton).PerformClick();
                });
                touch.Navigate(1);
                Assert.Single(Tiles<UCFoto>());
            });
        }

        [Fact]
        public void SettingsDialogSavesSetupXmlAndItsLanguageAtTheNextStart()
        {
            Start();
            OnUi(() =>
            {
                // Registered before the Settings press, which blocks in the modal dialog.
                WhenShown<Config>(c =>
                {
                    ((TextBox)c.Controls.Find("txbPassword", true)[0]).Text = "4321";
                    ((RadioButton)c.Controls.Find("rdbEnglish", true)[0]).Checked = true;
                    ((Button)c.Controls.Find("btnOK", true)[0]).PerformClick();
                });
                ((Button)Text(Tiles<UCKlok>().First(), "Settings")).PerformClick();
                // OK has written the entered password back to setup.xml.
                Assert.Contains("<password>4321</password>", File.ReadAllText(Path.Combine(folder, "setup.xml")));
                // The port survives the save unchanged.
                Assert.Contains("<ipPoort>" + port + "</ipPoort>", File.ReadAllText(Path.Combine(folder, "setup.xml")));
                Assert.Equal(4321, GK7000.datas.Settings.password);
                // The page is drawn again after the dialog.
                Assert.True(Wait(() => Tiles<UCKnoppen>().Any()));
            });

            // The dialog's English is the translator's English at the next start.
            OnUi(() => { touch.DisableAllTimers(); touch.Dispose(); });
            // A new window reads the setup.xml that the dialog saved.
            Start();
            // The culture checked is the shared UI thread's, the thread that both windows started
            // on.
            OnUi(() => Assert.Equal("en", Thread.CurrentThread.CurrentUICulture.Name));
        }
    }
}
