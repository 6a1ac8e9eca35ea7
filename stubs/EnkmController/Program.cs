// Stand-in for the ENKM controller device (not the real firmware). It answers the configurator's
// own ENKM protocol (src/Transport/RS232/ProtocolEnkm.cs) from a configuration image held in
// memory, over TCP (listening or dialling) or a pseudo-terminal, optionally behind a CSD modem.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using Enkms.Structurs;
using Transport.RS232.Protocol.ProtocolEnkm;

namespace EnkmController
{
    class Program
    {
        const string Usage =
            "EnkmController (stand-in for the ENKM controller, not the real firmware)\n" +
            "  mono EnkmController.exe (--listen PORT | --dial HOST:PORT | --serial PATH [--csd])\n" +
            "      [--hex FILE | --size N] [--sn SERIAL] [--version WORD|a.b.c.d] [--save FILE]\n" +
            "  --hex: configuration image from an S3 .hex file; --size: N zero bytes instead.\n" +
            "  --version: both version words of the code 1 answer; default: the image's first 4 bytes.\n" +
            "  --save: the image is written there as .hex after each programming (code 5).";

        const uint SetSerialKey = 0x4A55AA96;   // code 6 carries this key instead of the scrambled serial

        static List<byte> image = new List<byte>();   // configuration, flash from address 0
        static List<byte> written;                    // blocks of code 3, taken over by code 5
        static uint serial = 0xFFFFFFFF;
        static uint? version;
        static string saveFile;
        static bool csd, online;
        static List<byte> rx = new List<byte>();

