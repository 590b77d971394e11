/*
 * Carries out blocking TCP request and reply exchanges with the controller, plus a UDP broadcast
 * that discovers its address. _General opens the socket in its constructor, using the address and
 * port stored in datas.SettingsVars[0]. Every asynchronous connect, send and receive is turned
 * into a blocking call through the static allDone event: the event is reset, the Begin call is
 * made, the callback sets the event, and the caller waits on it. Because the event is shared by
 * all instances, only one exchange may be in progress at a time. Each request starts with a
 * 16-byte LanIntro whose first three bytes select the command, and replies land in the 32-byte
 * LanInput buffer. The derived classes run a single command each and close the socket when done.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;
using log4net;
using MaxTool.MaxTemp;
using MaxTool.Classes;

namespace MaxTool.Com
{
    /// <summary>
    /// Base for each command class; constructing an instance connects at once and can block for up
    /// to 5 seconds.
    /// </summary>
    class _General
    {
        private Socket clientMax;
        /// <summary>
        /// Static, so it is one event for every instance, used by connect, send and receive alike.
        /// </summary>
        public static ManualResetEvent allDone = new ManualResetEvent(false);
        /// <summary>
        /// Running checksum kept to the range 0 to 255 by AddCrc.
        /// </summary>
        public int Crc;

        private ILog log = LogManager.GetLogger(typeof(_General));

        /// <summary>
        /// Reused for each reply. A short read leaves the bytes from the previous reply past the
        /// end of the new data.
        /// </summary>
        public byte[] LanInput = new byte[32];

        bool Port = false;
        /// <summary>
        /// Request header; the command methods overwrite only bytes 0 to 2, so the rest keeps the
        /// pattern set in the constructor.
        /// </summary>
        public byte[] LanIntro = new byte[16];
        public byte[] LanOutput = new byte[64];

        /// <summary>
        /// Fills LanIntro with 255, except for its last two bytes, which are 175, and fills all of
        /// LanOutput with 255, before connecting.
        /// </summary>
        public _General()
        {
            this.Port = false;

            for (int i = 0; i < this.LanIntro.Length; i++)
            {
                this.LanIntro[i] = 255;
            }
            this.LanIntro[14] = 175;
            this.LanIntro[15] = 175;

            for (int i = 0; i < this.LanOutput.Length; i++)
            {
                this.LanOutput[i] = 255;
            }

            SetClientToMax();
        }

        /// <summary>
        /// Connection failures are swallowed, and the wait is capped at 5000 ms; callers find out
        /// whether it worked through clientMax.Connected in LanSendIntro.
        /// </summary>
        private void SetClientToMax()
        {
            this.clientMax = new Socket(AddressFamily.InterNetwork,
                                           SocketType.Stream, ProtocolType.Tcp);
            _General.allDone.Reset();

            try
            {
                this.clientMax.BeginConnect(datas.SettingsVars[0].ipAddress, datas.SettingsVars[0].ipPort,
                           new AsyncCallback(ConnectCallback1), this.clientMax);

                _General.allDone.WaitOne(5000);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Sets the event even when EndConnect throws, so a refused connection ends the wait at
        /// once instead of after the full 5 s.
        /// </summary>
        private void ConnectCallback1(IAsyncResult ar)
        {
            Socket c = (Socket)ar.AsyncState;
            try
            {
                c.EndConnect(ar);
            }
            catch
            {
            }

            // Signal that the connection has been made.
            _General.allDone.Set();
        }

        public Socket GetClient()
        {
            return this.clientMax;
        }

        /// <summary>
        /// Returns false without any message when no socket exists, and shows a message box and
        /// logs when the socket is not connected.
        /// </summary>
        public bool LanSendIntro(byte[] LanIntro, int aantal)
        {
            if (this.clientMax == null)
            {
                return false;
            }
            else if (this.clientMax.Connected)
            {
                _General.allDone.Reset();
                this.clientMax.BeginSend(LanIntro, 0, aantal, 0, new AsyncCallback(SendCallback1), this.clientMax);
                // Waits with no timeout until the send callback fires.
                _General.allDone.WaitOne(); return true;
            }
            else
            {
                MessageBox.Show(Translator.Translate("txtNoConnection"), Translator.Translate("txtCommunication"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                log.Info("No connection with Max200");
                return false;
            }
        }

        /// <summary>
        /// Has no connection check of its own, so it relies on an earlier successful LanSendIntro
        /// on the same socket.
        /// </summary>
        public bool LanSendOutput(byte[] LanOutput, int aantal)
        {
            _General.allDone.Reset();
            this.clientMax.BeginSend(LanOutput, 0, aantal, 0, new AsyncCallback(SendCallback1), this.clientMax);            
            _General.allDone.WaitOne(); return true;
        }

        private void SendCallback1(IAsyncResult ar)
        {
            _General.allDone.Set();
        }

        /// <summary>
        /// Keeps reading while a reply starts with the bytes 255 and 225, logging how many reads it
        /// has taken; it returns true on the first other reply and false as soon as one read times
        /// out.
        /// </summary>
        public bool Receive(int timeOut)
        {
            int i = 0;
            while (true)
            {
                i++;
                bool resultAsynch = this.ReceiveAsynch(timeOut);
                if (!resultAsynch) return false;

                if (LanInput[0] == 255 && LanInput[1] == 225) Console.WriteLine("WebService status :" + i);

                if (LanInput[0] == 255 && LanInput[1] == 225) continue;
                else break;
            }

            return true;
        }

        /// <summary>
        /// Reads up to 32 bytes into LanInput. If nothing arrives within timeOut milliseconds, the
        /// socket is disconnected with reuse allowed, and false is returned.
        /// </summary>
        private bool ReceiveAsynch(int timeOut)
        {
            _General.allDone.Reset();
            this.clientMax.BeginReceive(LanInput, 0, 32, 0, new AsyncCallback(ReceiveCallback), this.clientMax);            
            if (_General.allDone.WaitOne(timeOut))
            {
                return true;
            }
            else
            {
                this.clientMax.Disconnect(true);
                return false;
            }
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                Socket clientMax = (Socket)ar.AsyncState;
                int bytesRead = clientMax.EndReceive(ar);
                // The event is set only when bytes actually arrived, so a zero-byte read or a
                // failed read leaves ReceiveAsynch waiting until its timeout.
                if (bytesRead > 0)
                {
                    _General.allDone.Set();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the status bar timer first, and that happens even when no socket exists.
        /// </summary>
        public void CloseLan()
        {
            StatusDefault();
            if (this.clientMax == null) return;
            this.clientMax.Close();
        }

        /// <summary>
        /// De waarden van te zenden bytes optellen bij de CRC check
        /// </summary>
        public void AddCrc(byte nr)
        {
            try
            {
                // Adds modulo 256 with a single subtraction: Crc 200 plus nr 100 gives 300, which
                // becomes 44. This keeps Crc in 0 to 255 as long as it starts in that range.
                this.Crc += nr;
                if (Crc > 255) Crc -= 256;
            }
            catch (OverflowException ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        public static void StatusDefault()
        {
            Globals.glForm1.SetTimerStatusBar(1000);
        }

        public static void SetLanConnection(string ip, int port)
        {
            datas.SettingsVars[0].ipAddress = ip;
            datas.SettingsVars[0].ipPort = port;
            datas.projectSettingsVars[0].ipAddress = ip;
            datas.projectSettingsVars[0].ipPort = port;
        }

        /// <summary>
        /// Discovers the controller by UDP broadcast. It sends one byte to the configured broadcast
        /// address on port 65535, then polls 20 times at 100 ms intervals, so it gives up after
        /// about 2 seconds.
        /// </summary>
        public static void LanAutoDetect()
        {
            byte[] send = { 88 };

            UdpClient udpClient = new UdpClient(System.Net.Sockets.AddressFamily.InterNetwork);
            udpClient.EnableBroadcast = true;
            udpClient.Send(send, send.Length, MaxTool.Properties.Settings.Default.broadcastAddress, 65535);

            for (int i = 0; i < 20; i++)
            {            
                if (udpClient.Available > 0)
                {
                    byte[] receiveBytes = new byte[128];
                    IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
                    receiveBytes = udpClient.Receive(ref RemoteIpEndPoint);
                    // A reply is read as UTF-8 text, trimmed, and split on '/'.
                    string returnData = Encoding.UTF8.GetString(receiveBytes).Trim();
                    
                    string[] split = returnData.Split('/');

                    int port;
                    // A reply is accepted only when it has at least six fields, the sixth field is
                    // "CANMax", and the second field parses as a valid port. For example,
                    // "a/5000/b/c/d/CANMax" gives port 5000, and the address comes from the sender
                    // of the datagram.
                    if (split.Length > 5 && split[5] == "CANMax"
                        && int.TryParse(split[1], out port)
                        && port >= IPEndPoint.MinPort && port <= IPEndPoint.MaxPort)
                    {
                        SetLanConnection(RemoteIpEndPoint.Address.ToString(), port);
                        break;
                    }
                }
                
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sends the 'v' command and treats any reply that arrives within 1000 ms as proof of a
        /// connection; the socket is closed on every path.
        /// </summary>
        public bool LanCheckConnection()
        {
            byte[] inp = new byte[6];

            this.LanIntro[0] = 0xED;
            this.LanIntro[1] = Convert.ToByte('v');
            this.LanIntro[2] = Convert.ToByte('0');

            if (!this.LanSendIntro(this.LanIntro, 16)) { this.CloseLan();  return false; }
            else if (this.Receive(1000)) { this.CloseLan();  return true; }
            else { this.CloseLan();  return false; }
        }

        /// <summary>
        /// Reports the result for the given item to Form1 and passes the result back unchanged, so
        /// it can be used inline in a return.
        /// </summary>
        private bool LanSendResult(bool result, int item)
        {
            if (result)
            {
                Form1.SendOK(item);
            }
            else
            {
                Form1.SendNOK(item);
            }

            return result;
        }

        /// <summary>
        /// Returns true only when the user answers Yes to continuing after a write failure.
        /// </summary>
        protected bool InterruptExport(string status)
        {
            return (MessageBox.Show(Translator.Translate("txtWritingFailureContinue") + "\n\n" + status, "Error", MessageBoxButtons.YesNo) == DialogResult.Yes);
        }

        /// <summary>
        /// Returns true only when the user answers Yes to continuing after a read failure.
        /// </summary>
        protected bool InterruptImport(string status)
        {
            return (MessageBox.Show(Translator.Translate("txtReadingFailureContinue") + "\n\n" + status, "Error", MessageBoxButtons.YesNo) == DialogResult.Yes);
        }
    }

    class ComMaxTempIDScan : _General
    {
        public ComMaxTempIDScan()
        {
        }

        /// <summary>
        /// Sends the 'x' command and collects one IDVar per reply; a failed send returns an empty
        /// list.
        /// </summary>
        public List<IDVar> LanScan()
        {
            List<IDVar> idlist = new List<IDVar>();
            int i = 0;

            this.LanIntro[0] = 0xED;
            this.LanIntro[1] = Convert.ToByte('x');
            this.LanIntro[2] = Convert.ToByte('0');

            if (this.LanSendIntro(this.LanIntro, 16) == false)
            {
                this.CloseLan();
                return idlist;
            }

            // Repeats until the first read fails before any record has arrived, or until the
            // latest record has ID1 equal to 0. That final record is still added to the list.
            do
            {
                bool result = this.Receive(5000);
                if (result)
                {
                    IDVar idvar = new IDVar();
                    // The first eight reply bytes go to ID1 through ID8, and byte 8 goes to Ch.
                    idvar.ID1 = this.LanInput[0];
                    idvar.ID2 = this.LanInput[1];
                    idvar.ID3 = this.LanInput[2];
                    idvar.ID4 = this.LanInput[3];
                    idvar.ID5 = this.LanInput[4];
                    idvar.ID6 = this.LanInput[5];
                    idvar.ID7 = this.LanInput[6];
                    idvar.ID8 = this.LanInput[7];
                    idvar.Ch = this.LanInput[8];
                    idlist.Add(idvar);
                    i++;
                }
            }
            while (i > 0 && (idlist[i - 1].ID1 != 0));

            this.CloseLan();
            return idlist;
        }
    }

    class ComCondition : _General
    {
        public ComCondition()
        {
        }

        /// <summary>
        /// Exports the condition configuration and then the names, stopping with false at the first
        /// export that fails.
        /// </summary>
        public bool LanSend()
        {
            if (Form1.canCom.ExportConditionConfig(datas.ConditionConfigToBytes()))
            {
            }
            else
            {
                return false;
            }

            if (Form1.canCom.ExportConditionNames(datas.ConditionNamesToBytes()))
            {
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The configuration must be imported before the names, because UpdateName acts on the
        /// conditionVar objects created in the first loop. If the name import returns null, the
        /// configuration already written into datas.ConditionVars stays in place.
        /// </summary>
        public bool LanReceive()
        {

            List<byte[]> conditionConfigTemp = Form1.canCom.ImportConditionConfig();

            if (conditionConfigTemp != null)
            {
                for (int i = 0; i < conditionConfigTemp.Count; i++)
                {
                    // Replaces ConditionVars entries by index, one for each byte block received.
                    datas.ConditionVars[i] = new conditionVar(conditionConfigTemp[i]);
                }
            }
            else
            {
                return false;
            }

            List<byte[]> conditionNames = Form1.canCom.ImportConditionNames();     

            if (conditionNames != null)
            {
                for (int i = 0; i < conditionNames.Count; i++)
                {
                    datas.ConditionVars[i].UpdateName(conditionNames[i]);
                }
            }
            else
            {
                return false;
            }

            return true;
        }
    }
}
