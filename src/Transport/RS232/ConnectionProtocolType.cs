namespace Transport.RS232
{


    /// <summary>
    /// Enum of protocol types
    /// </summary>
    public enum ConnectionProtocolType : byte
    {
        /// <summary>
        /// COM-port
        /// </summary>
        COM = 0,
        

        /// <summary>
        /// TCP/C
        /// </summary>
        TCPClient = 1,
        

        /// <summary>
        /// TCP/S
        /// </summary>
        TCPServer = 2,


        /// <summary>
        /// GSM
        /// </summary>
        CSD = 3
    }


}
