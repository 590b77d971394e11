// Stands in for the controller device and its CAN terminal, which cannot be had here. Written from
// the programs' callers (MaxTool's _General/Com* classes, TerminalCom/LanCom, the touch program's
// GK7000.Lan.Com): one TCP server that speaks both dialects on one port, told apart by the first
// byte of a frame (0xED intro, 0xAF header), and the UDP discovery answer. It keeps one memory per
// EEPROM (0xA0, 0xA2, 0xA8, 0xAA) and per module address, the output states, a clock, a version,
// 1-wire IDs for the scans, an LDR log, the temperature zones and the regime.
//
// Commands the touch program's GK7000.Lan.Com uses besides c0/c1/c2 and C1:
//   t5 [address, zone]            -> [tenths, degrees, valveTemp, askT, timeT, led, valveAirco,
//                                     fanAirco, askTAirco, timeAirco, deltaT]
//   T5 [zone, askT, timeT(, askTAirco)] (intro [6] = 3 or 4) -> 1 byte sum of the block mod 256
//   (askT/askTAirco: setpoint bytes, tenths above 5.0 / 15.0 °C; the t5 reply returns them)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ControllerStandIn
{
    /// <summary>
    /// One temperature zone as the controller measures and drives it. Setpoints are bytes of tenths
    /// above 5.0 °C (heating) and 15.0 °C (airco); times 0 = till the next period, else 5-minute steps.
    /// </summary>
    public class Zone
    {
        public byte Degrees = 20;
        public byte Tenths = 5;
        public byte Led = 0;
        public byte AskT = 160;
        public byte TimeT = 0;
        public byte AskTAirco = 100;
        public byte TimeAirco = 0;
    }

    /// <summary>
    /// One audio zone (address 93, output = zone).
    /// </summary>
    public class AudioZone
    {
        public byte OnOff = 0;
        public byte Volume = 50;
        public byte Source = 1;
        public byte Preset = 1;
    }

    public class Controller
    {
        public static readonly byte[] Eeproms = { 0xA0, 0xA2, 0xA8, 0xAA };
        public const int MaxModules = 82;

        internal readonly object sync = new object();

        /// <summary>
        /// 64 KB per EEPROM id and per module address; unwritten bytes are 0xFF.
        /// </summary>
        internal Dictionary<byte, byte[]> memory = new Dictionary<byte, byte[]>();

        /// <summary>
        /// Output states per address: 12 outputs for a module (0 = off), other addresses (programs,
        /// audio, ...) start at 255 = unknown.
        /// </summary>
        internal Dictionary<byte, byte[]> states = new Dictionary<byte, byte[]>();

        public Zone[] Zones = Enumerable.Range(0, 24).Select(i => new Zone()).ToArray();
        public AudioZone[] AudioZones = Enumerable.Range(0, 8).Select(i => new AudioZone()).ToArray();
        public byte Regime = 0;
        /// <summary>Version a.b.c and its date, as BCD codes.</summary>
        public byte[] Version = { 0x02, 0x05, 0x01, 0x15, 0x06, 0x21 };
        public List<byte[]> TempIDs = new List<byte[]>();
        public List<byte[]> LdrIDs = new List<byte[]>();
        /// <summary>Light level per LDR sensor in percent.</summary>
        public byte[] LdrLevels = { 40, 255, 255, 255, 255, 255, 255, 255 };
        public byte[] LdrLog = new byte[48];
        /// <summary>iButtons seen by the button scan: [module, 8 ID bytes].</summary>
        public List<byte[]> Buttons = new List<byte[]>();

        // Clock: the codes last set (BCD) and when; reads advance them by the time since.
        byte[] clockCodes;
        DateTime clockSetAt;

        // Module scan
        internal bool scanning;
        internal List<byte> scanQueue = new List<byte>();
        internal Connection pushedOn;
        internal DateTime pushedAt;

        internal List<Connection> connections = new List<Connection>();
        TcpListener listener;
        UdpClient udp;
        Thread acceptThread, udpThread;
        volatile bool running;

        public string IpAddress { get; private set; }
        public int Port { get; private set; }

        public Controller()
        {
            foreach (byte e in Eeproms)
            {
                memory[e] = NewMemory();
            }
            for (int i = 0; i < LdrLog.Length; i++)
            {
                // A day in half hours: dark at night, light by day.
                LdrLog[i] = (byte)(i >= 14 && i < 40 ? 20 + Math.Min(i - 14, 40 - i) * 5 : 0);
            }
            TempIDs.Add(new byte[] { 0x28, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x01, 1 });
            TempIDs.Add(new byte[] { 0x28, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x02, 2 });
            TempIDs.Add(new byte[] { 0x28, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x03, 3 });
            LdrIDs.Add(new byte[] { 0x26, 0x10, 0x20, 0x30, 0x40, 0x50, 0x60, 0x01, 1 });
            Buttons.Add(new byte[] { 1, 0x01, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0x01 });
            Buttons.Add(new byte[] { 1, 0x01, 0xB1, 0xB2, 0xB3, 0xB4, 0xB5, 0xB6, 0x02 });
            for (int z = 0; z < Zones.Length; z++)
            {
                Zones[z].Degrees = (byte)(19 + z % 4);
            }
        }

        static byte[] NewMemory()
        {
            return Enumerable.Repeat((byte)0xFF, 0x10000).ToArray();
        }

        /// <summary>
        /// Puts a module on the bus at the given address: its config block ([0] address, [1] time
        /// second function + 1, [14] type, [15] version) and 12 outputs off.
        /// </summary>
        public void AddModule(byte address, byte type, byte version = 1)
        {
            lock (sync)
            {
                byte[] mem = NewMemory();
                mem[0] = address;
                mem[1] = 1;
                mem[2] = 0;
                mem[3] = 0;
                mem[4] = 0;
                mem[14] = type;
                mem[15] = version;
                memory[address] = mem;
                states[address] = new byte[256];
            }
        }

        /// <summary>
        /// Puts bytes in the memory of an EEPROM or of a module added before (for example an older
        /// master's installation, names and moods).
        /// </summary>
        public void WriteMemory(byte memoryId, int at, byte[] data)
        {
            lock (sync)
            {
                Array.Copy(data, 0, memory[memoryId], at, data.Length);
            }
        }

        public void Start(string ip, int port)
        {
            IpAddress = ip;
            Port = port;
            running = true;
            listener = new TcpListener(IPAddress.Parse(ip), port);
            listener.Start();
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "controller accept" };
            acceptThread.Start();

            try
            {
                udp = new UdpClient();
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(IPAddress.Parse(ip), 65535));
                udpThread = new Thread(UdpLoop) { IsBackground = true, Name = "controller discovery" };
                udpThread.Start();
            }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("Discovery not answered: " + ex.Message);
                udp = null;
            }
        }

        public void Stop()
        {
            running = false;
            try { listener.Stop(); } catch { }
            if (udp != null) udp.Close();
            List<Connection> open;
            lock (sync)
            {
                open = connections.ToList();
            }
            foreach (Connection c in open)
            {
                c.Close();
            }
        }

        void AcceptLoop()
        {
            while (running)
            {
                Socket s;
                try
                {
                    s = listener.AcceptSocket();
                }
                catch
                {
                    return;
                }
                // As a device takes frames in the order they come, what the clients already
                // connected have sent is handled (for up to a second) before a new client's.
                for (int i = 0; i < 200; i++)
                {
                    lock (sync)
                    {
                        if (!connections.Any(o => o.HasPending)) break;
                    }
                    Thread.Sleep(5);
                }
                Connection c = new Connection(this, s);
                lock (sync)
                {
                    connections.Add(c);
                }
                new Thread(c.Run) { IsBackground = true, Name = "controller connection" }.Start();
            }
        }

        /// <summary>
        /// Answers the discovery byte 0x58 with "name/port/ip/version/mac/CANMax".
        /// </summary>
        void UdpLoop()
        {
            while (running)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = udp.Receive(ref from);
                    if (data.Length == 1 && data[0] == 0x58)
                    {
                        string text = "Controller/" + Port + "/" + IpAddress + "/" + Version[0].ToString("X") + "." + Version[1].ToString("X") + "." + Version[2].ToString("X") + "/00-00-00-00-00-00/CANMax";
                        byte[] answer = Encoding.UTF8.GetBytes(text);
                        udp.Send(answer, answer.Length, from);
                    }
                }
                catch
                {
                    if (!running) return;
                }
            }
        }

        internal void Closed(Connection c)
        {
            lock (sync)
            {
                connections.Remove(c);
            }
        }

        internal bool IsModule(byte address)
        {
            return address >= 1 && address <= MaxModules && memory.ContainsKey(address);
        }

        internal byte[] States(byte address)
        {
            byte[] s;
            if (!states.TryGetValue(address, out s))
            {
                s = Enumerable.Repeat((byte)255, 256).ToArray();
                states[address] = s;
            }
            return s;
        }

        /// <summary>
        /// Carries out one action: 0 off, 1 on, 2 toggle; 3 to 9 (dim follow, stop dim, flicker,
        /// pulse, PIR) leave the state; 10 and up are set as they are (dimmer percentages). On a
        /// dimmer (type 4, 16, 24) "on" goes to value (at most 100). Address 83 runs the mood stored
        /// at output, 93 works the audio zone output (3 volume up, 4 down, 5 next source), 94 sets
        /// the regime.
        /// </summary>
        internal void ApplyAction(byte address, byte output, byte action, byte value, int depth = 0)
        {
            if (address == 94)
            {
                Regime = action;
                return;
            }
            if (address == 83)
            {
                if (depth == 0) RunMood(output);
                return;
            }
            if (address == 93)
            {
                if (output >= AudioZones.Length) return;
                AudioZone z = AudioZones[output];
                switch (action)
                {
                    case 0: z.OnOff = 0; break;
                    case 1: z.OnOff = 1; break;
                    case 2: z.OnOff = (byte)(z.OnOff == 1 ? 0 : 1); break;
                    case 3: z.Volume = (byte)Math.Min(100, z.Volume + 5); break;
                    case 4: z.Volume = (byte)Math.Max(0, z.Volume - 5); break;
                    case 5: z.Source = (byte)(z.Source % 4 + 1); break;
                }
                return;
            }
            if (action >= 3 && action < 10) return;
            byte on = 1;
            if (IsModule(address))
            {
                byte type = memory[address][14];
                if (type == 4 || type == 16 || type == 24) on = value <= 100 ? value : (byte)100;
            }
            byte[] s = States(address);
            switch (action)
            {
                case 0: s[output] = 0; break;
                case 1: s[output] = on; break;
                case 2: s[output] = (s[output] == 0 || s[output] == 255) ? on : (byte)0; break;
                default: s[output] = action; break;
            }
        }

        /// <summary>
        /// Mood m lives in EEPROM 0xA8 at m * 0x400 as 16-byte rows [id, address, output, action,
        /// delay on, delay off, value, ...]; an all-0xFF row ends it.
        /// </summary>
        void RunMood(int mood)
        {
            if (mood >= 64) return;
            byte[] mem = memory[0xA8];
            for (int row = mood * 0x400; row + 16 <= (mood + 1) * 0x400; row += 16)
            {
                if (mem.Skip(row).Take(16).All(b => b == 0xFF)) break;
                if (mem[row + 1] == 0xFF) continue;
                ApplyAction(mem[row + 1], mem[row + 2], mem[row + 3], mem[row + 6], 1);
            }
        }

        /// <summary>
        /// Status bytes for the bitmap of installed modules: bit j of byte i is module 8i + j + 1.
        /// </summary>
        internal byte[] InstalledModules()
        {
            byte[] map = new byte[16];
            for (int a = 1; a <= MaxModules; a++)
            {
                if (IsModule((byte)a)) map[(a - 1) / 8] |= (byte)(1 << ((a - 1) % 8));
            }
            return map;
        }

        internal void SetClock(byte[] codes)
        {
            clockCodes = codes;
            clockSetAt = DateTime.Now;
        }

        /// <summary>
        /// [sec, min, hour, weekday 1-7 (Sunday 1), day, month, yy] as BCD codes. Before the first
        /// set it runs on the PC's time; codes that are no valid date come back as they were set.
        /// </summary>
        internal byte[] ReadClock()
        {
            DateTime t = DateTime.Now;
            if (clockCodes != null)
            {
                try
                {
                    DateTime set = new DateTime(2000 + Bcd(clockCodes[6]), Bcd(clockCodes[5]), Bcd(clockCodes[4]),
                                                Bcd(clockCodes[2]), Bcd(clockCodes[1]), Bcd(clockCodes[0]));
                    t = set + (DateTime.Now - clockSetAt);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return (byte[])clockCodes.Clone();
                }
            }
            return new byte[] { ToBcd(t.Second), ToBcd(t.Minute), ToBcd(t.Hour), ToBcd((int)t.DayOfWeek + 1),
                                ToBcd(t.Day), ToBcd(t.Month), ToBcd(t.Year % 100) };
        }

        static int Bcd(byte b)
        {
            return (b >> 4) * 10 + (b & 0x0F);
        }

        static byte ToBcd(int v)
        {
            return (byte)((v / 10) * 16 + v % 10);
        }

        internal byte[] ZoneStatus(int zone)
        {
            Zone z = Zones[zone];
            int actual = z.Degrees * 10 + z.Tenths;
            byte valveTemp = (byte)(actual < z.AskT + 50 ? 1 : 0);
            byte valveAirco = (byte)(actual > z.AskTAirco + 150 ? 1 : 0);
            // DeltaT is byte 23 of the zone's block in EEPROM 0xA2 (T2).
            byte deltaT = memory[0xA2][zone * 32 + 23];
            return new byte[] { z.Tenths, z.Degrees, valveTemp, z.AskT, z.TimeT, z.Led, valveAirco, valveAirco, z.AskTAirco, z.TimeAirco, deltaT };
        }
    }
}
