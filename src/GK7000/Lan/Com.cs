using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GK7000.Lan
{
    /// <summary>
    /// Action byte sent with LanSend.
    /// </summary>
    public enum actionType : byte
    {
        off = 0,
        on = 1,
        toggle = 2
    }

    /// <summary>
    /// The touch program's LAN link to the controller, in the same 0xED intro dialect as
    /// MaxTool's _General. Every call opens its own connection to datas.Settings ipAddress/ipPort
    /// and closes it again, so IsLanConnect is true only while a call is busy.
    /// </summary>
    public static class Com
    {
        private static Socket clientMax;
        private static ManualResetEvent allDone = new ManualResetEvent(false);
        private static byte[] LanInput = new byte[32];

        public static bool IsLanConnect()
        {
            return clientMax != null && clientMax.Connected;
        }

        /// <summary>
        /// Broadcasts 0x58 to UDP port 65535 on the discovery address setting and polls 20 times at
        /// 100 ms. The first reply with "CANMax" as sixth '/' field and a valid port as second
        /// field sets the sender's IP and that port. With no such reply, the settings are left
        /// unchanged.
        /// </summary>
        public static void LanAutoDetect()
        {
            byte[] send = { 88 };

            UdpClient udpClient = new UdpClient(AddressFamily.InterNetwork);
            udpClient.EnableBroadcast = true;
            udpClient.Send(send, send.Length, MaxTool.Properties.Settings.Default.broadcastAddress, 65535);

            for (int i = 0; i < 20; i++)
            {
                if (udpClient.Available > 0)
                {
                    IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                    byte[] receiveBytes = udpClient.Receive(ref RemoteIpEndPoint);
                    string[] split = Encoding.UTF8.GetString(receiveBytes).Trim().Split('/');

                    int port;
                    if (split.Length > 5 && split[5] == "CANMax"
                        && int.TryParse(split[1], out port)
                        && port >= IPEndPoint.MinPort && port <= IPEndPoint.MaxPort)
                    {
                        datas.Settings.ipAddress = RemoteIpEndPoint.Address.ToString();
                        datas.Settings.ipPort = port;
                        break;
                    }
                }

                Thread.Sleep(100);
            }
            udpClient.Close();
        }

        /// <summary>
        /// Asks a batch status: "c0" relays and dimmers (1 byte per pair), "c1" audio (4 bytes per
        /// entry), "c2" analog values (2 bytes per pair). Up to 24 (address, output) pairs go out in
        /// a 48-byte block filled with 255; the reply frame comes back whole, or null on failure.
        /// </summary>
        public static byte[] GetStatus(byte[] command, List<actionVar> actions)
        {
            byte[] LanIntro = NewIntro(command[0], command[1]);
            LanIntro[3] = 0;

            byte[] LanOutput = new byte[48];
            for (int i = 0; i < LanOutput.Length; i++)
            {
                LanOutput[i] = 255;
            }
            for (int i = 0; i < actions.Count && i < 24; i++)
            {
                if (actions[i] != null)
                {
                    LanOutput[i * 2] = actions[i].address;
                    LanOutput[i * 2 + 1] = actions[i].output;
                }
            }

            byte[] status = null;
            if (Open() && Send(LanIntro) && Send(LanOutput) && Receive())
            {
                status = (byte[])LanInput.Clone();
            }
            CloseLan();
            return status;
        }

        /// <summary>
        /// Sends one action as address, output and action bytes. No reply is awaited.
        /// </summary>
        public static bool LanSend(byte address, byte output, actionType action)
        {
            bool result = Open() && Send(NewIntro('C', '1')) && Send(new byte[] { address, output, (byte)action });
            CloseLan();
            return result;
        }

        /// <summary>
        /// Asks the temperature zone (action.output) and fills action.statusTemp from the reply:
        /// [0] tenths (255 = none) and [1] degrees as in the "c2" reply, [2] valveTemp, [3] askTTemp,
        /// [4] timeTemp, [5] ledStatus, [6] valveAirco, [7] fanAirco, [8] askTAirco, [9] timeAirco,
        /// [10] deltaT. The setpoint and time bytes are those LanSendTempMax/LanSendTempAircoMax send.
        /// </summary>
        public static bool LanAskTempMax(actionVar action)
        {
            bool result = Open() && Send(NewIntro('t', '5')) && Send(new byte[] { action.address, action.output }) && Receive();
            CloseLan();
            if (!result) return false;

            if (action.statusTemp == null) action.statusTemp = new statusTempVar();
            statusTempVar s = action.statusTemp;
            s.posT = LanInput[0] != 255;
            s.actT = s.posT ? LanInput[1] * 10 + LanInput[0] : LanInput[1] * 10;
            s.valveTemp = LanInput[2] == 1;
            s.askTTemp = LanInput[3];
            s.timeTemp = LanInput[4];
            s.ledStatus = LanInput[5];
            s.valveAirco = LanInput[6] == 1;
            s.fanAirco = LanInput[7] == 1;
            s.askTAirco = LanInput[8];
            s.timeAirco = LanInput[9];
            s.deltaT = LanInput[10];
            action.update = true;
            return true;
        }

        /// <summary>
        /// Sets the heating setpoint byte and its time for a zone. True when the controller answers
        /// with the sum of the sent bytes mod 256.
        /// </summary>
        public static bool LanSendTempMax(byte zone, byte temp, byte tijd)
        {
            return SendTemp(new byte[] { zone, temp, tijd });
        }

        /// <summary>
        /// As LanSendTempMax, with the airco setpoint byte as fourth byte.
        /// </summary>
        public static bool LanSendTempAircoMax(byte zone, byte temp, byte tijd, byte tempAirco)
        {
            return SendTemp(new byte[] { zone, temp, tijd, tempAirco });
        }

        private static bool SendTemp(byte[] LanOutput)
        {
            byte[] LanIntro = NewIntro('T', '5');
            LanIntro[6] = (byte)LanOutput.Length;

            int Crc = 0;
            foreach (byte b in LanOutput)
            {
                Crc = (Crc + b) % 256;
            }

            bool result = Open() && Send(LanIntro) && Send(LanOutput) && Receive() && LanInput[0] == Crc;
            CloseLan();
            return result;
        }

        /// <summary>
        /// 16-byte intro: 0xED, command, selector, 255 filler, 175 175 at the end.
        /// </summary>
        private static byte[] NewIntro(char command, char selector)
        {
            return NewIntro((byte)command, (byte)selector);
        }

        private static byte[] NewIntro(byte command, byte selector)
        {
            byte[] LanIntro = new byte[16];
            for (int i = 0; i < LanIntro.Length; i++)
            {
                LanIntro[i] = 255;
            }
            LanIntro[0] = 0xED;
            LanIntro[1] = command;
            LanIntro[2] = selector;
            LanIntro[14] = 175;
            LanIntro[15] = 175;
            return LanIntro;
        }

        /// <summary>
        /// Connects and waits at most datas.timeOut. A connect that has not finished by then is
        /// closed, so IsLanConnect cannot turn true later.
        /// </summary>
        private static bool Open()
        {
            clientMax = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            allDone.Reset();
            try
            {
                clientMax.BeginConnect(datas.Settings.ipAddress, datas.Settings.ipPort, new AsyncCallback(ConnectCallback), new StateObject(clientMax));
                allDone.WaitOne(datas.timeOut);
            }
            catch
            {
            }

            if (!clientMax.Connected)
            {
                clientMax.Close();
                return false;
            }
            return true;
        }

        private static void ConnectCallback(IAsyncResult ar)
        {
            StateObject state = (StateObject)ar.AsyncState;
            try
            {
                state.socket.EndConnect(ar);
            }
            catch
            {
            }
            allDone.Set();
        }

        private static bool Send(byte[] data)
        {
            try
            {
                clientMax.Send(data, 0, data.Length, SocketFlags.None);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Reads one frame of at most 32 bytes into LanInput, skipping frames that start 255, 225
        /// as _General does. False after datas.timeOut without data.
        /// </summary>
        private static bool Receive()
        {
            clientMax.ReceiveTimeout = datas.timeOut;
            try
            {
                do
                {
                    if (clientMax.Receive(LanInput, 0, 32, SocketFlags.None) == 0) return false;
                }
                while (LanInput[0] == 255 && LanInput[1] == 225);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static void CloseLan()
        {
            if (clientMax == null) return;
            clientMax.Close();
        }
    }
}
