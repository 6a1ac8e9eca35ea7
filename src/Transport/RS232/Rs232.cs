using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;

namespace Transport.RS232
{
    /// <summary>
    /// Транспорт через COM-порт (System.IO.Ports.SerialPort)
    /// </summary>
    public class Rs232 : ITransportService
    {
        #region Fields

        private volatile Stream stream;
        private SerialPort serialPort;
        private Thread readThread;

        /// <summary>
        /// Последний отправленный пакет (его повторяет Resend)
        /// </summary>
        public byte[] lastPacket;

        public event ITransportEventHandler Connected;
        public event ITransportEventHandler ConnectionFailed;
        public event ITransportEventHandler DataReceived;
        public event ITransportEventHandler OtherEvent;

        [DllImport("libc", SetLastError = true)]
        private static extern int ioctl(int fd, int request, out int value);
        private const int FIONREAD = 0x541B; // Linux

        #endregion

        #region Properties

        /// <summary>
        /// Имя порта; под Mono это путь к устройству (например, ссылка socat "COM7" в рабочей папке).
        /// Настройки применяются при следующем открытии порта.
        /// </summary>
        public string Port { get; set; }

        public Parity Parity { get; set; }

        public int Baudrate { get; set; }

        public bool IsConnected
        {
            get { return stream != null; }
        }

        #endregion

        public Rs232()
        {
            Port = "COM1";
            Parity = Parity.None;
            Baudrate = 9600;
        }

        #region ITransportService

        public void Connect()
        {
            if (IsConnected) return;

            Stream s;
            try
            {
                s = Open();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Rs232.Connect: " + ex.Message);
                ConnectionFailed?.Invoke(this, new TransportServiceEventArgs(null));
                return;
            }
            stream = s;

            // Чтение в отдельном потоке: событие SerialPort.DataReceived под Mono ненадёжно.
            SerialPort sp = serialPort;
            readThread = new Thread(() => ReadLoop(s, sp));
            readThread.IsBackground = true;
            readThread.Start();

            Connected?.Invoke(this, new TransportServiceEventArgs(null));
        }

        public void Disconnect()
        {
            Stream s = stream;
            if (s == null) return;

            stream = null;
            // Disconnect часто вызывается из обработчика DataReceived, т.е. из потока чтения.
            if (readThread != null && readThread != Thread.CurrentThread)
                readThread.Join(1000);
            readThread = null;

            try
            {
                if (serialPort != null)
                    serialPort.Close();
                else
                    s.Close();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Rs232.Disconnect: " + ex.Message);
            }
            serialPort = null;
        }

        /// <summary>
        /// Открывает порт, если он закрыт (в режиме COM нет кнопки подключения), и отправляет данные
        /// </summary>
        public void Send(byte[] data)
        {
            lastPacket = data;

            if (!IsConnected)
            {
                Connect();
                if (!IsConnected) return;
            }

            try
            {
                stream.Write(data, 0, data.Length);
                stream.Flush();
            }
            catch (Exception ex)
            {
                OtherEvent?.Invoke("Ошибка записи в порт " + Port + ": " + ex.Message, new TransportServiceEventArgs(null));
            }
        }

        public void Resend()
        {
            if (lastPacket != null)
                Send(lastPacket);
        }

        #endregion

        private Stream Open()
        {
            SerialPort sp = new SerialPort(Port, Baudrate, Parity, 8, StopBits.One);
            try
            {
                sp.Open();
            }
            catch (IOException)
            {
                // Mono при открытии выставляет DTR через ioctl, которого нет у псевдотерминала
                // (например, созданного socat); такой порт открывается как файл устройства.
                if (Environment.OSVersion.Platform != PlatformID.Unix) throw;
                return new FileStream(Port, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            }
            serialPort = sp;
            return sp.BaseStream;
        }

        /// <summary>
        /// Число принятых байт, ожидающих чтения
        /// </summary>
        private static int BytesToRead(Stream s, SerialPort sp)
        {
            if (sp != null) return sp.BytesToRead;

            int n;
            if (ioctl((int)((FileStream)s).SafeFileHandle.DangerousGetHandle(), FIONREAD, out n) != 0)
                throw new IOException("ioctl FIONREAD: " + Marshal.GetLastWin32Error());
            return n;
        }

        /// <summary>
        /// Читает только принятые байты, чтобы поток не блокировался и завершался после Disconnect
        /// </summary>
        private void ReadLoop(Stream s, SerialPort sp)
        {
            byte[] buf = new byte[4096];

            while (stream == s)
            {
                int n;
                try
                {
                    n = BytesToRead(s, sp);
                    if (n > 0)
                        n = s.Read(buf, 0, Math.Min(n, buf.Length));
                }
                catch (Exception ex)
                {
                    // Порт пропал (например, отключён адаптер): закрываем его, Send откроет заново
                    if (stream == s)
                    {
                        Disconnect();
                        OtherEvent?.Invoke("Ошибка чтения из порта " + Port + ": " + ex.Message, new TransportServiceEventArgs(null));
                    }
                    break;
                }

                if (n <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }

                byte[] data = new byte[n];
                Array.Copy(buf, data, n);
                try
                {
                    DataReceived?.Invoke(this, new TransportServiceEventArgs(data));
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Rs232.DataReceived: " + ex);
                }
            }
        }
    }
}
