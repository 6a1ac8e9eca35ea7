/*
 * Connects to one controller over TCP in the background, reports the outcome and all incoming
 * bytes through events, and keeps one receive running for as long as the connection lasts. Connect
 * stores the new socket at once. A thread-pool wait on the attempt's handle then runs
 * ConnectCallback, which finishes the connect, starts the first receive and raises Connected. Each
 * ReceiveCallback copies the bytes out, raises DataReceived and starts the next receive, but only
 * while the socket field still holds that same socket. Disconnect and Fail clear the field, so
 * callbacks from an abandoned socket can tell they are stale. Send and Resend write synchronously
 * on the caller's thread.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Transport.RS232
{
    /// <summary>
    /// Транспорт TCP-клиент: подключается к контроллеру по адресу IpAdress:NetPort
    /// </summary>
    public class TCPClient : ITransportService
    {
        #region Fields

        /// <summary>
        /// Each method reads this field once into a local, so a concurrent Disconnect or Fail
        /// setting it to null cannot cause a null dereference between the check and the use. Null
        /// means there is no connection and no attempt under way.
        /// </summary>
        private volatile Socket socket;
        /// <summary>
        /// Every receive reuses this buffer. Only one receive is pending at a time, because the
        /// next one starts only after the bytes have been copied out.
        /// </summary>
        private byte[] receiveBuf = new byte[4096];

        /// <summary>
        /// Последний отправленный пакет (его повторяет Resend)
        /// </summary>
        public byte[] lastPacket;

        public event ITransportEventHandler Connected;
        public event ITransportEventHandler ConnectionFailed;
        public event ITransportEventHandler DataReceived;
        public event ITransportEventHandler OtherEvent;

        #endregion

        #region Properties

        public IPAddress IpAdress { get; set; }

        public int NetPort { get; set; }

        /// <summary>
        /// Не используется (скорость COM-порта)
        /// </summary>
        public int Baudrate { get; set; }

        public bool IsConnected
        {
            // Socket.Connected stays false until EndConnect succeeds, so this is false for the
            // whole connect attempt.
            get { Socket s = socket; return s != null && s.Connected; }
        }

        #endregion

        public TCPClient(IPAddress ipAdress, int netPort)
        {
            IpAdress = ipAdress;
            NetPort = netPort;
        }

        #region ITransportService

        /// <summary>
        /// Асинхронное подключение: по итогу вызывается Connected или ConnectionFailed
        /// </summary>
        public void Connect()
        {
            // While a socket exists, whether connecting or connected, a second call does nothing;
            // Disconnect must come first.
            if (socket != null) return;

            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The socket is stored before the attempt ends, so a Disconnect during the attempt
            // closes it, and ConnectCallback then fails on EndConnect.
            socket = s;
            try
            {
                // Mono never calls a BeginConnect callback when connect fails at once (as for
                // 255.255.255.255 or 0.0.0.0), so the end of the attempt is awaited on its handle.
                IAsyncResult ar = s.BeginConnect(new IPEndPoint(IpAdress, NetPort), null, s);
                // The timeout of -1 waits forever, and executeOnlyOnce is true, so ConnectCallback
                // runs exactly once when the attempt ends, on a pool thread.
                ThreadPool.RegisterWaitForSingleObject(ar.AsyncWaitHandle, (o, timedOut) => ConnectCallback(ar), null, -1, true);
            }
            catch (Exception ex)
            {
                // This runs on the caller's thread, so ConnectionFailed may be raised before
                // Connect returns.
                Fail(s, ex);
            }
        }

        public void Disconnect()
        {
            Socket s = socket;
            if (s == null) return;

            // The field is cleared before Close. The receive that fails on the close then sees
            // socket != s and raises nothing, and Disconnect itself raises no event.
            socket = null;
            try { if (s.Connected) s.Shutdown(SocketShutdown.Both); }
            catch { }
            s.Close();
        }

        public void Send(byte[] data)
        {
            // The packet is kept even if it is never sent, so Resend can repeat it after a
            // reconnect.
            lastPacket = data;

            Socket s = socket;
            // The socket is left as it is here; only the event reports the failure.
            if (s == null || !s.Connected)
            {
                ConnectionFailed?.Invoke(this, new TransportServiceEventArgs(null));
                return;
            }

            try
            {
                s.Send(data);
            }
            catch (Exception ex)
            {
                Fail(s, ex);
            }
        }

        public void Resend()
        {
            // This goes through Send, so it takes the same failure path and keeps the same
            // lastPacket.
            if (lastPacket != null)
                Send(lastPacket);
        }

        #endregion

        private void ConnectCallback(IAsyncResult ar)
        {
            Socket s = (Socket)ar.AsyncState;
            try
            {
                // Fail is called here without the socket == s check, so an attempt ended by
                // Disconnect still raises ConnectionFailed.
                s.EndConnect(ar);
                // Starting the receive before Connected is raised means a handler that sends at
                // once already has the receive loop running.
                s.BeginReceive(receiveBuf, 0, receiveBuf.Length, SocketFlags.None, ReceiveCallback, s);
            }
            catch (Exception ex)
            {
                Fail(s, ex);
                return;
            }

            Connected?.Invoke(this, new TransportServiceEventArgs(null));
        }

        private void ReceiveCallback(IAsyncResult ar)
        {
            Socket s = (Socket)ar.AsyncState;
            int n;
            try
            {
                n = s.EndReceive(ar);
            }
            catch (Exception ex)
            {
                // An error from a socket that is no longer current is dropped without an event.
                if (socket == s) Fail(s, ex);
                return;
            }

            if (n == 0)
            {
                // Контроллер закрыл соединение
                if (socket == s)
                {
                    // Disconnect runs first, so OtherEvent handlers already see IsConnected as
                    // false. The sender of OtherEvent is the message text, not this object.
                    Disconnect();
                    OtherEvent?.Invoke("Соединение закрыто удалённой стороной", new TransportServiceEventArgs(null));
                }
                return;
            }

            // The bytes must be copied because the next receive overwrites receiveBuf. For
            // example, 5 bytes received give a 5-byte array.
            byte[] data = new byte[n];
            Array.Copy(receiveBuf, data, n);
            try
            {
                // The sender is the socket, not this object. A handler exception is only logged,
                // so the receive loop goes on.
                DataReceived?.Invoke(s, new TransportServiceEventArgs(data));
            }
            catch (Exception ex)
            {
                Debug.WriteLine("TCPClient.DataReceived: " + ex);
            }

            try
            {
                if (socket == s)
                    s.BeginReceive(receiveBuf, 0, receiveBuf.Length, SocketFlags.None, ReceiveCallback, s);
            }
            catch (Exception ex)
            {
                if (socket == s) Fail(s, ex);
            }
        }

        /// <summary>
        /// Закрывает сокет после ошибки и сообщает о ней
        /// </summary>
        private void Fail(Socket s, Exception ex)
        {
            Debug.WriteLine("TCPClient: " + ex.Message);
            // The field is cleared only if it still holds s, so a socket from a later Connect is
            // kept. The close and the event happen in every case.
            if (socket == s) socket = null;
            s.Close();
            ConnectionFailed?.Invoke(this, new TransportServiceEventArgs(null));
        }
    }
}
