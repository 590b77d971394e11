/*
 * Drives the program's communication classes (LanCom, ComConfig, ComConfigAction, ComDiagnose,
 * ComLdrIDScan and GK7000.Lan.Com) against a Controller started on a free loopback port with a
 * relay module at 1 and a dimmer at 2. The constructor runs before each test: it makes Form1 only
 * while the static form is still null, resets the datas tables to their defaults, starts a fresh
 * Controller and points every address and port setting, and Form1.canCom, at it. Dispose stops
 * that Controller again. Each test calls a Com method the way a screen of the program does, then
 * checks the Controller's answer or the datas tables the call filled.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ControllerStandIn;
using MaxTool;
using MaxTool.Com;
using MaxTool.Com.Can.Lan;
using MaxTool.Data.Action;
using Xunit;

namespace MaxTool.Tests
{
    /// <summary>
    /// The communication with the controller, through the programs' own Com classes, against the
    /// controller stand-in started here on 127.0.0.1 with a relay module at 1 and a dimmer at 2.
    /// They share the static tables in datas, so they run one after the other.
    /// </summary>
    [Collection("datas")]
    public class ComTests : IDisposable
    {
        /// <summary>
        /// Static, so it outlives the test instances xUnit makes. It is made at most once, on its
        /// own STA thread, then reused as Globals.glForm1 and for form.Converteer in the clock
        /// test.
        /// </summary>
        private static Form1 form;
        /// <summary>
        /// A new Controller for each test, since xUnit makes a new instance per test, so outputs,
        /// clock and memory written by one test do not reach the next.
        /// </summary>
        private readonly Controller controller;
        /// <summary>
        /// A loopback port that was free at construction, used by the Controller, the LanCom and
        /// every ipPort setting below.
        /// </summary>
        private readonly int port;

        public ComTests()
        {
            // _General reports to the main form when it closes. Form1 names the thread that makes
            // it, which can be done once per thread, so it is made once on a thread of its own.
            if (form == null)
            {
                // Join waits until Form1 exists, so the assignment to Globals.glForm1 below never
                // sees null. STA is set because Form1 is a WinForms form.
                Thread maker = new Thread(() => form = new Form1());
                maker.SetApartmentState(ApartmentState.STA);
                maker.Start();
                maker.Join();
            }
            Globals.glForm1 = form;
            // As the program does at start, before any text is looked up.
            MaxTool.Classes.Translator.SetLanguage(4);
            // VarsLoad.LoadDefault and loadConversieVars.Load bring the shared datas tables back
            // to their starting values, whatever the previous test in the datas collection left in
            // them.
            new VarsLoad().LoadDefault();
            loadConversieVars.Load();

            // Port 0 lets the system pick a free port; the listener is stopped at once so that the
            // Controller can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            // The two modules that the scan test expects, in address order 1 then 2.
            controller = new Controller();
            controller.AddModule(1, configVar.BoardTypeValues.Relais);
            controller.AddModule(2, configVar.BoardTypeValues.Dimmer);
            controller.Start("127.0.0.1", port);

            // The address goes into projectSettingsVars, SettingsVars and GK7000's settings, so
            // the MaxTool classes and GK7000.Lan.Com all reach this Controller whichever setting
            // they read.
            datas.projectSettingsVars[0].ipAddress = "127.0.0.1";
            datas.projectSettingsVars[0].ipPort = port;
            datas.SettingsVars[0].ipAddress = "127.0.0.1";
            datas.SettingsVars[0].ipPort = port;
            // Form1.canCom is static, so a new LanCom replaces the one left by the previous test.
            Form1.canCom = new LanCom("127.0.0.1", port);

            GK7000.datas.Settings.ipAddress = "127.0.0.1";
            GK7000.datas.Settings.ipPort = port;
        }

        public void Dispose()
        {
            // Frees the port for the next test's Controller.
            controller.Stop();
        }

        [Fact]
        public void ModuleScanFindsTheModulesAndWrittenConfigReadsBack()
        {
            // As UCConfig: start, poll every 100 ms, take each pushed module and answer it.
            Assert.True(Form1.canCom.StartScan());
            // Addresses in the order they arrive; the assertion below needs 1 then 2.
            List<int> found = new List<int>();
            // The ten-second limit ends the loop if fewer than two modules come, and the assertion
            // after it then fails instead of the test hanging.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (found.Count < 2 && DateTime.Now < end)
            {
                Thread.Sleep(100);
                // A null from Receive means nothing was waiting this round, and the loop polls
                // again.
                byte[] message = Form1.canCom.Receive(false);
                if (message == null) continue;
                // The first byte picks the slot: a value of 1 fills ConfigVars[0] and 2 fills
                // ConfigVars[1], which the Type checks below then read.
                configVar cv = datas.ConfigVars[message[0] - 1];
                cv.Update(message);
                Assert.True(Form1.canCom.ReplyScan(cv));
                found.Add(cv.Adres);
            }
            Form1.canCom.StopScan();

            Assert.Equal(new List<int> { 1, 2 }, found);
            Assert.Equal(configVar.BoardTypeValues.Relais, datas.ConfigVars[0].Type);
            Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[1].Type);

            // Names on UitgangVars 0 and 13 are sent to the Controller with ComConfig.LanSend.
            datas.UitgangVars[0].Name = "Hall";
            datas.UitgangVars[13].Name = "Kitchen";
            Assert.True(new ComConfig().LanSend());

            // Clearing both names and replacing ConfigVars[1] with Type 255 means the assertions
            // below pass only if LanReceive brings the values back from the Controller.
            datas.UitgangVars[0].Name = "";
            datas.UitgangVars[13].Name = "";
            datas.ConfigVars[1] = new configVar { Adres = 2, Type = 255 };
            Assert.True(new ComConfig().LanReceive());

            Assert.Equal("Hall", datas.UitgangVars[0].Name);
            Assert.Equal("Kitchen", datas.UitgangVars[13].Name);
            Assert.Equal(configVar.BoardTypeValues.Dimmer, datas.ConfigVars[1].Type);
        }

        [Fact]
        public void OutputOnAndOffShowInTheModuleStatus()
        {
            // As the module grids' on/off cells, then the detail form's status poll.
            new ComConfigAction().LanSend(1, 3, 1);
            // LanSend(1, 3, 1) switches output 3 of module 1 on. The pause gives the Controller
            // time to apply it before ImportStatus(1) reads byte 3.
            Thread.Sleep(100);
            Assert.Equal(1, Form1.canCom.ImportStatus(1)[3]);

            new ComConfigAction().LanSend(1, 3, 0);
            Thread.Sleep(100);
            Assert.Equal(0, Form1.canCom.ImportStatus(1)[3]);
        }

        [Fact]
        public void MoodTestSetsTheOutputsOfItsActions()
        {
            descriptionSferenVar mood = new descriptionSferenVar();
            // ActionExtended takes address, output and action: output 5 of the relay at 1 on, and
            // output 0 of the dimmer at 2 with DimmerValue 40.
            mood.Actions.Add(new ActionExtended(1, 5, 1));
            mood.Actions.Add(new ActionExtended(2, 0, 1) { DimmerValue = 40 });

            // As UCMoods' test button.
            for (int i = 0; i < mood.Actions.Count; i++)
            {
                Assert.True(Form1.canCom.SendAction(mood.Actions[i]));
            }

            // The relay's status holds 1 at output 5; the dimmer's holds the dim value, 40, at
            // output 0.
            Assert.Equal(1, Form1.canCom.ImportStatus(1)[5]);
            Assert.Equal(40, Form1.canCom.ImportStatus(2)[0]);
        }

        [Fact]
        public void StatusOfAModuleNotOnTheBusIsNull()
        {
            // No module sits at address 7, so ImportStatus gives null rather than an array.
            Assert.Null(Form1.canCom.ImportStatus(7));
        }

        [Fact]
        public void DiagnoseReadsTheVersionAndTheClockItWrote()
        {
            // The version is set directly on the Controller, so LanReadFirmware must hand back
            // exactly these six bytes.
            controller.Version = new byte[] { 0x03, 0x12, 0x07, 0x28, 0x02, 0x24 };
            byte[] version;
            Assert.True(new ComDiagnose().LanReadFirmware(out version));
            Assert.Equal(new byte[] { 3, 12, 7, 28, 2, 24 }, version);

            // As UCDiagClock: second, minute, hour, weekday (Sunday 1), day, month, year.
            int[] klokset = { 30, 20, 10, 4, 28, 2, 24 };
            Assert.True(new ComDiagnose().LanSendKlok(klokset));
            byte[] klokread;
            Assert.True(new ComDiagnose().LanReadKlok(out klokread));
            // Each byte read back goes through form.Converteer before it is compared with the ints
            // that were written.
            int second = form.Converteer(klokread[0]);
            // Seconds may have moved on between writing and reading, so 30 to 33 is accepted.
            // Starting at 30 leaves room before the minute changes, which is why the other six
            // fields must match exactly.
            Assert.InRange(second, 30, 33);
            for (int i = 1; i < 7; i++)
            {
                Assert.Equal(klokset[i], form.Converteer(klokread[i]));
            }

            // The clock correction is two raw bytes, written and read back unchanged.
            Assert.True(new ComDiagnose().LanSendKlokCorrectie(new byte[] { 3, 0 }));
            byte[] correctie;
            Assert.True(new ComDiagnose().LanReadKlokCorrectie(out correctie));
            Assert.Equal(new byte[] { 3, 0 }, correctie);
        }

        [Fact]
        public void DiagnoseReadsTheRegimeTheControllerRuns()
        {
            // A raw five-byte ActionSimple is sent. After it, LanReadRegime must report 2, the
            // value of its third byte.
            Assert.True(Form1.canCom.SendAction(new ActionSimple(new byte[] { 94, 0, 2, 255, 255 })));
            Assert.Equal(2, new ComDiagnose().LanReadRegime());
        }

        [Fact]
        public void DiagnoseReadsTheLdrLogAndScansTheLdrIds()
        {
            int[] log;
            Assert.True(new ComDiagnose().LanReadLdrLog(out log));
            // LanReadLdrLog gives ints, so the Controller's LdrLog bytes are widened to int for
            // the comparison.
            Assert.Equal(Array.ConvertAll(controller.LdrLog, b => (int)b), log);

            // The scan keeps the closing record whose ID1 is 0.
            List<MaxTool.Diagnose.IDVar> ids = new ComLdrIDScan().LanScan();
            // The count is one more than the Controller holds, because the scan keeps the closing
            // record.
            Assert.Equal(controller.LdrIDs.Count + 1, ids.Count);
            Assert.Equal(controller.LdrIDs[0][0], ids[0].ID1);
            Assert.Equal(0, ids[ids.Count - 1].ID1);
        }

        /// <summary>
        /// Another controller stand-in on this machine may answer first, so the test asks only
        /// that the address and port found reach a controller.
        /// </summary>
        [Fact]
        public void AutoDetectFindsTheControllerThroughTheSetting()
        {
            // broadcastAddress is a stored user setting, so its old value is put back in finally,
            // even when an assertion fails.
            string before = MaxTool.Properties.Settings.Default.broadcastAddress;
            try
            {
                // Discovery is pointed at loopback, so a Controller on this machine answers.
                MaxTool.Properties.Settings.Default["broadcastAddress"] = "127.0.0.1";
                // Address and port are cleared so that the values asserted below can only come
                // from LanAutoDetect.
                datas.SettingsVars[0].ipAddress = "";
                datas.SettingsVars[0].ipPort = 0;
                _General.LanAutoDetect();
                Assert.Equal("127.0.0.1", datas.SettingsVars[0].ipAddress);
                // LanAutoDetect puts the port it found into SettingsVars and into
                // projectSettingsVars.
                Assert.Equal(datas.SettingsVars[0].ipPort, datas.projectSettingsVars[0].ipPort);
                Assert.True(new LanCom("127.0.0.1", datas.SettingsVars[0].ipPort).IsConnectedClose());

                // GK7000's own LanAutoDetect is checked the same way on its separate settings.
                GK7000.datas.Settings.ipAddress = "";
                GK7000.datas.Settings.ipPort = 0;
                GK7000.Lan.Com.LanAutoDetect();
                Assert.Equal("127.0.0.1", GK7000.datas.Settings.ipAddress);
                Assert.True(new LanCom("127.0.0.1", GK7000.datas.Settings.ipPort).IsConnectedClose());
            }
            finally
            {
                MaxTool.Properties.Settings.Default["broadcastAddress"] = before;
            }
        }

        [Fact]
        public void TouchRelayStatusFollowsItsToggle()
        {
            // A tile for output 2 of module 1. GetStatus answers one status byte per pair it asks
            // for, with status[0] for this tile.
            GK7000.actionVar relay = new GK7000.actionVar { address = 1, output = 2 };
            List<GK7000.actionVar> tiles = new List<GK7000.actionVar> { relay };

            Assert.True(GK7000.Lan.Com.LanSend(1, 2, GK7000.Lan.actionType.toggle));
            Thread.Sleep(100);
            byte[] status = GK7000.Lan.Com.GetStatus(Encoding.ASCII.GetBytes("c0"), tiles);
            Assert.Equal(1, status[0]);
            // Unused pairs answer 255, which the tiles skip.
            Assert.Equal(255, status[1]);
            Assert.False(GK7000.Lan.Com.IsLanConnect());

            // A second toggle turns the output back off, so the first status byte drops to 0.
            Assert.True(GK7000.Lan.Com.LanSend(1, 2, GK7000.Lan.actionType.toggle));
            Thread.Sleep(100);
            Assert.Equal(0, GK7000.Lan.Com.GetStatus(Encoding.ASCII.GetBytes("c0"), tiles)[0]);
        }

        [Fact]
        public void TouchTemperatureSetpointReadsBack()
        {
            // The values written here, 170, 4 and 90, are the ones that must come back below as
            // askTTemp, timeTemp and askTAirco for zone output 3.
            Assert.True(GK7000.Lan.Com.LanSendTempAircoMax(3, 170, 4, 90));
            // Address 91 with output 3 names the zone that LanAskTempMax asks about.
            GK7000.actionVar zone = new GK7000.actionVar { address = 91, output = 3 };
            Assert.True(GK7000.Lan.Com.LanAskTempMax(zone));
            Assert.Equal(170, zone.statusTemp.askTTemp);
            Assert.Equal(4, zone.statusTemp.timeTemp);
            Assert.Equal(90, zone.statusTemp.askTAirco);
            // LanAskTempMax must also mark the tile for update once it has the values.
            Assert.True(zone.update);
        }

        [Fact]
        public void TouchStatusWithoutControllerIsNull()
        {
            // Stopped first so nothing answers on the port. The three touch calls must then fail
            // with null or false; if they threw instead, the test would fail.
            controller.Stop();
            List<GK7000.actionVar> tiles = new List<GK7000.actionVar> { new GK7000.actionVar { address = 1, output = 0 } };
            Assert.Null(GK7000.Lan.Com.GetStatus(Encoding.ASCII.GetBytes("c0"), tiles));
            Assert.False(GK7000.Lan.Com.IsLanConnect());
            Assert.False(GK7000.Lan.Com.LanAskTempMax(new GK7000.actionVar { address = 91, output = 0 }));
        }
    }
}
