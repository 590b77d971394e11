/*
 * Tests for the touch window's video and energy tiles, run against a local camera server and
 * energy server started for each test. Every test body goes through OnUi, which queues it to one
 * STA thread made in the static constructor, blocks until it finishes and rethrows any failure on
 * the calling thread. The instance constructor starts both servers, points the settings at them,
 * rebuilds the twelve item slots and builds the shared Touch on first use. Tests open page 0 and
 * poll with Wait, and Dispose switches to page 1 before the servers stop.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GK7000;
using GK7000.Energie;
using GK7000.Video;
using MaxTool.Classes;
using Stubs.Http;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The touch program's video and energy tiles, placed by Touch.MenuClick on page 0 (video in
    /// slots 0-1, energy in slot 2), against the camera and energy-service stand-ins started here
    /// on 127.0.0.1.
    /// </summary>
    [Collection("datas")]
    public class VideoEnergyTests : IDisposable
    {
        // One touch window for all tests, made and used on one UI thread of its own: Touch keeps
        // its tiles in static slots and reuses them on every page it builds, and a control only
        // gets its messages on the thread that made it.
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static Touch touch;
        /// <summary>
        /// The camera credentials match those put in item slot 0, so a test that changes the item's
        /// password gets refused.
        /// </summary>
        private readonly CameraServer camera = new CameraServer("cam", "secret");
        private readonly EnergyServer energy = new EnergyServer("meter", "pw");

        static VideoEnergyTests()
        {
            // Runs queued actions one after another until the collection is completed; nothing
            // completes it, so only IsBackground lets the process exit.
            Thread ui = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            ui.IsBackground = true;
            // Windows Forms controls expect a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        private static void OnUi(Action action)
        {
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // done.Set sits after the catch so the waiting caller wakes even when the action
                // throws; the exception reaches it through the captured local.
                work.Add(() => { try { action(); } catch (Exception e) { error = e; } done.Set(); });
                done.WaitOne();
            }
            // Rethrowing through ExceptionDispatchInfo keeps the original stack trace, so a failed
            // Assert is reported where it was made.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public VideoEnergyTests()
        {
            // Port 0 is passed, and the port actually used is read back from Port below.
            camera.Start(0);
            energy.Start(0);
            // Dispose calls Reload so this unsaved address does not outlive the test.
            MaxTool.Properties.Settings.Default["smappeeAddress"] = "http://127.0.0.1:" + energy.Port;
            GK7000.datas.Settings.password = 0;
            GK7000.datas.Settings.layoutColor = 0;
            // Energy refresh every second, so a login refused by a new service is redone soon.
            GK7000.datas.Settings.updateInterval = 1;
            // Items are rebuilt for every test, so edits such as a wrong password made by one test
            // never reach the next.
            GK7000.datas.actionVars.Clear();
            GK7000.datas.itemVars.Clear();
            // Page 0: video (and its second slot), energy, three empty; page 1: all empty.
            for (int i = 0; i < 12; i++)
                GK7000.datas.itemVars.Add(new templateVar { templateType = 99, ruimte = "" });
            GK7000.datas.itemVars[0] = new templateVar { templateType = 6, ruimte = "Oprit", camUrl = "127.0.0.1", camHttpPort = camera.Port, camUsername = "cam", camPassword = "secret", camViewStream = 1 };
            GK7000.datas.itemVars[2] = new templateVar { templateType = 5, ruimte = "Woning", smappeeUsername = "meter", smappeePassword = "pw", energyNow = 1, energyChart = 1 };

            OnUi(() =>
            {
                Translator.SetLanguage(1);
                // The touch window is built only once; later tests just reset the language.
                if (touch != null) return;
                touch = new Touch();
                // Form1_Load reads the touch's XML files from the user's folder; the tests set
                // datas themselves, and do what Form1_Load and the first tmrUC tick do for a page.
                touch.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), touch, "Form1_Load");
                Touch.tmrConnectionStatus = new System.Windows.Forms.Timer();
                // LoadUserControls is private, so it is reached by reflection.
                typeof(Touch).GetMethod("LoadUserControls", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(touch, null);
                touch.Show();
            });
        }

        public void Dispose()
        {
            // Leaving page 0 disposes its tiles, so nothing is still polling when the servers
            // stop.
            OnUi(() => touch.MenuClick(1));
            MaxTool.Properties.Settings.Default.Reload();
            camera.Stop();
            energy.Stop();
        }

        /// <summary>
        /// Polls every 20 ms and pumps messages with DoEvents, because it runs on the UI thread and
        /// timer ticks would not fire otherwise. Returns false after ms milliseconds, so Wait(()
        /// =&gt; false, n) is a pumped pause of n ms.
        /// </summary>
        private static bool Wait(Func<bool> done, int ms = 8000)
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

        private T Tile<T>() where T : Control
        {
            // Disposed, hidden or detached tiles of the same type may still be found, so only a
            // visible one on a parent counts.
            return All(touch).OfType<T>().First(c => !c.IsDisposed && c.Visible && c.Parent != null);
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                // Depth first, each parent before its children.
                foreach (Control d in All(c)) yield return d;
            }
        }

        private static T Child<T>(Control tile, string name) where T : Control
        {
            // Searches direct children only; a missing name throws on the [0] index.
            return (T)tile.Controls.Find(name, false)[0];
        }

        private static string Pixels(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // PNG is lossless, so equal strings mean identical pixels.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        [Fact]
        public void VideoTileShowsTheCameraPictureAndRefreshesIt()
        {
            OnUi(() =>
            {
                touch.MenuClick(0);
                UCVideo tile = Tile<UCVideo>();
                PictureBox picture = Child<PictureBox>(tile, "pictureBox1");

                // The video tile spans two slots, half the screen width.
                Assert.Equal(Screen.PrimaryScreen.Bounds.Width / 2, tile.Width);
                Assert.True(Wait(() => picture.Image != null), "no camera picture");
                string first = Pixels(picture.Image);
                Assert.Equal(320, picture.Image.Width);
                // Passes only once a later frame differs from the first.
                Assert.True(Wait(() => Pixels(picture.Image) != first), "the picture does not change");
            });
        }

        [Fact]
        public void LeavingThePageStopsTheCamera()
        {
            OnUi(() =>
            {
                touch.MenuClick(0);
                UCVideo tile = Tile<UCVideo>();
                // Two frames show the tile is polling before the page is left.
                Assert.True(Wait(() => camera.Frames >= 2));

                touch.MenuClick(1);
                int frames = camera.Frames;
                // After 2.5 s of pumping, an unchanged frame count means polling stopped.
                Wait(() => false, 2500);
                Assert.True(tile.IsDisposed);
                Assert.Equal(frames, camera.Frames);
            });
        }

        [Fact]
        public void RtspCameraPlaysInThePlayerWithoutAskingPictures()
        {
            OnUi(() =>
            {
                GK7000.datas.itemVars[0].camRtspEnable = 1;
                GK7000.datas.itemVars[0].camRtspPort = 8554;
                touch.MenuClick(0);
                UCVideo tile = Tile<UCVideo>();

                Control player = Child<Control>(tile, "player");
                Assert.True(player.Visible);
                Assert.False(Child<PictureBox>(tile, "pictureBox1").Visible);
                // The address is built from camUrl and camRtspPort.
                Assert.Equal("rtsp://127.0.0.1:8554/stream1", player.Text);
                Wait(() => false, 1500);
                // No frames served means the tile made no picture requests.
                Assert.Equal(0, camera.Frames);
            });
        }

        [Fact]
        public void WrongCameraPasswordShowsNoPicture()
        {
            OnUi(() =>
            {
                GK7000.datas.itemVars[0].camPassword = "wrong";
                touch.MenuClick(0);
                UCVideo tile = Tile<UCVideo>();

                Wait(() => false, 2500);
                Assert.Null(Child<PictureBox>(tile, "pictureBox1").Image);
                // The server counts only frames it serves, so a refused login leaves the count at
                // zero.
                Assert.Equal(0, camera.Frames);
            });
        }

        [Fact]
        public void EnergyTileShowsThePowerAndTheChartOfTheService()
        {
            OnUi(() =>
            {
                touch.MenuClick(0);
                UCEnergie tile = Tile<UCEnergie>();
                Label now = Child<Label>(tile, "lblNow");
                PictureBox chart = Child<PictureBox>(tile, "picChart");

                // A nonzero LastPower shows the service answered before the label is compared.
                Assert.True(Wait(() => energy.LastPower != 0 && now.Text == energy.LastPower + " W"), "no power shown");
                Assert.NotNull(chart.Image);
                // The area under the curve is drawn in the text colour, scaled so that the highest value
                // reaches (near) the top; every value is above the base load, so the bottom is filled across.
                Bitmap bitmap = (Bitmap)chart.Image;
                Func<int, int, bool> inked = (x, y) => bitmap.GetPixel(x, y).ToArgb() == now.ForeColor.ToArgb();
                // At least one column has ink in the top tenth of the chart.
                Assert.Contains(Enumerable.Range(0, bitmap.Width), x => Enumerable.Range(0, bitmap.Height / 10).Any(y => inked(x, y)));
                // Checks the row three pixels above the bottom and skips two columns at each edge.
                Assert.True(Enumerable.Range(2, bitmap.Width - 4).All(x => inked(x, bitmap.Height - 3)));
            });
        }

        [Fact]
        public void EnergyTileWithAWrongLoginShowsNoFigures()
        {
            OnUi(() =>
            {
                GK7000.datas.itemVars[2].smappeePassword = "wrong";
                touch.MenuClick(0);
                UCEnergie tile = Tile<UCEnergie>();
                Label now = Child<Label>(tile, "lblNow");

                Wait(() => false, 2000);
                // The label keeps its placeholder when no figures arrive.
                Assert.Equal("-- W", now.Text);
            });
        }
    }
}
