namespace Transport
{
    /// <summary>
    /// delegate for event that occurs when transport operations finished
    /// </summary>
    public delegate void ITransportEventHandler(object sender, TransportServiceEventArgs e);

    /// <summary>
    /// Interface for transport operations (rs-232 and tcp/ip)
    /// </summary>
    public interface ITransportService
    {
        /// <summary>
        /// Raises when connected successfully
        /// </summary>
        event ITransportEventHandler Connected;


        /// <summary>
        /// Raises when connection failed
        /// </summary>
        event ITransportEventHandler ConnectionFailed;


        /// <summary>
        /// Raises when data received
        /// </summary>
        event ITransportEventHandler DataReceived;


        /// <summary>
        /// Raises when some kind of abnormal situation occurs
        /// </summary>
        event ITransportEventHandler OtherEvent;


        /// <summary>
        /// Baudrate of com port
        /// </summary>
        int Baudrate { get; set; }


        /// <summary>
        /// returns true when connected to device
        /// </summary>
        bool IsConnected { get; }


        /// <summary>
        /// connect to device
        /// </summary>
        void Connect();


        /// <summary>
        /// disconnect from device
        /// </summary>
        void Disconnect();


        /// <summary>
        /// send data
        /// </summary>
        void Send(byte[] data);


        /// <summary>
        /// resend last query
        /// </summary>
        void Resend();

    }

}