        static int Main(string[] args)
        {
            string listen = null, dial = null, pty = null;
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "--listen": listen = args[++i]; break;
                        case "--dial": dial = args[++i]; break;
                        case "--serial": pty = args[++i]; break;
                        case "--csd": csd = true; break;
                        case "--sn": serial = uint.Parse(args[++i]); break;
                        case "--save": saveFile = args[++i]; break;
                        case "--size": image = new List<byte>(new byte[int.Parse(args[++i])]); break;
                        case "--hex":
                            HexStructur hex = new HexStructur();
                            hex.ReadHex(args[++i]);
                            image = new List<byte>();
                            foreach (object b in hex.data) image.Add((byte)b);
                            break;
                        case "--version":
                            string[] p = args[++i].Split('.');
                            version = p.Length == 4
                                ? uint.Parse(p[0]) * 100000000 + uint.Parse(p[1]) * 100000 + uint.Parse(p[2]) * 1000 + uint.Parse(p[3])
                                : uint.Parse(args[i]);
                            break;
                        default: throw new ArgumentException(args[i]);
                    }
                }
                // HexStructur.CreateHex would quietly write elsewhere when the folder is missing.
                if (saveFile != null && !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(saveFile))))
                    throw new ArgumentException("no folder for " + saveFile);
                if ((listen == null ? 0 : 1) + (dial == null ? 0 : 1) + (pty == null ? 0 : 1) != 1 || (csd && pty == null))
                    throw new ArgumentException("one mode");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(Usage);
                Console.Error.WriteLine("bad arguments: " + ex.Message);
                return 2;
            }
            Log("serial " + serial + ", version " + VersionWord() + ", image " + image.Count + " bytes");

            if (listen != null)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(listen));
                listener.Start();
                Log("listening on 127.0.0.1:" + listen);
                while (true)
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Log("client " + client.Client.RemoteEndPoint + " connected");
                        Serve(client.GetStream());
                    }
                    Log("client gone");
                }
            }
            if (dial != null)
            {
                string host = dial.Substring(0, dial.LastIndexOf(':'));
                int port = int.Parse(dial.Substring(dial.LastIndexOf(':') + 1));
                while (true)
                {
                    try
                    {
                        using (TcpClient client = new TcpClient(host, port))
                        {
                            Log("connected to " + dial);
                            Serve(client.GetStream());
                        }
                        Log("server closed the connection");
                    }
                    catch (SocketException ex) { Log("dial " + dial + ": " + ex.Message); }
                    Thread.Sleep(2000);   // dials again, as a controller does
                }
            }
            while (true)
            {
                try
                {
                    using (FileStream fs = new FileStream(pty, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                    {
                        Log("serving " + pty + (csd ? " as a CSD modem" : ""));
                        Serve(fs);
                    }
                }
                catch (IOException ex) { Log(pty + ": " + ex.Message); }
                Thread.Sleep(1000);
            }
        }

        static void Log(string s)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + s);
        }

        /// <summary>
        /// Reads until the peer goes away; every complete request gets one answer, written at once.
        /// </summary>
        static void Serve(Stream s)
        {
            byte[] buf = new byte[4096];
            rx.Clear();
            online = !csd;
            while (true)
            {
                int n;
                try { n = s.Read(buf, 0, buf.Length); }
                catch (IOException) { return; }
                if (n <= 0) return;
                for (int i = 0; i < n; i++) rx.Add(buf[i]);
                foreach (byte[] answer in Process())
                {
                    s.Write(answer, 0, answer.Length);
                    s.Flush();
                }
            }
        }

        static IEnumerable<byte[]> Process()
        {
            while (rx.Count > 0)
            {
                if (csd && !online)
                {
                    // Modem command mode: one AT command a line.
                    int end = rx.FindIndex(b => b == '\r' || b == '\n');
                    if (end < 0) yield break;
                    string line = Encoding.ASCII.GetString(rx.GetRange(0, end).ToArray()).Trim().ToLower();
                    rx.RemoveRange(0, end + 1);
                    if (line.IndexOf("at") < 0) continue;   // not a command: ignored
                    line = line.Substring(line.IndexOf("at"));
                    Log("modem <- " + line);
                    online = line.StartsWith("atd");
                    yield return Encoding.ASCII.GetBytes(online ? "\r\nCONNECT\r\n" : "\r\nOK\r\n");
                    continue;
                }
                if (csd && rx[0] == '+')
                {
                    if (rx.Count < 3) yield break;
                    if (rx[1] == '+' && rx[2] == '+')
                    {
                        // Escape to command mode; "ath" then hangs up.
                        rx.RemoveRange(0, 3);
                        online = false;
                        Log("modem <- +++");
                        yield return Encoding.ASCII.GetBytes("\r\nOK\r\n");
                        continue;
                    }
                }
                // Frames start 05 64 (protocol) or 05 06 (tunnel data); anything else is dropped.
                if (rx[0] != 0x05) { rx.RemoveAt(0); continue; }
                if (rx.Count < 3) yield break;
                if (rx[1] == 0x06)
                {
                    // Tunnel data for the pass-through channel: with nothing behind it the stand-in
                    // sends the bytes straight back.
                    if (rx.Count < 3 + rx[2]) yield break;
                    byte[] data = rx.GetRange(3, rx[2]).ToArray();
                    rx.RemoveRange(0, 3 + data.Length);
                    Log("<- tunnel " + data.Length + " bytes, echoed");
                    yield return data;
                    continue;
                }
                if (rx[1] != 0x64) { rx.RemoveAt(0); continue; }
                int len = rx[2] + 4;
                if (len < 9) { rx.RemoveAt(0); continue; }
                if (rx.Count < len) yield break;
                byte[] f = rx.GetRange(0, len).ToArray();
                byte[] crc = ProtocolEnkmCalculation.CRC(f, 2, len - 2);
                if (f[len - 2] != crc[1] || f[len - 1] != crc[0])
                {
                    Log("<- frame with a bad CRC, dropped");
                    rx.RemoveAt(0);
                    continue;
                }
                rx.RemoveRange(0, len);
                byte[] reply = Answer(f);
                Log("<- code " + f[6] + ", " + len + " bytes; -> code " + reply[6].ToString("X2") + ", " + reply.Length + " bytes");
                yield return reply;
            }
        }

        static byte[] Answer(byte[] f)
        {
            byte code = f[6];
            if (code == 1)
                return Frame(code, Le(serial), Le(VersionWord()), Le(VersionWord()));
            uint key = f.Length >= 13 ? ProtocolEnkmCalculation.GetUint(f, 7) : 0;
            if (code == 6)
            {
                if (f.Length < 17 || key != SetSerialKey) return Refuse(code);
                serial = ProtocolEnkmCalculation.GetUint(f, 11);
                Log("serial number set to " + serial);
                return Frame(code, Le(serial), Le(serial));
            }
            if (code < 2 || code > 11 || key != ProtocolEnkmCalculation.XOR_seriinik(serial)) return Refuse(code);
            uint adr = f.Length >= 17 ? ProtocolEnkmCalculation.GetUint(f, 11) : 0;
            switch (code)
            {
                case 2:
                    written = null;
                    break;
                case 3:
                    if (f.Length < 17 || adr > 0x1000000) return Refuse(code);
                    if (written == null) written = new List<byte>();
                    for (int i = 0; i < f.Length - 17; i++)
                    {
                        while (written.Count <= adr + i) written.Add(0xFF);
                        written[(int)adr + i] = f[15 + i];
                    }
                    return Frame(code, Le(serial), Le(adr));
                case 4:
                    if (f.Length < 17) return Refuse(code);
                    byte[] block = new byte[128];
                    for (int i = 0; i < 128; i++)
                        block[i] = adr + i < image.Count ? image[(int)adr + i] : (byte)0xFF;
                    return Frame(code, Le(serial), Le(adr), block);
                case 5:
                    if (written != null)
                    {
                        // Unwritten flash reads as FF, so trailing FF bytes are not kept.
                        int n = written.Count;
                        while (n > 0 && written[n - 1] == 0xFF) n--;
                        image = written.GetRange(0, n);
                        written = null;
                        Log("programmed: image is now " + image.Count + " bytes");
                        if (saveFile != null)
                        {
                            new HexStructur().CreateHex(new ArrayList(image), saveFile);
                            Log("saved " + saveFile);
                        }
                    }
                    break;
            }
            return Frame(code, Le(serial));
        }

        static uint VersionWord()
        {
            if (version.HasValue) return version.Value;
            return image.Count < 4 ? 0 : (uint)(image[0] | image[1] << 8 | image[2] << 16 | image[3] << 24);
        }

        static byte[] Refuse(byte code)
        {
            Log("refused code " + code);
            return Frame((byte)(code | 0x80), Le(serial));
        }

        static byte[] Le(uint v)
        {
            return BitConverter.GetBytes(v);   // little-endian, as the protocol
        }

        /// <summary>
        /// 05 64 L channel senderType senderAddress code fields... CRC(high, low); L = length - 4.
        /// </summary>
        static byte[] Frame(byte code, params byte[][] fields)
        {
            List<byte> p = new List<byte> { 0x05, 0x64, 0, 0x00, 0x00, 0x00, code };
            foreach (byte[] field in fields) p.AddRange(field);
            p.AddRange(new byte[2]);
            byte[] packet = p.ToArray();
            packet[2] = (byte)(packet.Length - 4);
            byte[] crc = ProtocolEnkmCalculation.CRC(packet, 2, packet.Length - 2);
            packet[packet.Length - 2] = crc[1];
            packet[packet.Length - 1] = crc[0];
            return packet;
        }
    }
}
