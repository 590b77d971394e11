// Stands in for the controller device and its CAN terminal: one client connection, speaking the
// 0xED intro dialect of MaxTool's _General and the touch program's Com, and the 0xAF header
// dialect of TerminalCom/LanCom. Every frame the device sends is padded to 32 bytes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

namespace ControllerStandIn
{
    internal class Connection
    {
        readonly Controller dev;
        readonly Socket socket;
        readonly List<byte> buffer = new List<byte>();
        readonly byte[] chunk = new byte[4096];
        volatile bool closed;

        internal readonly DateTime acceptedAt = DateTime.Now;
        DateTime lastActivity = DateTime.Now;
        // A connection that spoke the 0xED dialect never gets scan pushes.
        bool spokeGeneral;
        // Button scan: pushes go out on the connection that started it.
        bool buttonScan;
        int buttonNext;

        internal Connection(Controller dev, Socket socket)
        {
            this.dev = dev;
            this.socket = socket;
        }

        internal bool IsClosed { get { return closed; } }

        /// <summary>Bytes received and not yet handled.</summary>
        internal bool HasPending
        {
            get
            {
                try { return !closed && (buffer.Count > 0 || socket.Available > 0); }
                catch (ObjectDisposedException) { return false; }
            }
        }

        internal void Close()
        {
            closed = true;
            try { socket.Close(); } catch { }
        }

