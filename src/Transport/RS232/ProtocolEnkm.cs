/*
 * Runs a request/response exchange with a device over one active channel: a serial port, a TCP
 * client or a TCP server, with CSD mode dialing through a modem on the serial port. A separate TCP
 * tunnel server can also relay raw bytes. Send arms a one-shot response timer and writes to the
 * active channel. Received gathers incoming chunks, aligns them on a 0x05 start byte, waits for
 * the full length and checks the CRC, then AnalyzeData dispatches on the command code to a
 * per-command handler. StackCommands is a shared queue of expected commands: handlers drop its
 * head on success, and the serial-number handler sends the next queued command. Resend and the
 * timer's Elapsed handler count retries against tryNumb, and progress is reported through the
 * Events delegate as a stage number plus a message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Diagnostics;

using Enkms;

using Transport.RS232.Protocol;
using Transport.RS232.Protocol.ProtocolEnkm;

using Transport.RS232;

namespace Transport.RS232
{
    #region SentPacketType Enum

    /// <summary>
    /// Command codes as they appear in the low 7 bits of byte 6 of a response frame. AnalyzeData
    /// casts (data[6] &amp; 0x7F) to this type, and the Code of each queued Command is compared
    /// against the same values.
    /// </summary>
    enum SentPacketType : byte
    {
        None = 0x00,
        GetSerialNumberRequest = 0x01,
        ClearFlashRequest = 0x02,
        WriteDataConfigurationRequest = 0x03,
        ReadDataConfigurationRequest = 0x04,
        ProgrammingAndResetRequest = 0x05,
        SetSerialNumberRequest = 0x06,
        OrganizationThroughChannelRequest = 0x07,
        OrganizationFixedThroughChannelRequest = 0x08,
        DeorganizationThroughChannelRequest = 0x09,
        ResetModemRequest = 0x0A,
        ResetControllerRequest = 0x0B
    }

    #endregion

    /// <summary>
    /// Holds one instance of each transport and routes all traffic through whichever one
    /// TypeProtocol selects. Retry counters, the partial-frame buffer and the command queue are
    /// shared by every handler, so only one request is expected to be in flight at a time.
    /// </summary>
    public class ProtocolEnkm : Enkm_Configurator.NotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Set only through TypeProtocol, which also swaps chanel and the timeout interval to
        /// match.
        /// </summary>
        private ConnectionProtocolType protocol;
        private Rs232 port;
        private TCPClient tcpClient;
        private TCPServer tcpServer;
        private TCPServer tcpTunnelServer { get; set; }
        /// <summary>
        /// The transport that Connect, Disconnect, Send and Resend act on. It points to port,
        /// tcpClient or tcpServer, but never to tcpTunnelServer.
        /// </summary>
        private ITransportService chanel;

        /// <summary>
        /// Started by Send and restarted while a frame is incomplete, then stopped by Received and
        /// CheckData. If it elapses, responseTimeOut_Elapsed triggers a retry.
        /// </summary>
        private System.Timers.Timer responseTimeOut = new System.Timers.Timer();
        private byte[] tempIncomingCommon;
        /// <summary>
        /// Bytes received so far for the frame being assembled; null means nothing is pending. In
        /// TCPServer mode it is reloaded from the sending client's buffer on each chunk.
        /// </summary>
        private byte[] tempIncoming;
        /// <summary>
        /// Sent as the address field of the SetSerialNumber packet that OnGetSerialNumberReceived
        /// issues.
        /// </summary>
        public uint setSer = 0;
        /// <summary>
        /// Serial number taken from the last serial-number reply. It is passed as the target of
        /// every follow-up packet in the command chain.
        /// </summary>
        private uint seriynik;
        /// <summary>
        /// Upper bound for read data: a received byte whose flash address (block address + offset)
        /// is at or above this value is not added to Buffer.
        /// </summary>
        public uint LimitLength;
        /// <summary>
        /// Block address that ends a read or write sequence. A read stops once a reply address is
        /// at or above it; a write stops only when an acknowledged address equals it exactly.
        /// </summary>
        public uint LimitAdr;
        /// <summary>
        /// Address of the 128-byte block currently being written. It starts at 0 and grows by 128
        /// after each matching acknowledgement.
        /// </summary>
        public uint WriteAdr;
        public string teleNumber = "";
        /// <summary>
        /// Counts timer expiries since the last Send. Once it passes tryNumb,
        /// responseTimeOut_Elapsed gives up.
        /// </summary>
        private byte tryCount;
        /// <summary>
        /// Counts resends since the last Send. Resend compares it with tryNumb, with a higher
        /// allowance for the serial-number request.
        /// </summary>
        private byte resentCount;
        /// <summary>
        /// Queue of Command objects; element 0 is the command whose reply is expected. Outside
        /// TCPServer mode, Received rejects any frame whose code differs from it, so callers must
        /// enqueue every command they want answered, in order.
        /// </summary>
        public System.Collections.ArrayList StackCommands = new System.Collections.ArrayList();
        /// <summary>
        /// Configuration bytes as single-byte elements. Reads append to it, and writes send it from
        /// the front in 128-byte slices, removing each slice once acknowledged.
        /// </summary>
        public System.Collections.ArrayList Buffer = new System.Collections.ArrayList();
        private SentPacketType sentPacketType = SentPacketType.None;

        public event ITransportEventHandler DataReceived;
        public event ITransportEventHandler ResponseTimedOut;

        #region ReserveByServer Section

        public event System.EventHandler<EventArgs> GetSerialNumberEvent;

        #endregion

        /// <summary>
        /// Called with a stage number, an optional payload and a message. Stages used here: 0
        /// general, 1 serial number, 3 write, 4 read, 5 programming, 6 set serial, and 7 to 11 for
        /// channel and reset commands.
        /// </summary>
        public event IProtocolEnkmEventHandler Events;

        #endregion

        #region ReserveByServer Section

        public bool IsBusy
        {
            // True while any command, including the one awaiting a reply, is still queued.
            get { return StackCommands.Count > 0; }
        }

        /// <summary>
        /// When true, Send writes without resetting the retry counters or starting the response
        /// timer.
        /// </summary>
        public bool ReserveByServer { get; set; } // true - если данный протокол используется Сервёром.

        public bool GetSerialNumberEventActive { get; set; }

        public List<Enkm_Configurator.EnkmClient> wasRequestClients { get; set; }

        #endregion

        #region TCP Section

        public List<Enkm_Configurator.EnkmClient> ListClients { get { return tcpServer.clients; } }
        /// <summary>
        /// The setter raises CurrentClientUpdate only when the assigned client has a non-zero
        /// serial number equal to tcpServer.currentClientSerialNumber; assigning null or an
        /// unidentified client raises nothing.
        /// </summary>
        public Enkm_Configurator.EnkmClient currentClient
        {
            get { return tcpServer.currentClient; }
            set
            {
                tcpServer.currentClient = value;

                if (tcpServer.currentClient != null && tcpServer.currentClient.SerialNumber != 0)
                    if(tcpServer.currentClient.SerialNumber == tcpServer.currentClientSerialNumber)
                        CurrentClientUpdate?.Invoke(null, null);
            }
        }

        /// <summary>
        /// When true in TCPServer mode, device data is passed straight to the tunnel instead of
        /// being parsed, and Send skips the timer and retry bookkeeping.
        /// </summary>
        public bool UseTcpTunnel { get; set; }

        public List<Enkm_Configurator.EnkmClient> ListTunnelClients { get { return tcpTunnelServer.clients; } }
        public Enkm_Configurator.EnkmClient currentTunnelClient
        {
            get { return tcpTunnelServer.currentClient; }
            set
            {
                tcpTunnelServer.currentClient = value;
            }
        }

        /// <summary>
        /// These start with an empty delegate so they can be invoked with no subscribers. Being
        /// public fields, they can also be reassigned from outside.
        /// </summary>
        public EventHandler<EventArgs> CurrentClientUpdate = delegate { };
        public EventHandler<EventArgs> ListClientUpdate = delegate { }; 

        #endregion

        #region Constructor

        public ProtocolEnkm()
        {
            wasRequestClients = new List<Enkm_Configurator.EnkmClient>();

            port = new Transport.RS232.Rs232();
            // The serial port and the TCP client share the Received handler, and in those modes
            // tempIncoming is the only assembly buffer.
            port.DataReceived += Received;
            port.Connected += Connected;
            port.ConnectionFailed += ConnectionFailed;
            port.OtherEvent += OtherEvent;

            tcpClient = new Transport.RS232.TCPClient(IPAddress.Parse("127.0.0.1"), 2404);
            tcpClient.DataReceived += Received;
            tcpClient.Connected += Connected;
            tcpClient.ConnectionFailed += ConnectionFailed;
            tcpClient.OtherEvent += OtherEvent;

            tcpServer = new TCPServer(IPAddress.Parse("127.0.0.1"), 2404);
            // Server data goes through ReceivedServer, which calls Received and then saves each
            // client's unfinished frame.
            tcpServer.DataReceived += ReceivedServer;
            tcpServer.Connected += Connected;
            tcpServer.ConnectionFailed += ConnectionFailed;
            tcpServer.OtherEvent += OtherEvent;

            tcpServer.CurrentClientUpdate += (o, e) => // Наследование обновления даннх на уровне класса TPCServer
            {
                this.CurrentClientUpdate?.Invoke(null, null);
            };

            tcpServer.ListClientUpdate += (o, e) =>
            {
                this.ListClientUpdate?.Invoke(null, null);
            };

            // Uses the same default address and port as tcpServer. IpAddressTunnelServer and
            // TcpPortTunnelServer set it separately before ConnectTcpTunnel.
            tcpTunnelServer = new TCPServer(IPAddress.Parse("127.0.0.1"), 2404);
            tcpTunnelServer.DataReceived += ReceivedTunnel;
            tcpTunnelServer.Connected += Connected;
            tcpTunnelServer.ConnectionFailed += ConnectionFailed;
            tcpTunnelServer.OtherEvent += OtherEvent;

            // Matches the COM interval that TypeProtocol sets, since the object starts in COM
            // mode.
            responseTimeOut.Interval = 1000;
            responseTimeOut.Stop();
            // A one-shot timer: it fires once per Start, so each retry path has to start it again.
            responseTimeOut.AutoReset = false;
            responseTimeOut.Elapsed += new ElapsedEventHandler(responseTimeOut_Elapsed);

            protocol = ConnectionProtocolType.COM;
            chanel = port;
            // With tryNumb = 2, three timeouts each trigger a resend and the fourth gives up. The
            // Elapsed trace is tryCount 0→1, 1→2, 2→3, then 3 > 2 stops.
            tryNumb = 2;
        }

        #endregion

        #region Supporting methods

        /// <summary>
        /// The setter repoints chanel and sets the reply timeout: COM 1 s, TCPClient 180 s,
        /// TCPServer 5 s, CSD 5 s over the serial port. It does not disconnect the previous
        /// channel, and an unlisted value keeps the current interval.
        /// </summary>
        public ConnectionProtocolType TypeProtocol
        {
            get { return protocol; }
            set
            {
                protocol = value;
                switch (protocol)
                {
                    case ConnectionProtocolType.COM:
                        chanel = port;
                        responseTimeOut.Interval = 1000;
                        responseTimeOut.Stop();
                        break;
                    case ConnectionProtocolType.TCPClient:
                        chanel = tcpClient;
                        responseTimeOut.Interval = 180000;
                        responseTimeOut.Stop();
                        break;
                    case ConnectionProtocolType.TCPServer:
                        chanel = tcpServer;
                        responseTimeOut.Interval = 5000;
                        responseTimeOut.Stop();
                        break;
                    case ConnectionProtocolType.CSD:
                        chanel = port;
                        responseTimeOut.Interval = 5000;
                        responseTimeOut.Stop();
                        break;
                    default:
                        chanel = port;
                        break;
                }
            }
        }

        private byte tryNumb = 2;

        /// <summary>
        /// Serial settings are forwarded to the port object whatever protocol is active. They
        /// matter for both COM and CSD.
        /// </summary>
        public string Port
        {
            get { return port.Port; }
            set
            {
                port.Port = value;
            }
        }

        public int Baudrate
        {
            get { return port.Baudrate; }
            set { port.Baudrate = value; }
        }

        public Parity Parity
        {
            get { return port.Parity; }
            set
            {
                if (port.Parity == value) return;
                port.Parity = value;
            }
        }

        /// <summary>
        /// Each TCP object keeps its own address and port. TcpPort and IpAddressClient belong to
        /// the TCP client only.
        /// </summary>
        public IPAddress IpAddressClient
        {
            get { return tcpClient.IpAdress; }
            set { tcpClient.IpAdress = value; }
        }

        public IPAddress IpAddressServer
        {
            get { return tcpServer.IpAdress; }
            set { tcpServer.IpAdress = value; }
        }

        public IPAddress IpAddressTunnelServer
        {
            get { return tcpTunnelServer.IpAdress; }
            set { tcpTunnelServer.IpAdress = value; }
        }

        public Int32 TcpPort
        {
            get { return tcpClient.NetPort; }
            set { tcpClient.NetPort = value; }
        }

        public Int32 TcpPortServer
        {
            get { return tcpServer.NetPort; }
            set { tcpServer.NetPort = value; }
        }

        public Int32 TcpPortTunnelServer
        {
            get { return tcpTunnelServer.NetPort; }
            set { tcpTunnelServer.NetPort = value; }
        }

        /// <summary>
        /// Number dialed in CSD mode. CheckDataCSD appends it after "atdt" once the modem answers
        /// OK to an "ate0" command.
        /// </summary>
        public string TeleNumber
        {
            get { return teleNumber; }
            set
            {
                if (teleNumber == value) return;
                teleNumber = value;
            }
        }

        public bool isConnect
        {
            // Reflects only the active channel; tunnel state is reported separately by
            // isConnectTcpTunnel.
            get { return chanel.IsConnected; }
        }

        public bool isConnectTcpTunnel
        {
            get { return tcpTunnelServer.IsConnected; }
        }

        /// <summary>
        /// Opens only the active channel. The tunnel server has its own ConnectTcpTunnel.
        /// </summary>
        public void Connect()
        {
            chanel.Connect();
        }

        public void ConnectTcpTunnel()
        {
            tcpTunnelServer.Connect();
        }

        public void Disconnect()
        {
            chanel.Disconnect();
        }

        public void DisconnectTcpTunnel()
        {
            tcpTunnelServer.Disconnect();
        }

        /// <summary>
        /// Waits 100 ms, then has the channel repeat its last packet and re-arms the timer. From
        /// Send's reset, calls one to three resend and the fourth fails. If the queued head has
        /// code 1 (serial-number request), resending continues until resentCount reaches 10. On
        /// failure the partial frame is dropped, an error is reported, and only COM disconnects;
        /// the queue is kept.
        /// </summary>
        public void Resend()
        {
            Thread.Sleep(100);
            if (resentCount > tryNumb)
            {
                // An empty queue or a non-Command head throws here; the catch lets that fall
                // through to the failure report.
                try { if (((Command)StackCommands[0]).Code == 1) { if (resentCount < 10) { resentCount++; responseTimeOut.Start(); chanel.Resend(); return; } } }
                catch { }

                tempIncoming = null;
                Events(0, null, "Ошибка соединения... (ответ отсутствует или не соответствует протоколу)");
                if(protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                resentCount++;
                responseTimeOut.Start();
                tempIncoming = null;
                chanel.Resend();
            }
        }

        #endregion

        #region Send

        public void Send(byte[] data)
        {
            // In tunnel or server-reserved mode the data is written bare, so no reply is awaited
            // and no retry happens.
            if (UseTcpTunnel || ReserveByServer)
            {
                chanel.Send(data);
            }
            else
            {
                // Counters are reset and the timer is started before writing. A fast reply would
                // otherwise stop the timer before it started, leaving it to fire later.
                tryCount = 0;
                resentCount = 0;
                responseTimeOut.Start();
                chanel.Send(data);
            }
        }

        public void Send(PacketEnkm P)
        {
            // resentCount is reset here as well because Send(byte[]) leaves the counters alone in
            // tunnel or server-reserved mode.
            resentCount = 0;
            Send(P.GetBytes());
        }

        public void Send(IPacket p)
        {
            resentCount = 0;
            Send(p.GetBytes());
        }

        #endregion

        #region Event Trigger

        private void OtherEvent(object sender, TransportServiceEventArgs e)
        {
            Debug.WriteLine("OtherEvent");

            // The sender's text becomes the message. CheckDataCSD calls this with a string as
            // sender to publish status lines.
            Events(0, null, sender.ToString());
        }

        private void Connected(object sender, TransportServiceEventArgs e)
        {
            Debug.WriteLine("Connected");

            Events(0, null, "Открытие порта...    Успешно!");
        }

        private void ConnectionFailed(object sender, TransportServiceEventArgs e)
        {
            Debug.WriteLine("ConnectionFailed");

            Events(0, null, "Ошибка соединения!");
        }

        /// <summary>
        /// Accumulates chunks into tempIncoming until a complete frame is present, then validates
        /// it. Each return path either re-arms the timer to wait for more data or has consumed or
        /// discarded the buffer.
        /// </summary>
        private void Received(object sender, TransportServiceEventArgs e)
        {
            Debug.WriteLine("ReceivedData");

            // Any arriving data stops the reply timer. The branches below restart it when more
            // bytes are still needed.
            responseTimeOut.Stop();

            byte[] br = e.Data;
            int len = br.Length;

            // In TCPServer mode each client socket has its own partial buffer, so the shared field
            // is swapped for that client's saved bytes first.
            if (TypeProtocol == ConnectionProtocolType.TCPServer)
            {
                if (UseTcpTunnel)
                {
                    SendTunnel(br);
                    return;
                }
                else
                {
                    tempIncoming = GetTempIncoming((Socket)sender);
                }
            }

            // An empty chunk carries nothing, so the code just keeps waiting.
            if (len == 0)
            {
                responseTimeOut.Start();
            }
            else
            {
                if (tempIncoming == null)
                {
                    tempIncoming = new byte[len];
                    br.CopyTo(tempIncoming, 0);
                }
                else
                {
                    // Appends the new chunk after the bytes already held, e.g. 3 held + 5 new
                    // gives an 8-byte buffer.
                    byte[] buf = new byte[tempIncoming.Length + len];
                    tempIncoming.CopyTo(buf, 0);
                    br.CopyTo(buf, tempIncoming.Length);
                    tempIncoming = buf;
                }
                // Fewer than 4 bytes cannot hold the header and length, so the code waits for
                // more.
                if (tempIncoming.Length >= 4)
                {
                    // Drops everything before the first 0x05, e.g. [0x00, 0x05, 0x64, 0x02, …]
                    // becomes [0x05, 0x64, 0x02, …]. With no 0x05 the buffer is emptied and the
                    // method returns, except in CSD mode, where modem text replies contain no 0x05
                    // and are kept.
                    for (int i = 0; i < tempIncoming.Length; i++)
                    {
                        if (tempIncoming[i] == 0x05)
                        {
                            byte[] buf_ = new byte[tempIncoming.Length - i];
                            for (int j = 0 ; j < tempIncoming.Length - i; j++)
                            {
                                buf_[j] = tempIncoming[j + i];
                            }
                            tempIncoming = buf_;
                            break;
                        }
                        else if(i == tempIncoming.Length - 1 && protocol != ConnectionProtocolType.CSD)
                        {
                            tempIncoming = new byte[0];
                            return;
                        }
                    }

                    // After the scan the first byte is 0x05 unless CSD mode kept a buffer with no
                    // 0x05, so only that case can remove a leading 0xFF here.
                    if (tempIncoming[0] == 0xFF)
                    {
                        byte[] buf = new byte[tempIncoming.Length - 1];
                        for (int i = 0; i < tempIncoming.Length - 1; i++)
                        {
                            buf[i] = tempIncoming[i + 1];
                        }
                        tempIncoming = buf;
                    }

                    // A frame is 0x05 0x64, then length L at index 2, with L + 4 bytes in total. L
                    // = 0 is treated as invalid, a buffer shorter than L + 4 keeps waiting, and
                    // extra trailing bytes are cut off. For example, L = 9 with 15 bytes held
                    // gives 13 bytes.
                    if (tempIncoming.Length >= 3 && tempIncoming[0] == 0x05 && tempIncoming[1] == 0x64)
                    {
                        if (tempIncoming[2] == 0x00)
                        {
                            tempIncoming = null;
                            responseTimeOut.Start();
                            Resend();
                            return;
                        }

                        else if (tempIncoming[2] > tempIncoming.Length - 4)
                        {
                            responseTimeOut.Start();
                            return;
                        }
                        else
                        {
                            if (tempIncoming[2] < tempIncoming.Length - 4)
                                Array.Resize(ref tempIncoming, tempIncoming[2] + 4);
                            #region Проверка на наличие в буфере неоправданного мусора.
                            try
                            {
                                // Server mode accepts any command code since replies may come from
                                // several clients. Other modes require the code to match the queue
                                // head, and a mismatch or an empty queue leads to Resend.
                                if (TypeProtocol == ConnectionProtocolType.TCPServer)
                                {
                                    CheckData(sender, tempIncoming);
                                }
                                else if ((tempIncoming[6] & 0x7F) == ((Command)StackCommands[0]).Code)
                                {
                                    CheckData(sender, tempIncoming);
                                }
                                else
                                {
                                    responseTimeOut.Start();
                                    Resend();
                                    return;
                                }
                            }
                            catch
                            {
                                responseTimeOut.Start();
                                Resend();
                                return;
                            }
                            #endregion
                        }
                        // Clears the buffer so the next chunk starts a new frame. Trailing bytes
                        // trimmed above are not kept.
                        tempIncoming = null;
                    }
                    else if (protocol == ConnectionProtocolType.CSD && tempIncoming.Length >= 2)
                    {
                        CheckDataCSD(tempIncoming);
                        tempIncoming = null;
                    }
                    else
                    {
                        responseTimeOut.Start();
                    }
                }
                else
                {
                    responseTimeOut.Start();
                }
            }
        }

        /// <summary>
        /// Приём от TCP-сервера: неполный пакет сохраняется в буфере клиента (EnkmClient.ReceiveBuf),
        /// откуда его берёт GetTempIncoming, чтобы пакет, пришедший частями, собрался.
        /// </summary>
        private void ReceivedServer(object sender, TransportServiceEventArgs e)
        {
            // Received leaves tempIncoming holding this client's unfinished bytes, or null after a
            // complete frame. That state is then stored back on the client.
            Received(sender, e);

            Enkm_Configurator.EnkmClient client = tcpServer.FindClient((Socket)sender);
            if (client != null && TypeProtocol == ConnectionProtocolType.TCPServer && !UseTcpTunnel)
                client.ReceiveBuf = tempIncoming;
        }

        /// <summary>
        /// Получает буфер byte[] из разных объектов ITransportService.
        /// </summary>
        /// <param name="socket"></param>
        /// <returns></returns>
        private byte[] GetTempIncoming(Socket socket)
        {
            // Returns the buffer that ReceivedServer saved for the sending socket's client, so its
            // earlier fragments carry over.
            if (TypeProtocol == ConnectionProtocolType.TCPServer)
            {
                Enkm_Configurator.EnkmClient client = tcpServer.FindClient(socket);
                return client.ReceiveBuf;
            }
            return tempIncomingCommon;
        }

        private void CheckData(object sender, byte[] data)
        {
            Debug.WriteLine("CheckData");

            responseTimeOut.Stop();

            // 9 bytes is the minimum accepted length. Shorter frames are answered with a resend.
            if (data.Length < 9)
            {
                Resend();
                return;
            }

            // The CRC is computed by ProtocolEnkmCalculation.CRC from offset 2. Its byte [1] must
            // equal the second-to-last frame byte and byte [0] the last; any mismatch triggers a
            // resend.
            byte[] CRC = ProtocolEnkmCalculation.CRC(data, 2, data.Length - 2);

            if (data[data.Length - 2] == CRC[1] && data[data.Length - 1] == CRC[0])
            {
                AnalyzeData(sender, data);
            }
            else
            {
                Resend();
            }
        }

        /// <summary>
        /// Matches modem replies with or without a leading CR LF. The reply is interpreted from the
        /// first bytes of port.lastPacket: OK after "ate0" dials, OK after "ath" closes the port.
        /// BUSY and NO CARRIER close the channel, and CONNECT lengthens the timeout. The length
        /// checks use tempIncoming, the same array the caller passes in.
        /// </summary>
        private void CheckDataCSD(byte[] data)
        {
            Debug.WriteLine("CheckData");


            responseTimeOut.Stop();

            if (data.Length >= 4)
            {
                if (data[0] == Convert.ToByte('O') && data[1] == Convert.ToByte('K') && data[2] == Convert.ToByte('\r') && data[3] == Convert.ToByte('\n') ||
                    data.Length >= 6 && data[0] == Convert.ToByte('\r') && data[1] == Convert.ToByte('\n') && data[2] == Convert.ToByte('O') && data[3] == Convert.ToByte('K') && data[4] == Convert.ToByte('\r') && data[5] == Convert.ToByte('\n'))
                {
                    if (port.lastPacket[0] == Convert.ToByte('a') && port.lastPacket[1] == Convert.ToByte('t') && port.lastPacket[2] == Convert.ToByte('e') && port.lastPacket[3] == Convert.ToByte('0'))
                    {
                        OtherEvent("Есть связь с модемом!", null);

                        // Allows 40 s for the dial reply. The timer stays stopped until the Send
                        // below starts it with this interval.
                        responseTimeOut.Interval = 40000;
                        responseTimeOut.Stop();

                        ArrayList str = new ArrayList();

                        str.Add('a');
                        str.Add('t');
                        str.Add('d');
                        str.Add('t');

                        // Each number character goes through Convert.ToByte, so a character above
                        // 255 would throw OverflowException.
                        for (int i = 0; i < teleNumber.Length; i++)
                        {
                            str.Add(teleNumber[i]);
                        }


                        str.Add('\r');
                        str.Add('\n');
                        byte[] strBuf = new byte[str.Count];

                        for (int i = 0; i < str.Count; i++)
                        {
                            strBuf[i] = Convert.ToByte(str[i]);
                        }

                        OtherEvent("Попытка соединения с ЭНКМ!", null);
                        Send(strBuf);
                    }
                    else if(port.lastPacket[0] == Convert.ToByte('a') && port.lastPacket[1] == Convert.ToByte('t') && port.lastPacket[2] == Convert.ToByte('h'))
                    {
                        chanel.Disconnect();
                        OtherEvent("Закрытие порта...    Успешно!!", null);
                    }
                }
            }

            

            if (tempIncoming.Length >= 6)
            {
                if (data[0] == Convert.ToByte('\r') && data[1] == Convert.ToByte('\n') && data[2] == Convert.ToByte('B') && data[3] == Convert.ToByte('U') && data[4] == Convert.ToByte('S') && data[5] == Convert.ToByte('Y') ||
                    data[0] == Convert.ToByte('B') && data[1] == Convert.ToByte('U') && data[2] == Convert.ToByte('S') && data[3] == Convert.ToByte('Y') && data[4] == Convert.ToByte('\r') && data[5] == Convert.ToByte('\n'))
                {
                    responseTimeOut.Interval = 5000; 
                    responseTimeOut.Stop();
                    OtherEvent("Модем занят!", null);
                    chanel.Disconnect();
                }
            }

            if (tempIncoming.Length >= 9)
            {
                if (data[0] == Convert.ToByte('\r') && data[1] == Convert.ToByte('\n') && data[2] == Convert.ToByte('C') && data[3] == Convert.ToByte('O') && data[4] == Convert.ToByte('N') && data[5] == Convert.ToByte('N') && data[6] == Convert.ToByte('E') && data[7] == Convert.ToByte('C') && data[8] == Convert.ToByte('T') ||
                    data[0] == Convert.ToByte('C') && data[1] == Convert.ToByte('O') && data[2] == Convert.ToByte('N') && data[3] == Convert.ToByte('N') && data[4] == Convert.ToByte('E') && data[5] == Convert.ToByte('C') && data[6] == Convert.ToByte('T') && data[7] == Convert.ToByte('\r') && data[8] == Convert.ToByte('\n'))
                {
                    // Once connected, replies get 15 s. The timer is left stopped until the next
                    // Send.
                    responseTimeOut.Interval = 15000;
                    responseTimeOut.Stop();
                    OtherEvent("Соединение с ЭНКМ установлено!", null);
                }
            }

            if (tempIncoming.Length >= 12)
            {
                if (data[0] == Convert.ToByte('\r') && data[1] == Convert.ToByte('\n') && data[2] == Convert.ToByte('N') && data[3] == Convert.ToByte('O') && data[4] == Convert.ToByte(' ') && data[5] == Convert.ToByte('C') && data[6] == Convert.ToByte('A') && data[7] == Convert.ToByte('R') && data[8] == Convert.ToByte('R') && data[9] == Convert.ToByte('I') && data[10] == Convert.ToByte('E') && data[11] == Convert.ToByte('R') ||
                    data[0] == Convert.ToByte('N') && data[1] == Convert.ToByte('O') && data[2] == Convert.ToByte(' ') && data[3] == Convert.ToByte('C') && data[4] == Convert.ToByte('A') && data[5] == Convert.ToByte('R') && data[6] == Convert.ToByte('R') && data[7] == Convert.ToByte('I') && data[8] == Convert.ToByte('E') && data[9] == Convert.ToByte('R') && data[10] == Convert.ToByte('\r') && data[11] == Convert.ToByte('\n'))
                {
                    responseTimeOut.Interval = 5000;
                    responseTimeOut.Stop();
                    OtherEvent("Соединение с ЭНКМ установить не удалось!", null);
                    chanel.Disconnect();
                }
            }
        }
        
        /// <summary>
        /// Byte 6 holds the command code in its low 7 bits, and its high bit is the refusal flag
        /// that each handler tests. Codes outside the enum are ignored.
        /// </summary>
        private void AnalyzeData(object sender, byte[] data)
        {
            Debug.WriteLine("AnalyzeData");
            sentPacketType = (SentPacketType)(data[6] & 0x7F);

            switch (sentPacketType)
            {
                case SentPacketType.GetSerialNumberRequest:
                    OnGetSerialNumberReceived(sender, data);
                    break;
                case SentPacketType.ClearFlashRequest:
                    OnClearFlashReceived(data);
                    break;
                case SentPacketType.WriteDataConfigurationRequest:
                    OnWriteDataConfigurationReceived(data);
                    break;
                case SentPacketType.ReadDataConfigurationRequest:
                    OnReadDataConfigurationReceived(data);
                    break;
                case SentPacketType.ProgrammingAndResetRequest:
                    OnProgrammingAndResetReceived(data);
                    break;
                case SentPacketType.SetSerialNumberRequest:
                    OnSetSerialNumberReceived(data);
                    break;
                case SentPacketType.OrganizationThroughChannelRequest:
                    OnOrganizationThroughChannelReceived(data);
                    break;
                case SentPacketType.OrganizationFixedThroughChannelRequest:
                    OnOrganizationFixedThroughChannelReceived(data);
                    break;
                case SentPacketType.DeorganizationThroughChannelRequest:
                    OnDeorganizationThroughChannelReceived(data);
                    break;
                case SentPacketType.ResetModemRequest:
                    OnResetModemReceived(data);
                    break;
                case SentPacketType.ResetControllerRequest:
                    OnResetControllerReceived(data);
                    break;
                case SentPacketType.None:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// A successful reply needs 21 bytes and a refused one 13. Success: serial at 7, firmware
        /// version at 11 and configuration version at 15, each a 4-byte value, then 2 CRC bytes (7
        /// + 12 + 2 = 21). Refusal: 7 + 4 + 2 = 13. On success the serial-number command is
        /// dequeued and the next queued command is sent using the new serial.
        /// </summary>
        private void OnGetSerialNumberReceived(object sender, byte[] data)
        {
            Debug.WriteLine("OnGetSerialNumberReceived");

            Enkms.Structurs.HexStructur hexStructure = new Enkms.Structurs.HexStructur();

            if (data.Length < ((((data[6] >> 7) & 1) != 1) ? 21 : 13))
            {
                Resend();
                return;
            }

            if (((data[6] >> 7) & 1) != 1)
            {
                seriynik = ProtocolEnkmCalculation.GetUint(data, 7);

                uint ver_common = ProtocolEnkmCalculation.GetUint(data, 11);
                uint ver_config = ProtocolEnkmCalculation.GetUint(data, 15);

                Enkms.Structurs.EnkmStructur.Version v1 = hexStructure.GetVersion(ver_common);
                string str_ver_common =
                    string.Format("{0}.{1}.{2}.{3}",
                    v1.id_device,
                    v1.ver_microprogramms,
                    v1.subver_microprogramms,
                    v1.ver_proshivka);

                Enkms.Structurs.EnkmStructur.Version v2 = hexStructure.GetVersion(ver_config);
                string str_ver_config =
                    string.Format("{0}.{1}.{2}.{3}",
                    v2.id_device,
                    v2.ver_microprogramms,
                    v2.subver_microprogramms,
                    v2.ver_proshivka);

                if (TypeProtocol == ConnectionProtocolType.TCPServer)
                {
                    // In server mode the reply is credited to the client that sent it: the time,
                    // serial and firmware version are recorded on it.
                    Enkm_Configurator.EnkmClient client1 = tcpServer.FindClient((Socket)sender);

                    if (client1 != null)
                    {
                        client1.timeLastSend = DateTime.Now;

                        client1.SerialNumber = seriynik;
                        client1.Version = v1;

                        if (client1.SerialNumber == tcpServer.currentClientSerialNumber)
                            CurrentClientUpdate?.Invoke(null, null);
                    }

                    GetSerialNumberEvent?.Invoke(null, null);
                }

                Events(1, null, "Получение серийного номера...   Успешно!");
                Events(1, new uint[] { ver_common, ver_config, seriynik }, string.Format("Верс. микропр-ммы: {0}; верс. конфиг-ции: {1}; сер.ном.: {2}", str_ver_common, str_ver_config, seriynik.ToString()));
                // Removes the serial-number command only if the queue is not empty, then sends the
                // next head so replies keep matching in Received.
                if (StackCommands.Count > 0) StackCommands.RemoveAt(0);
                if (StackCommands.Count > 0)
                {
                    switch ((SentPacketType)((Command)StackCommands[0]).Code)
                    {
                        case SentPacketType.ReadDataConfigurationRequest:
                            Buffer.Clear();
                            Events(4, null, "Чтение конфигурации...");
                            Send(new PacketEnkm(ProtocolEnkmCalculation.ReadDataConfiguration, seriynik, 0, (byte[])null));
                            break;
                        case SentPacketType.WriteDataConfigurationRequest:
                            Events(3, null, "Запись конфигурации...");
                            WriteAdr = 0;
                            // The first write block starts at address 0 and carries up to 128
                            // bytes of Buffer, fewer if Buffer is shorter.
                            Send(new PacketEnkm(ProtocolEnkmCalculation.WriteDataConfiguration, seriynik, WriteAdr, Buffer.GetRange(0, Buffer.Count >= 128 ? 128 : Buffer.Count)));
                            break;
                        case SentPacketType.SetSerialNumberRequest:
                            Events(6, null, "Программирование серийного номера...");
                            Send(new PacketEnkm(ProtocolEnkmCalculation.SetSerialNumber, 0x4A55AA96, setSer, (byte[])null));
                            break;
                        default:
                            // These cases only choose the status message. The packet is built from
                            // the queued Command itself.
                            switch ((SentPacketType)((Command)StackCommands[0]).Code)
                            {
                                case SentPacketType.OrganizationThroughChannelRequest:
                                    Events(7, null, "Организация сквозного канала...");
                                    break;
                                case SentPacketType.OrganizationFixedThroughChannelRequest:
                                    Events(8, null, "Организация постоянного сквозного канала...");
                                    break;
                                case SentPacketType.DeorganizationThroughChannelRequest:
                                    Events(9, null, "Выход из режима сквозного канала......");
                                    break;
                                case SentPacketType.ResetControllerRequest:
                                    Events(11, null, "Перезагрузка контроллера...");
                                    break;
                                case SentPacketType.ResetModemRequest:
                                    Events(10, null, "Перезагрузка модема...");
                                    break;
                            }
                            Send(new PacketEnkm((Command)StackCommands[0], seriynik));
                            break;
                    }
                }
                else if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                seriynik = ProtocolEnkmCalculation.GetUint(data, 7);
                Events(1, null, "Получение серийного номера...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        private void OnClearFlashReceived(byte[] data)
        {
        }

        /// <summary>
        /// Write acknowledgements carry the block address as 4 little-endian bytes at 11..14, e.g.
        /// 0x80 0x00 0x00 0x00 is 128. A reply for another address is ignored. The sequence ends
        /// only when the acknowledged address equals LimitAdr, so LimitAdr has to be a multiple of
        /// 128.
        /// </summary>
        private void OnWriteDataConfigurationReceived(byte[] data)
        {
            Debug.WriteLine("OnWriteDataConfigurationReceived");

            if (((data[6] >> 7) & 1) != 1)
            {
                if (data.Length < 17)
                {
                    Resend();
                    return;
                }
                uint flashAdres = Convert.ToUInt32((data[14] * 16777216 + data[13] * 65536 + data[12] * 256 + data[11]));

                if (WriteAdr != flashAdres) return;

                Events(3, flashAdres, "Запись конфигурации...   (адрес: " + flashAdres.ToString() + ")");
                if (flashAdres == LimitAdr)
                {
                    // After the write command is dequeued, a ProgrammingAndReset Command must be
                    // next in the queue, or its reply will fail the code match in Received.
                    StackCommands.RemoveAt(0);

                    Events(5, null, "Запись конфигурации...   Успешно!");
                    Events(5, null, "Программирование и перезагрузка...");

                    Send(new PacketEnkm(ProtocolEnkmCalculation.ProgrammingAndReset, seriynik, 0, (byte[])null));
                }
                else
                {
                    // Drops the acknowledged slice and sends the next one. For example, 300 bytes
                    // go as 128, 128 and 44 at addresses 0, 128 and 256.
                    Buffer.RemoveRange(0, Buffer.Count >= 128 ? 128 : Buffer.Count);
                    WriteAdr += 128;
                    Send(new PacketEnkm(ProtocolEnkmCalculation.WriteDataConfiguration, seriynik, WriteAdr, Buffer.GetRange(0, Buffer.Count >= 128 ? 128 : Buffer.Count)));
                }
            }
            else
            {
                Events(3, null, "Запись конфигурации...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Read replies carry data from index 15 up to the 2 CRC bytes, i.e. data.Length − 17
        /// bytes; a 145-byte frame holds 128. A reply whose address is below Buffer.Count has
        /// already been stored and is skipped. Reading ends once the address reaches LimitAdr;
        /// otherwise the next 128-byte block is requested.
        /// </summary>
        private void OnReadDataConfigurationReceived(byte[] data)
        {
            Debug.WriteLine("OnReadDataConfigurationReceived");

            if (((data[6] >> 7) & 1) != 1)
            {
                if (data.Length < 17)
                {
                    Resend();
                    return;
                }
                uint flashAdres = Convert.ToUInt32((data[14] * 16777216 + data[13] * 65536 + data[12] * 256 + data[11]));

                Events(4, flashAdres, "Чтение конфигурации...   (адрес: " + flashAdres.ToString() + ")");
                if (flashAdres < Buffer.Count) return;

                for (int i = 0; i < data.Length - 17; i++)
                {
                    // Stops copying at LimitLength. With address 256, LimitLength 300 and 128 data
                    // bytes, only 44 are added.
                    if (flashAdres + i < LimitLength)
                        Buffer.Add(data[15 + i]);
                    else
                    {
                        break;
                    }
                }
                if (flashAdres >= LimitAdr)
                {
                    StackCommands.RemoveAt(0);

                    Events(4, null, "Чтение конфигурации...   Успешно!");
                    Events(0, null, "Сохранение и разбор конфигурации...");
                    if (protocol == ConnectionProtocolType.COM)
                        Disconnect();
                }
                else
                {
                    Send(new PacketEnkm(ProtocolEnkmCalculation.ReadDataConfiguration, seriynik,  flashAdres + 128, (byte[])null));
                }
            }
            else
            {
                Events(4, null, "Чтение конфигурации...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Single-reply commands follow one pattern: success dequeues the head, refusal keeps it,
        /// and COM disconnects either way.
        /// </summary>
        private void OnProgrammingAndResetReceived(byte[] data)
        {
            Debug.WriteLine("OnProgrammingAndResetReceived");
            if (((data[6] >> 7) & 1) != 1)
            {
                StackCommands.RemoveAt(0);
                Events(5, null, "Программирование и перезагрузка...   Успешно!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                Events(5, null, "Программирование и перезагрузка...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Success confirms that the device accepted setSer.
        /// </summary>
        private void OnSetSerialNumberReceived(byte[] data)
        {
            Debug.WriteLine("OnSetSerialNumberReceived");
            if (((data[6] >> 7) & 1) != 1)
            {
                StackCommands.RemoveAt(0);
                Events(6, null, "Программирование серийного номера...   Успешно!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                Events(6, null, "Программирование серийного номера...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Through-channel replies need no payload; only the refusal bit in byte 6 is read.
        /// </summary>
        private void OnOrganizationThroughChannelReceived(byte[] data)
        {
            Debug.WriteLine("OnOrganizationThroughChannelReceived");
            if (((data[6] >> 7) & 1) != 1)
            {
                StackCommands.RemoveAt(0);
                Events(7, null, "Организация сквозного канала...   Успешно!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                Events(7, null, "Организация сквозного канала...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Handled the same way as the plain through-channel reply, with stage 8 in the report.
        /// </summary>
        private void OnOrganizationFixedThroughChannelReceived(byte[] data)
        {
            Debug.WriteLine("OnOrganizationFixedThroughChannelReceived");
            if (((data[6] >> 7) & 1) != 1)
            {
                StackCommands.RemoveAt(0);
                Events(8, null, "Организация постоянного сквозного канала...   Успешно!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                Events(8, null, "Организация постоянного сквозного канала...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Stage 9 is reported; a refusal leaves the command at the head of the queue.
        /// </summary>
        private void OnDeorganizationThroughChannelReceived(byte[] data)
        {
            Debug.WriteLine("OnDeorganizationThroughChannelReceived");
            if (((data[6] >> 7) & 1) != 1)
            {
                StackCommands.RemoveAt(0);
                Events(9, null, "Выход из режима сквозного канала...   Успешно!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                Events(9, null, "Выход из режима сквозного канала...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Stage 10 is reported for the modem reset reply.
        /// </summary>
        private void OnResetModemReceived(byte[] data)
        {
            Debug.WriteLine("OnResetModemReceived");
            if (((data[6] >> 7) & 1) != 1)
            {
                StackCommands.RemoveAt(0);
                Events(10, null, "Перезагрузка модема...   Успешно!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                Events(10, null, "Перезагрузка модема...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Stage 11 is reported for the controller reset reply.
        /// </summary>
        private void OnResetControllerReceived(byte[] data)
        {
            Debug.WriteLine("OnResetControllerReceived");
            if (((data[6] >> 7) & 1) != 1)
            {
                StackCommands.RemoveAt(0);
                Events(11, null, "Перезагрузка контроллера...   Успешно!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                Events(11, null, "Перезагрузка контроллера...   Отказано!");
                if (protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
        }

        /// <summary>
        /// Runs on a timer thread when no complete reply came in time. Below the limit it clears
        /// the partial frame and resends after a 100 ms pause; Resend waits another 100 ms. Past
        /// the limit it reports an error, closes the timer and empties the whole command queue.
        /// </summary>
        private void responseTimeOut_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (tryCount > this.tryNumb)
            {
                tempIncoming = null;
                Events(0, null, "Ошибка соединения...   (нет ответа на запрос)");
                responseTimeOut.Close();
                StackCommands.Clear();
                if(protocol == ConnectionProtocolType.COM)
                    Disconnect();
            }
            else
            {
                tryCount++;
                tempIncoming = null;
                Thread.Sleep(100);
                Resend();
            }
        }

        // Отправить данные через TCPTunnel по известным настройкам в TCPTunnelServer.
        public void SendTunnel(byte[] data)
        {
            if (tcpTunnelServer.clients.Count > 0)
            {
                tcpTunnelServer.currentClient = tcpTunnelServer.clients[0];
                tcpTunnelServer.Send(data);
            }
        }

        /// <summary>
        /// In TCPServer mode, bytes from a tunnel client are wrapped as 0x05, 0x06, length and
        /// payload, then sent through the active channel to the device. The length byte keeps only
        /// the low 8 bits, so 300 bytes give 44. In other modes tunnel data is ignored.
        /// </summary>
        private void ReceivedTunnel(object sender, TransportServiceEventArgs e)
        {
            // Пиреобразование данных для пересылки без разбора через стандартный транспортный модуль.
            Debug.WriteLine("ReceivedTunnelData");

            byte[] br = e.Data;
            int len = br.Length;

            if (protocol == ConnectionProtocolType.TCPServer)
            {
                byte[] buf = new byte[br.Length + 3];
                buf[0] = 0x05;
                buf[1] = 0x06;

                buf[2] = (byte)br.Length;

                for (int i = 0; i < br.Length; i++)
                {
                    buf[3 + i] = br[i];
                }

                // Send does not arm the timer or touch the retry counters here when UseTcpTunnel
                // is set.
                Send(buf);
            }
        }


        #endregion
    }
}
