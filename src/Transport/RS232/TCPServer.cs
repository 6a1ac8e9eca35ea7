/*
 * Listens for controllers that connect in. Each accepted socket becomes an EnkmClient in the
 * clients list, with its own receive loop and buffer, and Send writes only to the current client.
 * Connect starts the listener and the first accept; every accept callback starts the next accept
 * and registers its client, making it current if there is none. Received bytes raise DataReceived
 * with the client's socket as sender, and FindClient maps that socket back to its client. A
 * zero-byte receive or a receive or send error goes to RemoveClient, which closes the socket,
 * clears the current client if it was that one, and raises ListClientUpdate.
 * currentClientSerialNumber lets a reconnected controller become current again once its serial
 * number is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

using Enkm_Configurator;

namespace Transport.RS232
{
    /// <summary>
    /// Транспорт TCP-сервер: контроллеры подключаются сами, каждый становится клиентом в списке clients.
    /// Данные отправляются текущему клиенту (currentClient).
    /// </summary>
    public class TCPServer : ITransportService
    {
        #region Fields

        /// <summary>
        /// This is null while the server is not listening. IsConnected reads it, and AcceptCallback
        /// compares against it to detect a stopped or replaced listener.
        /// </summary>
        private TcpListener listener;
        /// <summary>
        /// Disconnect and RemoveClient write this field directly, bypassing the setter, so the
        /// remembered serial number is kept.
        /// </summary>
        private EnkmClient _currentClient;

        /// <summary>
        /// Подключённые контроллеры (изменяется под lock(clients))
        /// </summary>
        public List<EnkmClient> clients = new List<EnkmClient>();

        /// <summary>
        /// Серийный номер последнего выбранного клиента: клиент с этим номером снова становится
        /// текущим, когда его номер будет прочитан (например, после переподключения)
        /// </summary>
        public uint currentClientSerialNumber;

        /// <summary>
        /// Последний отправленный пакет (его повторяет Resend)
        /// </summary>
        public byte[] lastPacket;

        public event ITransportEventHandler Connected;
        public event ITransportEventHandler ConnectionFailed;
        /// <summary>
        /// sender - Socket клиента, от которого пришли данные
        /// </summary>
        public event ITransportEventHandler DataReceived;
        public event ITransportEventHandler OtherEvent;

        public event EventHandler<EventArgs> CurrentClientUpdate;
        public event EventHandler<EventArgs> ListClientUpdate;

        #endregion

        #region Properties

        public IPAddress IpAdress { get; set; }

        public int NetPort { get; set; }

        /// <summary>
        /// Не используется (скорость COM-порта)
        /// </summary>
        public int Baudrate { get; set; }

        /// <summary>
        /// true, пока сервер слушает порт
        /// </summary>
        public bool IsConnected
        {
            get { return listener != null; }
        }

        public EnkmClient currentClient
        {
            get { return _currentClient; }
            set
            {
                _currentClient = value;
                // A null value or a client whose serial is still 0 leaves the remembered number as
                // it was. For example, a freshly accepted client with serial 0 becomes current,
                // but the number of the controller chosen earlier stays remembered.
                // ClientPropertyChanged never matches 0.
                if (value != null && value.SerialNumber != 0)
                    currentClientSerialNumber = value.SerialNumber;
            }
        }

        #endregion

        public TCPServer(IPAddress ipAdress, int netPort)
        {
            IpAdress = ipAdress;
            NetPort = netPort;
        }

        #region ITransportService

        public void Connect()
        {
            // A second call while listening does nothing.
            if (listener != null) return;

            TcpListener l = new TcpListener(IpAdress, NetPort);
            try
            {
                l.Start();
                l.BeginAcceptSocket(AcceptCallback, l);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("TCPServer.Connect: " + ex.Message);
                // Stop releases the port. The listener field stays null, so Connect can simply be
                // called again.
                l.Stop();
                ConnectionFailed?.Invoke(this, new TransportServiceEventArgs(null));
                return;
            }
            // The field is set only after Start and the first BeginAcceptSocket succeed.
            listener = l;

            Connected?.Invoke(this, new TransportServiceEventArgs(null));
        }

        /// <summary>
        /// Останавливает сервер и закрывает соединения всех клиентов
        /// </summary>
        public void Disconnect()
        {
            TcpListener l = listener;
            if (l == null) return;

            // The field is cleared before Stop. The pending accept then throws in EndAcceptSocket,
            // and any accept that still completes sees listener != l.
            listener = null;
            l.Stop();

            lock (clients)
            {
                // Closing a socket ends its pending receive. Its ReceiveCallback then calls
                // RemoveClient, which finds the client already gone and raises no second event.
                foreach (EnkmClient client in clients)
                    client.socket.Close();
                clients.Clear();
            }
            // The current client is cleared without the setter and without CurrentClientUpdate, so
            // currentClientSerialNumber survives into the next session.
            _currentClient = null;

            ListClientUpdate?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Отправляет данные текущему клиенту
        /// </summary>
        public void Send(byte[] data)
        {
            // The packet is kept even when no client is selected, so Resend can repeat it later.
            lastPacket = data;

            EnkmClient client = currentClient;
            if (client == null)
            {
                OtherEvent?.Invoke("Контроллер не выбран!", new TransportServiceEventArgs(null));
                return;
            }

            try
            {
                client.socket.Send(data);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("TCPServer.Send: " + ex.Message);
                // After a failed send the current client becomes null, so later sends report "not
                // selected" until a client is chosen again.
                RemoveClient(client);
                ConnectionFailed?.Invoke(this, new TransportServiceEventArgs(null));
            }
        }

        public void Resend()
        {
            if (lastPacket != null)
                Send(lastPacket);
        }

        #endregion

        public EnkmClient FindClient(Socket socket)
        {
            // Sockets are compared by reference. A client that has already been removed gives
            // null.
            lock (clients)
                return clients.Find(c => c.socket == socket);
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            TcpListener l = (TcpListener)ar.AsyncState;
            Socket socket;
            try
            {
                // EndAcceptSocket throws once the listener has been stopped.
                socket = l.EndAcceptSocket(ar);
            }
            catch (Exception ex)
            {
                // Сервер остановлен (Disconnect)
                Debug.WriteLine("TCPServer.Accept: " + ex.Message);
                return;
            }

            // The next accept starts before this socket is handled, so another controller can
            // connect meanwhile. If this call throws, no more clients are accepted until the
            // server is stopped and started again.
            try { l.BeginAcceptSocket(AcceptCallback, l); }
            catch (Exception ex) { Debug.WriteLine("TCPServer.Accept: " + ex.Message); }

            // If the listener was stopped or replaced while the accept was pending, the socket is
            // closed and never registered.
            if (listener != l)
            {
                socket.Close();
                return;
            }

            // The serial number starts at 0. Its later change reaches ClientPropertyChanged
            // through the handler attached next.
            EnkmClient client = new EnkmClient(socket, 0);
            client.PropertyChanged += ClientPropertyChanged;
            lock (clients)
                clients.Add(client);

            // Only the first client becomes current automatically, and only ListClientUpdate is
            // raised here, not CurrentClientUpdate.
            if (currentClient == null)
                currentClient = client;
            ListClientUpdate?.Invoke(this, EventArgs.Empty);

            // Each client gets its own 4096-byte buffer, so the receive loops never share one.
            BeginReceive(client, new byte[4096]);
        }

        private void BeginReceive(EnkmClient client, byte[] buf)
        {
            try
            {
                // The client and buffer are passed through the lambda, so AsyncState is not used.
                client.socket.BeginReceive(buf, 0, buf.Length, SocketFlags.None, ar => ReceiveCallback(ar, client, buf), null);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("TCPServer.Receive: " + ex.Message);
                RemoveClient(client);
            }
        }

        private void ReceiveCallback(IAsyncResult ar, EnkmClient client, byte[] buf)
        {
            int n;
            try
            {
                n = client.socket.EndReceive(ar);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("TCPServer.Receive: " + ex.Message);
                // An error is treated like a close by the peer, so the client is removed either
                // way.
                n = 0;
            }

            if (n == 0)
            {
                // Клиент закрыл соединение
                RemoveClient(client);
                return;
            }

            byte[] data = new byte[n];
            // The bytes are copied because buf is reused for this client's next receive.
            Array.Copy(buf, data, n);
            try
            {
                DataReceived?.Invoke(client.socket, new TransportServiceEventArgs(data));
            }
            catch (Exception ex)
            {
                Debug.WriteLine("TCPServer.DataReceived: " + ex);
            }

            BeginReceive(client, buf);
        }

        private void RemoveClient(EnkmClient client)
        {
            bool removed;
            lock (clients)
                removed = clients.Remove(client);
            // Removal under the lock decides which caller handles the client. A second call for
            // the same client, for example after both a send error and a receive error, returns
            // here, so the socket is closed and the event raised once.
            if (!removed) return;

            client.socket.Close();
            // The field is written directly, so the remembered serial number survives. When the
            // same controller reconnects and its serial is read, ClientPropertyChanged makes it
            // current again.
            if (currentClient == client)
                _currentClient = null;

            ListClientUpdate?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Когда прочитан серийный номер клиента, совпадающий с номером выбранного ранее, этот клиент
        /// снова становится текущим
        /// </summary>
        private void ClientPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            EnkmClient client = (EnkmClient)sender;
            // For example, a controller with serial 12345 is chosen and then drops. Its new client
            // starts at 0, and when SerialNumber becomes 12345 it is made current and
            // CurrentClientUpdate fires. The currentClient != client check keeps the event from
            // repeating for a client that is already current.
            if (e.PropertyName == "SerialNumber" && client.SerialNumber != 0
                && client.SerialNumber == currentClientSerialNumber && currentClient != client)
            {
                currentClient = client;
                CurrentClientUpdate?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
