/*
 * Drives the configurator's main form through FormHarness against an EnkmController.exe process
 * run under mono. The link is loopback TCP, with the form as client or as server, or a socat
 * pseudo-terminal pair whose one end appears as COM7 in the program folder. Each test passes its
 * body to Run, which hands it to FormHarness.Run and afterwards kills every process that Stub and
 * Pty recorded in the shared static running list. Stub blocks until the process prints its ready
 * word. The form is then operated through handlers called by name, and observed through
 * lbStatusEvents, which Await and Until poll while pumping the form's messages.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Enkms.Structurs;
using Xunit;

namespace Enkm_Configurator.Tests
{
    /// <summary>
    /// The form's connection and device jobs against the stand-in controller (stubs/EnkmController),
    /// started here on 127.0.0.1 or behind a socat pseudo-terminal named COM7 in the program folder.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Passed to the controller with --version and expected back verbatim in the serial-number
        /// status line and in the server's client list entry.
        /// </summary>
        const string Version = "26.3.1.2";   // ЭНКМ-3 v3.1: the version the stand-in reports

        /// <summary>
        /// Shared by every test of the class; Run kills and then empties it, so between tests it
        /// holds nothing. It is a plain static list, so it relies on xUnit running the tests of one
        /// class one after another.
        /// </summary>
        static readonly List<Process> running = new List<Process>();

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused loopback port; the number is read back and
        /// the listener released so the controller or the form can bind that port itself.
        /// </summary>
        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Runs a form test; the processes it starts are killed when it ends.</summary>
        static void Run(Action<FormHarness> test)
        {
            try { FormHarness.Run(test); }
            finally
            {
                // Kill throws for a process that has already exited; the empty catch keeps one
                // such process from stopping the rest being killed, and each wait for exit is
                // capped at two seconds.
                foreach (Process p in running)
                    try { p.Kill(); p.WaitForExit(2000); } catch { }
                running.Clear();
            }
        }

        /// <summary>Starts the stand-in and waits for its log line telling it is ready.</summary>
        static void Stub(string args, string ready)
        {
            // Set from the output callback on another thread; the test thread waits on it below.
            ManualResetEventSlim seen = new ManualResetEventSlim();
            // The executable is looked up beside the test assembly and its path is quoted so a
            // folder with spaces still works; stdout is redirected so the ready word can be
            // watched.
            Process p = new Process { StartInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EnkmController.exe") + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true } };
            p.OutputDataReceived += (o, e) => { if (e.Data != null && e.Data.Contains(ready)) seen.Set(); };
            p.Start();
            // Recorded right after Start and before the wait, so a process that never gets ready
            // is still killed by Run when the assertion below fails.
            running.Add(p);
            p.BeginOutputReadLine();
            // Ten seconds at most; the failure message carries the arguments the process was
            // started with.
            Assert.True(seen.Wait(10000), "the stand-in did not start: " + args);
        }

        /// <summary>A pseudo-terminal pair made by socat: COM7 in the program folder and the other end.</summary>
        static void Pty(FormHarness h, string other)
        {
            // socat links two raw, non-echoing pseudo-terminals to the two paths: the form opens
            // COM7 in its program folder, and the other end is given to the controller or left
            // unopened.
            running.Add(Process.Start("socat", "pty,link=" + Path.Combine(h.Dir, "COM7") + ",raw,echo=0 pty,link=" + other + ",raw,echo=0"));
            // The links appear only once socat has started, so the test spins up to five seconds
            // until both files exist before anything opens them.
            Assert.True(SpinWait.SpinUntil(() => File.Exists(other) && File.Exists(Path.Combine(h.Dir, "COM7")), 5000));
        }

        /// <summary>Pumps the form until a line of the status list ends with the text.</summary>
        static void Await(FormHarness h, string text, int seconds = 10)
        {
            // EndsWith ignores whatever prefix the form puts before its status text.
            Until(h, () => h.Get<ListBox>("lbStatusEvents").Items.Cast<string>().Any(s => s.EndsWith(text)), seconds);
        }

        static void Choose(FormHarness h, string type, string port = null)
        {
            h.Get<ComboBox>("cmbConnectType").SelectedItem = type;
            if (port != null)
                h.Get<ComboBox>("cmbComPort").SelectedItem = port;
            // Setting SelectedItem raises the combo's change events; pumping lets them run before
            // the caller touches the panel.
            h.Pump();
        }

        /// <summary>
        /// The default answer is the success line for opening the port; a test expecting failure
        /// passes the error text instead, as the wrong-address test does.
        /// </summary>
        static void Tcp(FormHarness h, int port, string address = "127.0.0.1", string answer = "Открытие порта...    Успешно!")
        {
            Choose(h, "TCPClient");
            h.Get<TextBox>("tbTcpAddress").Text = address;
            h.Get<NumericUpDown>("nudTcpClientPort").Value = port;
            h.Click("btnConnect_Click");
            Await(h, answer);
        }

        static void Until(FormHarness h, Func<bool> done, int seconds = 10)
        {
            // Wall-clock deadline; each pass pumps the form for 50 ms so replies from background
            // work reach the form before done is checked again.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                // On timeout the whole status list, joined with " | ", goes into the failure
                // message.
                Assert.True(DateTime.Now < end, "timed out; status: " + string.Join(" | ", h.Get<ListBox>("lbStatusEvents").Items.Cast<string>()));
                h.Pump(50);
            }
        }

        /// <summary>The image the program's own builder makes from a template ("Загрузить в ЭНКМ").</summary>
        static string BuildHex(FormHarness h)
        {
            // The v3.1 template gets a distinct commentEnkm so the image carries a recognizable
            // value. It is saved under a new name, opened and selected, and then the write panel's
            // handler fills tbLoadToEnkm with the hex text that is returned.
            XmlDocument doc = new XmlDocument();
            doc.Load(h.Template("ЭНКМ-3 v3.1"));
            doc["enkmConfig"].Attributes["commentEnkm"].Value = "Подстанция 7";
            doc.Save(Path.Combine(h.Dir, "ПС7.enkm"));
            h.Select(h.Open(Path.Combine(h.Dir, "ПС7.enkm")));
            h.Click("tsBtnLoadToEnkm_Click");
            return h.Get<TextBox>("tbLoadToEnkm").Text;
        }

        /// <summary>
        /// HexStructur parses the hex text and its data is flattened to bytes, so two images are
        /// compared by their data rather than by their text.
        /// </summary>
        static byte[] Data(string hex)
        {
            HexStructur s = new HexStructur();
            s.ReadHex(hex);
            return s.data.Cast<byte>().ToArray();
        }

        [Fact]
        public void TcpClientReadsAndProgramsTheSerialNumber()
        {
            Run(h =>
            {
                int port = FreePort();
                // The test waits for the controller's "listening" line before the form connects.
                Stub("--listen " + port + " --size 0 --version " + Version, "listening");
                Tcp(h, port);
                h.Click("btnReadSeriinik_Click");
                // The controller was started without --sn, and the test expects 4294967295, the
                // largest 32-bit unsigned value, after which the programming button is enabled.
                Await(h, "сер.ном.: 4294967295");
                Assert.True(h.Get<Button>("btnProgrammingSeriinik").Enabled);
                // "12a45" is not a decimal number, so the form shows one message and sends
                // nothing: a second of pumping brings no "Программирование" line.
                h.Get<TextBox>("tbProgramingSeriinik").Text = "12a45";
                h.Click("btnProgrammingSeriinik_Click");
                Assert.Equal(new[] { "Введённое значение недопустимо!" }, h.Messages);
                h.Pump(1000);
                Assert.DoesNotContain(h.Get<ListBox>("lbStatusEvents").Items.Cast<string>(), s => s.Contains("Программирование"));
                h.Get<TextBox>("tbProgramingSeriinik").Text = "7654321";
                h.Click("btnProgrammingSeriinik_Click");
                // A valid number is programmed; reading again shows it next to the version, and
                // the programming button is then disabled.
                Await(h, "Программирование серийного номера...   Успешно!");
                h.Click("btnReadSeriinik_Click");
                Await(h, "верс. конфиг-ции: " + Version + "; сер.ном.: 7654321");
                Assert.False(h.Get<Button>("btnProgrammingSeriinik").Enabled);
                h.Click("btnDisconnect_Click");
                // Disconnect finishes in the background, so 1.5 s of pumping comes before the
                // checks that the channel is closed and the connect button is back.
                h.Pump(1500);
                Assert.False(h.Form.channel.isConnect);
                Assert.True(h.Get<Button>("btnTcpClientConnect").Enabled);
            });
        }

        [Fact]
        public void WritesTheConfigurationToTheController()
        {
            Run(h =>
            {
                int port = FreePort();
                string saved = Path.Combine(h.Dir, "stub.hex");
                // The image is built before the controller starts; --save gives the controller a
                // file to write what it receives to, compared byte for byte below.
                string hex = BuildHex(h);
                Stub("--listen " + port + " --size 0 --sn 100 --version " + Version + " --save \"" + saved + "\"", "listening");
                Tcp(h, port);
                h.Click("btnLoadToEnkm_Click");
                // Programming and rebooting get 20 seconds.
                Await(h, "Программирование и перезагрузка...   Успешно!", 20);
                Assert.Equal(Data(hex), Data(saved));
            });
        }

        [Fact]
        public void ReadsTheConfigurationIntoANewNode()
        {
            Run(h =>
            {
                string hex = BuildHex(h);
                int port = FreePort();
                // --hex gives the controller the built image as the configuration it reports when
                // read.
                Stub("--listen " + port + " --sn 100 --hex \"" + hex + "\"", "listening");
                Tcp(h, port);
                TreeNode obj = h.Tree.Nodes[0];
                // Both the toolbar button and the tree's context menu open the read panel. In each
                // pass a file name is queued in h.Files for the dialog that
                // btnReadToEnkmFile_Click opens, so the read goes to that .hex file.
                foreach (string menu in new[] { "tsBtnReadFromEnkm_Click", "cmsiReadConfigFromEnkm_Click" })
                {
                    h.Select(obj);
                    h.Click(menu);
                    string saved = Path.Combine(h.Dir, menu + ".hex");
                    h.Files.Enqueue(saved);
                    h.Click("btnReadToEnkmFile_Click");
                    h.Click("btnReadToEnkm_Click");
                    Await(h, "Сохранение и разбор конфигурации...   Успешно!", 15);
                    // Clearing the status list keeps the next Await from matching this pass's
                    // success line.
                    h.Get<ListBox>("lbStatusEvents").Items.Clear();
                    Assert.Equal(Data(hex), Data(saved));
                }
                h.Select(obj);
                h.Click("tsBtnReadFromEnkm_Click");   // without "В файл"
                h.Click("btnReadToEnkm_Click");
                Await(h, "Сохранение и разбор конфигурации...   Успешно!", 15);
                // Read without a file, the configuration goes into the tree under a top node named
                // "output".
                TreeNode output = h.Tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "output");
                // Two ENKM nodes under "output" and the second child of the first top node must
                // each show the commentEnkm that BuildHex wrote, and no message box may have
                // appeared.
                foreach (TreeNode enkm in new[] { output.Nodes[0], obj.Nodes[1], output.Nodes[1] })
                {
                    h.Select(enkm);
                    Assert.Equal("Подстанция 7", h.Get<XmlDocument>("doc")["enkmConfig"].Attributes["commentEnkm"].Value);
                }
                Assert.Empty(h.Messages);
            });
        }

        [Fact]
        public void TcpServerListsTheControllerAndTunnelsToIt()
        {
            Run(h =>
            {
                int port = FreePort(), tunnel = FreePort();
                // The form listens here and the controller dials in with --dial, the reverse of
                // the client tests.
                Choose(h, "TCPServer");
                h.Get<NumericUpDown>("nudTcpServerPort").Value = port;
                h.Click("btnConnect_Click");
                Await(h, "Открытие порта...    Успешно!");
                Stub("--dial 127.0.0.1:" + port + " --sn 555 --version " + Version, "connected");
                ComboBox clients = h.Get<ComboBox>("cmbClientsList");
                // A new client is listed as "Client(?)" with its address until refreshing reads
                // its serial and version, after which the entry shows "ЭНКМ", the version and the
                // serial.
                Until(h, () => clients.Items.Count == 1 && clients.Text.StartsWith("Client(?) IP:127.0.0.1:"));
                h.Click("btnTcpServerRefreshClients_Click");
                Await(h, "сер.ном.: 555");
                Until(h, () => clients.Text.StartsWith("ЭНКМ " + Version + "(555) IP:127.0.0.1:"));

                // The tunnel listens on the given address and port and relays to the selected
                // controller.
                h.Get<CheckBox>("cbUseTcpTunnel").Checked = true;
                h.Get<TextBox>("tbTcpTunnelAddress").Text = "127.0.0.1";
                h.Get<NumericUpDown>("nudTcpPortTunnel").Value = tunnel;
                h.Click("btnConnectTcpTunnel_Click");
                using (TcpClient c = new TcpClient("127.0.0.1", tunnel))
                {
                    // Six bytes go in through the tunnel and the test expects the same six bytes
                    // back unchanged.
                    byte[] sent = { 0x68, 0x04, 0x07, 0x00, 0x00, 0x00 }, got = new byte[sent.Length];
                    // A short pump lets the form accept the tunnel connection before anything is
                    // written.
                    h.Pump(300);
                    c.GetStream().Write(sent, 0, sent.Length);
                    int n = 0;
                    // Reading only what is Available keeps the form's thread from blocking in
                    // Read; n adds up the bytes until all six have arrived.
                    Until(h, () => (n += c.Available > 0 ? c.GetStream().Read(got, n, got.Length - n) : 0) == sent.Length);
                    Assert.Equal(sent, got);
                }
                // The tunnel is switched off before Disconnect; afterwards the client list must
                // become empty.
                h.Get<CheckBox>("cbUseTcpTunnel").Checked = false;
                h.Click("btnDisconnect_Click");
                Until(h, () => clients.Items.Count == 0);
            });
        }

        [Fact]
        public void ComPortReadsTheSerialAndRunsTheDeviceCommands()
        {
            Run(h =>
            {
                string other = Path.Combine(h.Dir, "controller");
                Pty(h, other);
                // The controller serves on the other pseudo-terminal end; "serving" is its ready
                // word.
                Stub("--serial \"" + other + "\" --sn 321 --version " + Version, "serving");
                Choose(h, "COM", "COM7");
                h.Click("btnReadSeriinik_Click");
                Await(h, "сер.ном.: 321");
                // Pairs of a handler name and the status text whose "...   Успешно!" line it must
                // produce; the loop steps by two.
                string[] jobs = { "btnSkvoznoiCanal_Click", "Организация сквозного канала", "btnSkvoznoiCanalPost_Click", "Организация постоянного сквозного канала",
                    "btnSkvoznoiCanalCancel_Click", "Выход из режима сквозного канала", "btnResetEnkm_Click", "Перезагрузка модема", "btnResetController_Click", "Перезагрузка контроллера" };
                for (int i = 0; i < jobs.Length; i += 2)
                {
                    h.Click(jobs[i]);
                    Await(h, jobs[i + 1] + "...   Успешно!");
                }
            });
        }

        [Fact]
        public void CsdModemDialsAndHangsUp()
        {
            Run(h =>
            {
                string other = Path.Combine(h.Dir, "modem");
                Pty(h, other);
                Stub("--serial \"" + other + "\" --csd --sn 321 --version " + Version, "serving");
                Choose(h, "CSD", "COM7");
                h.Get<NumericUpDown>("nudRingNumber").Value = 89210000001;
                h.Click("btnConnectCSD_Click");
                // Two stages are awaited in turn: the modem answers, then the connection to the
                // ENKM is set up.
                Await(h, "Есть связь с модемом!");
                Await(h, "Соединение с ЭНКМ установлено!");
                h.Click("btnReadSeriinik_Click");
                Await(h, "сер.ном.: 321");
                h.Click("btnDisconnectCSD_Click");
                // This close line ends in two exclamation marks, and the awaited text must match
                // that.
                Await(h, "Закрытие порта...    Успешно!!");
                Assert.False(h.Form.channel.isConnect);
                // Back on COM, on the write panel, parity can be set again.
                h.Select(h.Open(h.Template("ЭНКМ-3 v3.1")));
                // The write panel is opened before switching back to COM, because the parity combo
                // sits on it.
                h.Click("tsBtnLoadToEnkm_Click");
                Choose(h, "COM");
                Assert.True(h.Get<ComboBox>("cmbParity").Visible);
            });
        }

        [Fact]
        public void WrongAddressAndSilentControllerAreReported()
        {
            Run(h =>
            {
                Choose(h, "TCPClient");
                // The last octet is above 255; leaving the box shows exactly one format message.
                h.Get<TextBox>("tbTcpAddress").Text = "127.0.0.256";
                h.Click("tbTcpAddress_Leave");
                Assert.Equal(new[] { "Неверный формат значения 'IP'!" }, h.Messages);
                // The connect then uses whatever the box holds after the rejection, on a port
                // nothing listens on, and must end in "Ошибка соединения!".
                Tcp(h, FreePort(), h.Get<TextBox>("tbTcpAddress").Text, "Ошибка соединения!");

                // Nothing opens the "nobody" end, so a read over COM7 gets no answer.
                Pty(h, Path.Combine(h.Dir, "nobody"));
                Choose(h, "COM", "COM7");
                h.Click("btnReadSeriinik_Click");
                Await(h, "Ошибка соединения...   (нет ответа на запрос)");
                // After clearing, Disconnect and two seconds of pumping must not report the missed
                // answer again.
                h.Get<ListBox>("lbStatusEvents").Items.Clear();
                h.Click("btnDisconnect_Click");
                h.Pump(2000);
                Assert.DoesNotContain(h.Get<ListBox>("lbStatusEvents").Items.Cast<string>(), s => s.Contains("нет ответа"));
            });
        }
    }
}
