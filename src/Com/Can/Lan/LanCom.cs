/*
 * Finds a terminal on the local network and then talks to it over TCP. The parameterless
 * constructor broadcasts two different UDP probes in turn. It takes the address and port from the
 * first reply that passes a SendClose check, and leaves IpAddress null when no reply does. The
 * other constructor takes the address and port directly. Send and Receive each call Open first,
 * and Open connects only when there is no live connection, so one TcpClient is reused across calls
 * until an error or Close drops it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using log4net;
using MaxTool.Com.Can.Headers;

namespace MaxTool.Com.Can.Lan
{
    public class LanCom : TerminalCom
    {
        private Socket client;
        private TcpClient tcpClient;
        private NetworkStream netStream;

        public string IpAddress { get; set; }
        public int Port { get; set; }

        /// <summary>
        /// Logs under the logger for _General, so these messages appear in that class's category.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(_General));

        /// <summary>
        /// Connect timeout in seconds; the send and receive timeouts below are milliseconds handed
        /// to each new TcpClient.
        /// </summary>
        int connectTimeout = 2;
        int sendTimeout = 500;
        int receiveTimeout = 1000;
        /// <summary>
        /// Every Receive reads into a fresh buffer of exactly this many bytes.
        /// </summary>
        int receiveByteCount = 32;
        int sendWaitTime = 5;

        /// <summary>
        /// Discovery runs during construction and blocks about two seconds per probe when nothing
        /// answers: 20 polls with 100 ms sleeps, with one datagram handled per poll. A reply whose
        /// SendClose check fails clears the address and port, and polling resumes.
        /// </summary>
        public LanCom()
        {
            byte[] scan = new byte[1] { 0x58 };

            UdpClient udp = new UdpClient(AddressFamily.InterNetwork);
            udp.EnableBroadcast = true;
                       
            // TIBBO
            udp.Send(scan, scan.Length, MaxTool.Properties.Settings.Default.broadcastAddress, 65535);
            
            for (int i = 0; i < 20; i++)
            {
                if (udp.Available > 0)
                {
                    Byte[] response = new Byte[128];
                    IPEndPoint serverAddress = new IPEndPoint(IPAddress.Any, 0);
                    response = udp.Receive(ref serverAddress);
                    string text = Encoding.UTF8.GetString(response);
                    text = text.Trim();
                    // The trimmed reply text is split on '/' and its second part is the TCP port,
                    // so a reply reading "abc/10001" gives Port 10001.
                    string[] parts = text.Split('/');
                    this.Port = Convert.ToInt32(parts[1]);
                    this.IpAddress = serverAddress.Address.ToString();
                    
                    log.DebugFormat("TIBBO found at {0}:{1}.", this.IpAddress, this.Port);

                    // The candidate is accepted only when SendClose with fixed header 5 returns
                    // true; IpAddress and Port are set first because Open reads them.
                    bool noException = this.SendClose(ComHeaders.GetFixedHeader(5).ToBytes());
                    if (noException)
                    {
                        log.DebugFormat("CAN terminal found at {0}:{1}.", this.IpAddress, this.Port);
                        return;
                    }

                    this.IpAddress = null;
                    this.Port = 0;
                }

                System.Threading.Thread.Sleep(100);
            }
            
            // XPORT
            scan = new byte[4] { 0x00, 0x00, 0x00, 0xF8 };

            udp = new UdpClient(AddressFamily.InterNetwork);
            udp.EnableBroadcast = true;
                       
            udp.Send(scan, scan.Length, MaxTool.Properties.Settings.Default.broadcastAddress, 30718);
            
            for (int i = 0; i < 20; i++)
            {
                if (udp.Available > 0)
                {
                    Byte[] response = new Byte[128];
                    IPEndPoint serverAddress = new IPEndPoint(IPAddress.Any, 0);
                    response = udp.Receive(ref serverAddress);
                    // The port is read little-endian from bytes 72 (low) and 73 (high), minus one:
                    // byte 73 = 39 and byte 72 = 17 give 39 * 256 + 17 - 1 = 10000.
                    this.Port = response[73] * 256 + response[72] - 1;
                    this.IpAddress = serverAddress.Address.ToString();
                    
                    log.DebugFormat("XPORT found at {0}:{1}.", this.IpAddress, this.Port);

                    bool noException = this.SendClose(ComHeaders.GetFixedHeader(5).ToBytes());
                    if (noException)
                    {
                        log.DebugFormat("XPORT CAN terminal found at {0}:{1}.", this.IpAddress, this.Port);
                        return;
                    }

                    this.IpAddress = null;
                    this.Port = 0;
                }

                System.Threading.Thread.Sleep(100);
            }

            udp.Close();
        }

        public LanCom(string ip, int port)
        {
            this.IpAddress = ip;
            this.Port = port;
        }

        /// <summary>
        /// Returns false at once when no address or port is set. A new TcpClient is made only when
        /// none is connected, and the connect gets connectTimeout seconds; a timeout closes the
        /// client and returns false. Failures rethrown by EndConnect are logged and returned as
        /// false.
        /// </summary>
        protected override bool Open()
        {
            if (this.IpAddress == null || this.IpAddress == "" || this.Port == 0) return false;
            if (tcpClient == null || tcpClient.Client == null || !tcpClient.Connected)
            {
                tcpClient = new TcpClient();
                tcpClient.ReceiveTimeout = this.receiveTimeout;
                tcpClient.SendTimeout = this.sendTimeout;
                IAsyncResult result = tcpClient.BeginConnect(this.IpAddress, this.Port, null, null);
                WaitHandle handle = result.AsyncWaitHandle;
                TimeSpan timeout = new TimeSpan(0, 0, this.connectTimeout);
                try
                {
                    if (!result.AsyncWaitHandle.WaitOne(timeout, false))
                    {
                        tcpClient.Close();
                        return false;
                    }
                    tcpClient.EndConnect(result);
                }
                catch (Exception ex)
                {
                    log.ErrorFormat("Error when opening TCP connection: {0}", ex.Message);
                    return false;
                }
                finally
                {
                    handle.Close();
                }
            }
            netStream = tcpClient.GetStream();
            return true;
        }

        protected override bool Close()
        {
            // With keepAlive set, the connection stays open and false is returned, so the next
            // Open finds it still connected and reuses it.
            if (TerminalCom.keepAlive) return false;
            try
            {
                netStream.Close();
                tcpClient.Close();
            }
            catch (Exception ex)
            {
                log.ErrorFormat("Error when closing TCP connection: {0}", ex.Message);
                return false;
            }
            return true;
        }

        protected override bool Send(byte[] data, bool wait = true)
        {
            bool success = false;
            if (this.Open())
            {
                if (netStream.CanWrite)
                {
                    try
                    {
                        netStream.Write(data, 0, data.Length);
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        success = false;
                        log.ErrorFormat("Error when sending data to TCP connection: {0}.", ex.Message);
                        // After a failed write the client reports not connected, so the next Open
                        // builds a new one.
                        this.Close();
                    }
                }
                else
                {
                    log.ErrorFormat("You can't write data to this stream.");
                }
            }

            // The confirmation is read even if the write failed or Open returned false. Success is
            // cleared unless the reply starts with the same three bytes as data, so data must hold
            // at least three bytes. A failure logs every sent byte in decimal, so bytes 1, 2, 3
            // appear as "|1|2|3".
            if (wait)
            {
                byte[] output = this.Receive(true);
                if (output == null || output[0] != data[0] || output[1] != data[1] || output[2] != data[2])
                {
                    string outputString = "";
                    foreach (byte b in data)
                    {
                        outputString = outputString + "|" + Convert.ToString(b);
                    }
                    log.ErrorFormat("Confirmation not received for data: {0}", outputString);
                    
                    success = false;
                }
            }
            else
            {
                Thread.Sleep(this.sendWaitTime);
            }
            return success;
        }

        /// <summary>
        /// With wait true, Read blocks until data arrives or receiveTimeout expires; a timeout
        /// surfaces as an exception, which yields null and closes the connection. With wait false,
        /// it returns null when nothing is buffered. A returned buffer is always receiveByteCount
        /// long, and bytes the Read did not fill stay zero.
        /// </summary>
        public override byte[] Receive(bool wait)
        {
            byte[] data = null;
            if (this.Open())
            {
                if (netStream.CanRead)
                {
                    if (wait || netStream.DataAvailable)
                    {
                        try
                        {
                            data = new byte[receiveByteCount];
                            netStream.Read(data, 0, receiveByteCount);
                        }
                        catch (Exception ex)
                        {
                            data = null;
                            log.ErrorFormat("Error when receiving data from TCP connection: {0}.", ex.Message);
                            this.Close();
                        }
                    }
                }
                else
                {
                    log.ErrorFormat("You cannot read data from this stream.");
                }
            }
            return data;
        }

        public override string ToString()
        {
            if (this.IpAddress == null) return "No terminal";
            return this.IpAddress + ":" + this.Port;
        }
    }
}
