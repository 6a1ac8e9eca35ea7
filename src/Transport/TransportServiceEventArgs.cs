using System;

namespace Transport
{
    /// <summary>
    /// Arguments of transport events: the bytes received
    /// </summary>
    public class TransportServiceEventArgs : EventArgs
    {
        public byte[] Data { get; private set; }

        public TransportServiceEventArgs(byte[] data)
        {
            Data = data;
        }
    }
}
