/*
 * Represents one connected device by its socket, serial number and reported version, and builds
 * display text from them. Setting SerialNumber raises change notifications for both SerialNumber
 * and Description, so bound views refresh the combined text.
 */
using Enkms.Structurs;
using System;
using System.Net.Sockets;

namespace Enkm_Configurator
{
    public class EnkmClient : NotifyPropertyChanged
    {
        private Socket _socket;
        public Socket socket { get { return _socket; } set { _socket = value; OnPropertyChanged("socket"); } }
        private uint _serialNumber;
        public uint SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                _serialNumber = value;
                OnPropertyChanged("SerialNumber");
                // Description is built from SerialNumber, so it must be re-announced here or its
                // display stays stale.
                OnPropertyChanged("Description");
            }
        }
        public EnkmStructur.Version Version { get; set; }
        public EventHandler<EventArgs> SerialNumberUpdate = (s, e) => { };

        public DateTime timeLastSend { get; set; }
        public byte[] ReceiveBuf { get; set; }
        public string Name
        {
            get
            {
                // An id_device of zero gives the generic name instead of the formatted version
                // string.
                if (Version.id_device == 0)
                {
                    return "Client";
                }
                return string.Format("ЭНКМ {0}.{1}.{2}.{3}", Version.id_device, Version.ver_microprogramms, Version.subver_microprogramms, Version.ver_proshivka);
            }
        }
        /// <summary>
        /// A serial of 0 or UInt32.MaxValue shows "?", so a version-less client with serial 0 reads
        /// "Client(?) IP:...". This needs a non-null socket.
        /// </summary>
        public string Description { get { return string.Format("{0}({1}) IP:{2}", Name, (SerialNumber != 0 && SerialNumber != UInt32.MaxValue) ? SerialNumber.ToString() : "?", socket.RemoteEndPoint.ToString()); } }

        public EnkmClient(Socket _socket, uint _serialNumber)
        {
            socket = _socket;
            // This assigns through the property setter, so notifications already fire during
            // construction.
            SerialNumber = _serialNumber;
        }
    }
}
