/*
 * Tests the ENKM protocol's framing and its serial-number request with ProtocolEnkm over loopback
 * TCP. A bit-by-bit reference CRC checks both the library's CRC table and whole frames. In each
 * TCP test the test side plays the controller: it reads the 9-byte request and writes back a
 * hand-built 21-byte answer. The serial and version triple then arrives through the protocol's
 * Events. The client and server tests expect the triple to be reported. The bad-CRC test expects
 * the same request again and no report.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Transport.RS232;
using Transport.RS232.Protocol.ProtocolEnkm;
using Xunit;

namespace Enkm_Configurator.Tests
{
    /// <summary>
    /// Frames of the ENKM protocol and the serial-number job of ProtocolEnkm over TCP on 127.0.0.1.
    /// </summary>
    public class TransportTests
    {
        /// <summary>
        /// Written into the answer frame and expected back unchanged in the reported triple.
        /// </summary>
        const uint Serial = 1234567;
        const uint VerCommon = 103001002;
        const uint VerConfig = 103001001;
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Bit-by-bit reference CRC: polynomial 0x9EB3, start 0, high bit first, no final XOR.
        /// </summary>
        static ushort RefCrc(byte[] b, int from, int to)
        {
            // Starts at zero. The check value for "123456789" asserted below is 0x1B, 0xB2.
            ushort crc = 0;
            for (int i = from; i < to; i++)
            {
                // Each byte is folded into the high half, then shifted out over eight steps; the
                // polynomial is XORed in whenever the top bit falls off.
                crc ^= (ushort)(b[i] << 8);
                for (int k = 0; k < 8; k++)
                    crc = (ushort)((crc & 0x8000) != 0 ? (crc << 1) ^ 0x9EB3 : crc << 1);
            }
            return crc;
        }

        /// <summary>
        /// Checks preamble, length byte, function code and the CRC (high byte first) of a frame.
        /// </summary>
        static void AssertFrame(byte[] f, int size, byte function)
        {
            // Worked example: a 21-byte answer has length byte 17 and a CRC over bytes 2 to 18,
            // stored at 19 and 20.
            Assert.Equal(size, f.Length);
            Assert.Equal(new byte[] { 0x05, 0x64, (byte)(size - 4) }, f.Take(3).ToArray());
            Assert.Equal(function, f[6]);
            ushort crc = RefCrc(f, 2, f.Length - 2);
            Assert.Equal((byte)(crc >> 8), f[f.Length - 2]);
            Assert.Equal((byte)crc, f[f.Length - 1]);
        }

        /// <summary>
        /// The controller's answer to code 1: serial at 7, version words at 11 and 15.
        /// </summary>
        static byte[] SerialAnswer(bool goodCrc)
        {
            byte[] f = new byte[21];
            f[0] = 0x05; f[1] = 0x64; f[2] = 17; f[4] = 0x01; f[6] = 0x01;
            // BitConverter writes in host byte order.
            BitConverter.GetBytes(Serial).CopyTo(f, 7);
            BitConverter.GetBytes(VerCommon).CopyTo(f, 11);
            BitConverter.GetBytes(VerConfig).CopyTo(f, 15);
            ushort crc = RefCrc(f, 2, 19);
            f[19] = (byte)(crc >> 8);
            // With goodCrc false, only the low CRC byte is inverted, so it always differs from the
            // correct value.
            f[20] = (byte)(goodCrc ? crc : ~crc);
            return f;
        }

        static byte[] Request
        {
            // Built fresh on each read, so every comparison gets its own 9-byte array.
            get { return new PacketEnkm(ProtocolEnkmCalculation.GetSerialNumber).GetBytes(); }
        }

        /// <summary>
        /// Collects the version/serial triples that ProtocolEnkm reports with command code 1.
        /// </summary>
        static BlockingCollection<uint[]> Watch(ProtocolEnkm p)
        {
            // A blocking collection, so the test thread can wait with a timeout for items added on
            // the protocol's side.
            var got = new BlockingCollection<uint[]>();
            // The triple is asserted in the order common version, configuration version, serial.
            // This differs from their order in the frame.
            p.Events += (b, o, s) => { if (b == 1 && o is uint[]) got.Add((uint[])o); };
            return got;
        }

        /// <summary>
        /// Starts the job as the form's "read serial number" button does.
        /// </summary>
        static void StartSerialJob(ProtocolEnkm p)
        {
            p.ReserveByServer = false;
            // Leaves the serial request as the only queued command before sending it.
            p.StackCommands.Clear();
            p.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            p.Send(Request);
        }

        static void WaitFor(Func<bool> condition)
        {
            // Polls every 10 ms and fails the test after 5 s.
            DateTime end = DateTime.Now + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(10);
            }
        }

        static byte[] ReadBytes(NetworkStream s, int n)
        {
            s.ReadTimeout = (int)Timeout.TotalMilliseconds;
            byte[] b = new byte[n];
            // One Read may return fewer bytes than asked, so it loops. The read timeout makes a
            // silent peer throw instead of hanging.
            for (int got = 0; got < n; )
            {
                int r = s.Read(b, got, n - got);
                Assert.True(r > 0, "peer closed");
                got += r;
            }
            return b;
        }

        static void AssertSerialReported(BlockingCollection<uint[]> got)
        {
            uint[] r;
            Assert.True(got.TryTake(out r, Timeout), "no serial number reported");
            Assert.Equal(new uint[] { VerCommon, VerConfig, Serial }, r);
        }

        /// <summary>
        /// Opens ProtocolEnkm as a TCP client to a peer listener on 127.0.0.1.
        /// </summary>
        static ProtocolEnkm ConnectClient(TcpListener listener)
        {
            var p = new ProtocolEnkm();
            p.TypeProtocol = ConnectionProtocolType.TCPClient;
            p.IpAddressClient = IPAddress.Loopback;
            // Port 0 lets the OS choose, and the chosen port is read back from the started
            // listener.
            p.TcpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            return p;
        }

        [Fact]
        public void FramesHaveStartBytesLengthAndCrc()
        {
            Assert.Equal(new byte[] { 0x1B, 0xB2 }, ProtocolEnkmCalculation.CRC(Encoding.ASCII.GetBytes("123456789"), 0, 9));
            // Each table entry must equal the reference CRC of that single byte starting from
            // zero.
            for (int i = 0; i < 256; i++)
                Assert.Equal(RefCrc(new[] { (byte)i }, 0, 1), ProtocolEnkmCalculation.crctable_ft3[i]);

            AssertFrame(Request, 9, 1);

            byte[] read = new PacketEnkm(ProtocolEnkmCalculation.ReadDataConfiguration, Serial, 0x1280, (byte[])null).GetBytes();
            AssertFrame(read, 17, 4);
            // Bytes 7 to 10 of a read request hold XOR_seriinik of the serial, and bytes 11 to 14
            // hold the address.
            Assert.Equal(ProtocolEnkmCalculation.XOR_seriinik(Serial), ProtocolEnkmCalculation.GetUint(read, 7));
            Assert.Equal(0x1280u, ProtocolEnkmCalculation.GetUint(read, 11));

            var data = new System.Collections.ArrayList { (byte)0xAA, (byte)0x55 };
            byte[] write = new PacketEnkm(ProtocolEnkmCalculation.WriteDataConfiguration, Serial, 128, data).GetBytes();
            AssertFrame(write, 17 + 128, 3);
            // Two data bytes in a 128-byte write frame of 145 bytes. The byte after them, at 17,
            // is 0xFF.
            Assert.Equal(new byte[] { 0xAA, 0x55, 0xFF }, write.Skip(15).Take(3).ToArray());

            // Reset frame: 13 bytes, function 11.
            AssertFrame(new PacketEnkm(ProtocolEnkmCalculation.ResetController, Serial).GetBytes(), 13, 11);
        }

        [Fact]
        public void SerialNumberJobOverTcpClient()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ProtocolEnkm p = ConnectClient(listener);
            var got = Watch(p);
            p.Connect();
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                WaitFor(() => p.isConnect);
                StartSerialJob(p);
                NetworkStream s = peer.GetStream();
                Assert.Equal(Request, ReadBytes(s, 9));
                s.Write(SerialAnswer(true), 0, 21);
                AssertSerialReported(got);
            }
            p.Disconnect();
            listener.Stop();
        }

        [Fact]
        public void SerialNumberJobOverTcpServer()
        {
            // A listener is briefly opened and stopped only to learn a free port for the server.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var p = new ProtocolEnkm();
            var got = Watch(p);
            int listUpdates = 0;
            p.ListClientUpdate += (o, e) => Interlocked.Increment(ref listUpdates);
            p.TypeProtocol = ConnectionProtocolType.TCPServer;
            p.IpAddressServer = IPAddress.Loopback;
            p.TcpPortServer = port;
            p.Connect();
            using (var peer = new TcpClient())
            {
                peer.Connect(IPAddress.Loopback, port);
                WaitFor(() => p.ListClients.Count == 1);
                // Selects the connected client, so the request goes to that peer.
                p.currentClient = p.ListClients[0];
                StartSerialJob(p);
                NetworkStream s = peer.GetStream();
                Assert.Equal(Request, ReadBytes(s, 9));
                s.Write(SerialAnswer(true), 0, 21);
                AssertSerialReported(got);
                Assert.Equal(Serial, p.ListClients[0].SerialNumber);
            }
            // The controller hung up: it leaves the list and the list change is announced.
            WaitFor(() => p.ListClients.Count == 0 && listUpdates == 2);
            p.Disconnect();
        }

        [Fact]
        public void FrameWithBadCrcIsRequestedAgain()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ProtocolEnkm p = ConnectClient(listener);
            var got = Watch(p);
            p.Connect();
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                WaitFor(() => p.isConnect);
                StartSerialJob(p);
                NetworkStream s = peer.GetStream();
                Assert.Equal(Request, ReadBytes(s, 9));
                s.Write(SerialAnswer(false), 0, 21);
                // After a bad CRC the same request is sent again, and nothing is reported.
                Assert.Equal(Request, ReadBytes(s, 9));
                Assert.Empty(got);
            }
            p.Disconnect();
            listener.Stop();
        }
    }
}