        internal void Run()
        {
            try
            {
                while (!closed)
                {
                    if (buffer.Count == 0 && !Fill(50))
                    {
                        if (closed) break;
                        Idle();
                        continue;
                    }
                    lastActivity = DateTime.Now;
                    if (buffer[0] == 0xED)
                    {
                        spokeGeneral = true;
                        byte[] intro = Read(16, 2000, false);
                        if (intro == null) break;
                        byte[] payload = Read(PayloadLength(intro), 2000, false);
                        if (payload == null) break;
                        lock (dev.sync)
                        {
                            General(intro, payload);
                        }
                    }
                    else if (buffer[0] == 0xAF)
                    {
                        byte[] header = Read(16, 2000, false);
                        if (header == null) break;
                        Terminal(header);
                    }
                    else
                    {
                        buffer.RemoveAt(0);
                    }
                    lastActivity = DateTime.Now;
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            Close();
            lock (dev.sync)
            {
                if (dev.pushedOn == this) dev.pushedOn = null;
            }
            dev.Closed(this);
        }

        /// <summary>
        /// Waits up to ms for bytes; false when none came or the client closed.
        /// </summary>
        bool Fill(int ms)
        {
            if (!socket.Poll(ms * 1000, SelectMode.SelectRead)) return false;
            int n = socket.Receive(chunk);
            if (n == 0)
            {
                closed = true;
                return false;
            }
            buffer.AddRange(chunk.Take(n));
            return true;
        }

        /// <summary>
        /// Takes n bytes, waiting up to wait ms for them. With partial, a pause of 200 ms after
        /// some bytes ends the frame early (rows shorter than ColDataCount). Null when nothing came.
        /// </summary>
        byte[] Read(int n, int wait, bool partial)
        {
            if (n == 0) return new byte[0];
            DateTime start = DateTime.Now;
            DateTime last = DateTime.Now;
            while (buffer.Count < n && !closed)
            {
                if (Fill(20))
                {
                    last = DateTime.Now;
                    continue;
                }
                if (partial && buffer.Count > 0 && (DateTime.Now - last).TotalMilliseconds >= 200) break;
                if ((DateTime.Now - start).TotalMilliseconds >= wait) break;
            }
            if (buffer.Count == 0 || (!partial && buffer.Count < n)) return null;
            int take = Math.Min(n, buffer.Count);
            byte[] frame = buffer.Take(take).ToArray();
            buffer.RemoveRange(0, take);
            return frame;
        }

        /// <summary>
        /// Sends one frame padded with zeros to 32 bytes.
        /// </summary>
        void Frame(byte[] data, int offset = 0, int count = -1)
        {
            if (count < 0) count = data.Length - offset;
            byte[] frame = new byte[Math.Max(32, count)];
            Array.Copy(data, offset, frame, 0, count);
            socket.Send(frame);
        }

        // ------------------------------------------------------------------ pushes

        void Idle()
        {
            if (buttonScan)
            {
                if ((DateTime.Now - lastActivity).TotalMilliseconds >= 300 && buttonNext < dev.Buttons.Count)
                {
                    byte[] b = dev.Buttons[buttonNext++];
                    // [module, ID bytes 1-7]: the program puts the family byte back in front.
                    byte[] push = new byte[8];
                    push[0] = b[0];
                    Array.Copy(b, 2, push, 1, 7);
                    Frame(push);
                    lastActivity = DateTime.Now;
                }
                return;
            }

            lock (dev.sync)
            {
                if (!dev.scanning || dev.scanQueue.Count == 0 || spokeGeneral) return;
                if ((DateTime.Now - lastActivity).TotalMilliseconds < 150) return;
                if (dev.pushedOn == this) return;
                if (dev.pushedOn != null && !dev.pushedOn.IsClosed && (DateTime.Now - dev.pushedAt).TotalMilliseconds < 3000) return;
                // The newest connection that may be the program's scan poll gets the module.
                Connection newest = dev.connections.Where(c => !c.closed && !c.spokeGeneral).OrderBy(c => c.acceptedAt).LastOrDefault();
                if (newest != this) return;
                byte address = dev.scanQueue[0];
                Frame(dev.memory[address], 0, 16);
                dev.pushedOn = this;
                dev.pushedAt = DateTime.Now;
            }
        }

        // ------------------------------------------------------------------ 0xAF dialect

        void Echo(byte[] frame)
        {
            Frame(frame);
        }

        void Terminal(byte[] h)
        {
            byte code = h[1], address = h[3];
            int start = h[4] * 256 + h[5];
            int colMax = h[6], rows = h[7], colData = h[8];

            Echo(h);
            switch (code)
            {
                case 0x01: // status
                    lock (dev.sync)
                    {
                        if (dev.IsModule(address)) Frame(dev.States(address), 0, 12);
                    }
                    break;

                case 0x02: // action
                    for (int k = 0; k < Math.Max(rows, 1); k++)
                    {
                        byte[] row = Read(colData == 0 ? 8 : colData, 2000, true);
                        if (row == null) return;
                        Echo(row);
                        if (row.Length >= 3)
                        {
                            lock (dev.sync)
                            {
                                dev.ApplyAction(row[0], row[1], row[2], row.Length > 5 ? row[5] : (byte)255);
                            }
                        }
                    }
                    break;

                case 0x04: // start scan, or the program's reply to a pushed module
                    if (address == 0xFF)
                    {
                        for (int k = 0; k < rows; k++)
                        {
                            byte[] row = Read(colData, 2000, true);
                            if (row == null) return;
                            Echo(row);
                            lock (dev.sync)
                            {
                                if (dev.scanQueue.Count > 0)
                                {
                                    byte old = dev.scanQueue[0];
                                    dev.scanQueue.RemoveAt(0);
                                    StoreConfig(old, row);
                                }
                                dev.pushedOn = null;
                            }
                        }
                    }
                    else
                    {
                        lock (dev.sync)
                        {
                            dev.scanning = true;
                            dev.scanQueue = dev.memory.Keys.Where(a => dev.IsModule(a)).OrderBy(a => a).ToList();
                            dev.pushedOn = null;
                        }
                    }
                    break;

                case 0x05: // stop scan
                    lock (dev.sync)
                    {
                        dev.scanning = false;
                        dev.scanQueue.Clear();
                        dev.pushedOn = null;
                    }
                    break;

                case 0x0B: // installation scan
                    lock (dev.sync)
                    {
                        Frame(dev.InstalledModules());
                    }
                    break;

                case 0x10: // read data
                    ReadData(address, start, colMax, rows, colData);
                    break;

                case 0x11: // write data
                    for (int k = 0; k < rows; k++)
                    {
                        byte[] row = Read(colData, 2000, true);
                        if (row == null) return;
                        Echo(row);
                        lock (dev.sync)
                        {
                            if (start == 0 && colData == 16 && address >= 1 && address <= Controller.MaxModules && k == 0)
                            {
                                StoreConfig(address, row);
                            }
                            else
                            {
                                byte[] mem;
                                if (!dev.memory.TryGetValue(address, out mem)) continue;
                                int at = start + k * colMax;
                                Array.Copy(row, 0, mem, at, Math.Min(row.Length, 0x10000 - at));
                            }
                        }
                    }
                    break;

                case 0x20: // start button scan
                    buttonScan = true;
                    buttonNext = 0;
                    break;

                case 0x21: // stop button scan
                    lock (dev.sync)
                    {
                        foreach (Connection c in dev.connections) c.buttonScan = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// A module's config block; when its address byte differs, the module moves there
        /// (255 takes it off the bus).
        /// </summary>
        void StoreConfig(byte address, byte[] row)
        {
            byte[] mem;
            if (!dev.memory.TryGetValue(address, out mem))
            {
                // A new module only comes from the scan; others are not on the bus.
                return;
            }
            Array.Copy(row, 0, mem, 0, Math.Min(row.Length, 16));
            byte target = row[0];
            if (target != address)
            {
                byte[] st = dev.States(address);
                dev.memory.Remove(address);
                dev.states.Remove(address);
                if (target >= 1 && target <= Controller.MaxModules)
                {
                    dev.memory[target] = mem;
                    dev.states[target] = st;
                }
            }
        }

        /// <summary>
        /// Streams rows from start + k * colMax, colData bytes each. RowCount 0 streams until an
        /// all-0xFF row, then a frame starting 0xEE. An address without memory (no module there)
        /// sends nothing.
        /// </summary>
        void ReadData(byte address, int start, int colMax, int rows, int colData)
        {
            List<byte[]> frames = new List<byte[]>();
            lock (dev.sync)
            {
                byte[] mem;
                if (!dev.memory.TryGetValue(address, out mem)) return;
                for (int k = 0; rows == 0 ? k < 2000 : k < rows; k++)
                {
                    int at = start + k * colMax;
                    if (at + colData > 0x10000) break;
                    byte[] row = mem.Skip(at).Take(colData).ToArray();
                    if (rows == 0 && row.All(b => b == 0xFF)) break;
                    frames.Add(row);
                    if (colMax == 0) break;
                }
            }
            foreach (byte[] f in frames) Frame(f);
            if (rows == 0) Frame(new byte[] { 0xEE });
        }

        // ------------------------------------------------------------------ 0xED dialect

        /// <summary>
        /// Intro [0] 0xED, [1] command letter, [2] selector, [3] EEPROM id, [4..5] address,
        /// [6] payload length of a write.
        /// </summary>
        /// <summary>
        /// Bytes that follow the intro: fixed per command, intro [6] for a block write.
        /// </summary>
        int PayloadLength(byte[] intro)
        {
            switch ("" + (char)intro[1] + (char)intro[2])
            {
                case "C1": return 3;
                case "K0": return 7;
                case "L6": return 12;
                case "T5": return intro[6];
                case "c0": case "c1": case "c2": return 48;
                case "t1": return 3;
                case "t5": return 2;
            }
            lock (dev.sync)
            {
                if (char.IsUpper((char)intro[1]) && intro[6] != 0xFF && dev.memory.ContainsKey(intro[3])) return intro[6];
            }
            return 0;
        }

        void General(byte[] intro, byte[] p)
        {
            char cmd = (char)intro[1], sel = (char)intro[2];
            byte eeprom = intro[3];
            int addr = intro[4] * 256 + intro[5];
            string c = "" + cmd + sel;

            switch (c)
            {
                case "C1": // [module, output, action]
                    dev.ApplyAction(p[0], p[1], p[2], 255);
                    return;

                case "K0": // clock, 7 codes
                    dev.SetClock(p);
                    return;

                case "L6": // status LED test [ID1..ID8, Ch, Adres, Status, Pio]: shown on the LED only
                    return;

                case "T5": // touch: zone deviations
                    if (p.Length < 3 || p[0] >= dev.Zones.Length) return;
                    dev.Zones[p[0]].AskT = p[1];
                    dev.Zones[p[0]].TimeT = p[2];
                    if (p.Length > 3) dev.Zones[p[0]].AskTAirco = p[3];
                    Frame(new byte[] { Sum(p) });
                    return;

                case "c0":
                case "c1":
                case "c2":
                    Frame(Batch(sel, p));
                    return;

                case "t1": // [address, output, output] -> temperature
                    Frame(new byte[] { p[0] == 91 && p[1] < dev.Zones.Length ? dev.Zones[p[1]].Degrees : (byte)255 });
                    return;

                case "t5": // touch: [address, zone] -> zone status
                    if (p[1] < dev.Zones.Length) Frame(dev.ZoneStatus(p[1]));
                    return;

                case "t3":
                    Frame(dev.Zones.Take(12).SelectMany(z => new[] { z.Tenths, z.Degrees }).ToArray());
                    Frame(dev.Zones.Skip(12).SelectMany(z => new[] { z.Tenths, z.Degrees }).ToArray());
                    Frame(dev.Zones.Select(z => z.AskT).ToArray());
                    Frame(dev.Zones.Select(z => z.Led).ToArray());
                    return;

                case "v0":
                    Frame(dev.Version);
                    return;

                case "k0":
                    Frame(dev.ReadClock());
                    return;

                case "l4":
                    Frame(dev.LdrLog, 0, 24);
                    Frame(dev.LdrLog, 24, 24);
                    return;

                case "x0":
                case "x1":
                    foreach (byte[] id in sel == '0' ? dev.TempIDs : dev.LdrIDs) Frame(id);
                    Frame(new byte[9]);
                    return;

                case "t2": // temperature zones: IDs, valves, periods, setpoints, names
                    Stream(0xA2, 0x0000, 24, 32);
                    Stream(0xA2, 0x0300, 32, 2);
                    Stream(0xA2, 0x0340, 168, 16);
                    Stream(0xA2, 0x0DC0, 168, 8);
                    Stream(0xA2, 0x1300, 24, 32);
                    return;

                case "t4":
                    Stream(eeprom, addr, 96, 8);
                    return;

                case "t6":
                    Stream(eeprom, addr, 168, 16);
                    Stream(eeprom, addr + 0x0A80, 168, 8);
                    return;

                case "t7":
                    Stream(eeprom, addr, 168, 8);
                    return;

                case "l5": // 64 bytes per LED as two frames
                    Stream(eeprom, addr, 192, 32);
                    return;

                case "k1":
                    Stream(eeprom, addr, 1, 2);
                    return;

                case "d1":
                case "d3":
                case "l1":
                    return;
            }

            // Any other upper-case command with an EEPROM id writes its block and answers the sum.
            byte[] mem;
            if (p.Length > 0 && dev.memory.TryGetValue(eeprom, out mem))
            {
                Array.Copy(p, 0, mem, addr, Math.Min(p.Length, 0x10000 - addr));
                Frame(new byte[] { Sum(p) });
            }
        }

        static byte Sum(byte[] block)
        {
            int crc = 0;
            foreach (byte b in block) crc = (crc + b) % 256;
            return (byte)crc;
        }

        void Stream(byte eeprom, int start, int count, int size)
        {
            byte[] mem;
            if (!dev.memory.TryGetValue(eeprom, out mem)) return;
            for (int k = 0; k < count; k++)
            {
                Frame(mem, start + k * size, size);
            }
        }

        /// <summary>
        /// The touch program's batches: 24 (address, output) pairs, 0xFF filled. c0 answers one
        /// state byte per pair, c1 four audio bytes [on/off, volume, source, preset] per pair (93, zone), c2
        /// two analog bytes per pair (86 LDR, 91 temperature [tenths, degrees], 94 regime).
        /// Unknown pairs answer 255.
        /// </summary>
        byte[] Batch(char sel, byte[] pairs)
        {
            int per = sel == '0' ? 1 : sel == '1' ? 4 : 2;
            int count = sel == '0' ? 24 : sel == '1' ? 6 : 16;
            byte[] answer = Enumerable.Repeat((byte)255, 32).ToArray();
            for (int i = 0; i < count; i++)
            {
                byte a = pairs[i * 2], o = pairs[i * 2 + 1];
                if (a == 0xFF) continue;
                if (sel == '0')
                {
                    if (dev.IsModule(a) || dev.states.ContainsKey(a)) answer[i] = dev.States(a)[o];
                }
                else if (sel == '1')
                {
                    if (a == 93 && o < dev.AudioZones.Length)
                    {
                        AudioZone z = dev.AudioZones[o];
                        answer[i * 4] = z.OnOff;
                        answer[i * 4 + 1] = z.Volume;
                        answer[i * 4 + 2] = z.Source;
                        answer[i * 4 + 3] = z.Preset;
                    }
                }
                else
                {
                    if (a == 86 && o < dev.LdrLevels.Length) answer[i * 2] = dev.LdrLevels[o];
                    if (a == 91 && o < dev.Zones.Length)
                    {
                        answer[i * 2] = dev.Zones[o].Tenths;
                        answer[i * 2 + 1] = dev.Zones[o].Degrees;
                    }
                    if (a == 94) answer[i * 2] = dev.Regime;
                }
            }
            return answer;
        }
    }
}
