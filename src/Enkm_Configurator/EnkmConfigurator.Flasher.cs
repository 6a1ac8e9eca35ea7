/*
 * Drives an ENKM device over a COM, CSD, TCP client or TCP server link: it loads a HEX file into
 * the device, sets a serial number, opens or closes a through channel and resets the device. It
 * also edits per-channel group settings in the configuration XML. Each device button empties
 * channel.StackCommands, queues GetSerialNumber ahead of its own command and calls Send. Replies
 * come back through channel_Events, which runs Events on the UI thread; the serial-number reply
 * picks limits by device version and copies them to channel. In TCP server mode serverTimer and
 * refreshClient probe clients, steered by the shared channel.ReserveByServer flag.
 */
using Enkms.Structurs;
using System;
using System.Collections; 
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Transport.RS232;
using Transport.RS232.Protocol.ProtocolEnkm;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Security.Principal;

namespace Enkm_Configurator
{
    /// <summary>
    /// Основной класс приложения
    /// </summary>
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// SavePath is where Events writes the HEX once the save status arrives; PathEXE is the
        /// base folder of the fallback path Версии ЭНКМ\Edit\output.hex, used when writing to
        /// SavePath fails.
        /// </summary>
        string PathEXE, SavePath;
        System.IO.FileInfo[] s;

        /// <summary>
        /// Chosen in Events from the version in the serial-number reply and copied to
        /// channel.LimitAdr and channel.LimitLength; as fields they keep their last values whenever
        /// a reply matches no table entry.
        /// </summary>
        UInt32 LimitAdr, LimitLength;




        /// <summary>
        /// Список алгоритмов адаптивного опроса каналов
        /// </summary>
        CheckedListBox chListBoxChanAdaptAlg;

        /// <summary>
        /// Список алгоритмов периодического опроса каналов
        /// </summary>
        CheckedListBox chListBoxChanPeriodAlg;

        /// <summary>
        /// Список алгоритмов фонового опроса каналов
        /// </summary>
        CheckedListBox chListBoxChanFonScanAlg;

        /// <summary>
        /// Панель свойств каналов
        /// </summary>
        Panel panelChanCommand;







        /// <summary>
        /// Порт tcp сервера
        /// </summary>
        NumericUpDown nudTcpServerPort;



        /// <summary>
        /// Тип соединения
        /// </summary>
        ComboBox cmbConnectType;

        /// <summary>
        /// Ввод серийного номера для программирования
        /// </summary>
        TextBox tbProgramingSeriinik;


        /// <summary>
        /// Кнопка Записать серийный номер
        /// </summary>
        Button btnProgrammingSeriinik;

        /// <summary>
        /// Статус таблицы прошивки
        /// </summary>
        ProgressBar prgBarStatusFlasher;

        /// <summary>
        /// Строка состояния порта
        /// </summary>
        Label lblStatusPortString;

        /// <summary>
        /// Адрес чтения данных из ЭНКМ
        /// </summary>
        TextBox tbReadToEnkm;

        /// <summary>
        /// Адрес загружаемого клиентом файла
        /// </summary>
        TextBox tbLoadToEnkm;

        /// <summary>
        /// Группа кнопок отношенно сквозного канала
        /// </summary>
        GroupBox gbSkvozKanal;

        /// <summary>
        /// Кнопка ресет ЭНКМ
        /// </summary>
        Button btnResetEnkm;

        /// <summary>
        /// Кнопка отмены сквозного канала
        /// </summary>
        Button btnSkvoznoiCanalCancel;

        /// <summary>
        /// Кнопка отправить
        /// </summary>
        Button btnSkvoznoiCanalPost;

        /// <summary>
        /// Кнопка ресет контроллера
        /// </summary>
        Button btnResetController;

        /// <summary>
        /// Лист состояний
        /// </summary>
        ListBox lbStatusEvents;









        /// <summary>
        /// Перечень моделей ТСП - клиентов, подключённых через ТСП - сервер
        /// </summary>
        ComboBox cmbClientsList;

        /// <summary>
        /// TCP port of the tunnel server, copied to channel.TcpPortTunnelServer by SettingPort in
        /// TCPServer mode.
        /// </summary>
        NumericUpDown nudTcpPortTunnel;

        /// <summary>
        /// Tunnel server address as text; SettingPort parses it and falls back to IPAddress.Any
        /// when it is not a valid address.
        /// </summary>
        TextBox tbTcpTunnelAddress;







        /// <summary>
        /// Обработка кнопки открытия файла для прошивки
        /// </summary>
        /// <param name="sender"></param>
        /// <param userControl="e"></param>
        private void btnLoadToEnkm_Click(object sender, EventArgs e)
        {
            // The text box is tried first as a file path; the open-file dialog appears only if
            // HexToData throws on it.
            try
            {
                ar = HexToData(tbLoadToEnkm.Text);
            }
            catch
            {
                openFile.DefaultExt = "*.hex";
                openFile.Filter = "HEX Files|*.hex";

                // Cancelling the dialog, or an empty file name, returns before the channel is
                // touched, so the previous buffer and command queue stay as they were.
                if (openFile.ShowDialog() == DialogResult.OK && openFile.FileName.Length > 0)
                {
                    tbLoadToEnkm.Text = openFile.FileName;
                    // Both separators are accepted, and every segment except the last is joined
                    // back with backslashes plus a trailing one, so C:/fw/a.hex gives C:\fw\ as
                    // the next starting folder.
                    String[] splDir = openFile.FileName.Split('\\', '/');
                    String strdir = "";

                    for (int i = 0; i < splDir.Length - 1; i++)
                    {
                        strdir += splDir[i] + "\\";
                    }

                    openFile.InitialDirectory = strdir;
                }

                else
                    return;

                // This second conversion is outside any try, so a file that HexToData also rejects
                // throws out of the handler.
                ar = HexToData(tbLoadToEnkm.Text);
            }


            // The converted data are placed in channel.Buffer before any command is queued.
            channel.Buffer = ar;
            // Marks the request as the user's own; GetSerialNumberEvent starts the client refresh
            // only while this flag is true.
            channel.ReserveByServer = false;

            // Emptying the queue first keeps commands left from an earlier action from being sent
            // together with this one.
            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            // Queue order is GetSerialNumber, WriteDataConfiguration, ProgrammingAndReset; the
            // GetSerialNumber reply is where Events sets the length and address limits for the
            // device's version and copies them into channel.
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);

            channel.StackCommands.Add(ProtocolEnkmCalculation.WriteDataConfiguration);
            channel.StackCommands.Add(ProtocolEnkmCalculation.ProgrammingAndReset);

            // Send is called only after the whole queue has been built.
            Send();
        }

        /// <summary>
        /// Обработка кнопки записи нового серийного номера
        /// </summary>
        /// <param name="sender"></param>
        /// <param userControl="e"></param>
        private void btnProgrammingSeriinik_Click(object sender, EventArgs e)
        {
            UInt32 ser = 0;

            try
            {
                // Convert.ToUInt32 throws on empty text, non-digits, a minus sign or values above
                // 4294967295, all ending in the warning; any value in range reaches
                // channel.setSer, with no check against the 16777215 bound that Events uses.
                ser = Convert.ToUInt32(tbProgramingSeriinik.Text);
                channel.setSer = ser;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Введённое значение недопустимо!", "Конфигуратор ЭНКМ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            channel.ReserveByServer = false;

            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            // SetSerialNumber follows GetSerialNumber; that reply also locks the serial field
            // again in Events when the stored number is below 16777215.
            channel.StackCommands.Add(ProtocolEnkmCalculation.SetSerialNumber);

            Send();
        }

        /// <summary>
        /// Обработка нажатия кнопки организации сквозного канала для ЭНКМ новых моделей
        /// </summary>
        /// <param name="sender"></param>
        /// <param userControl="e"></param>
        private void btnSkvoznoiCanal_Click(object sender, EventArgs e)
        {
            channel.ReserveByServer = false;

            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            // OrganizationThroughChannel is the plain variant; btnSkvoznoiCanalPost queues
            // OrganizationFixedThroughChannel in the same position.
            channel.StackCommands.Add(ProtocolEnkmCalculation.OrganizationThroughChannel);

            Send();
        }

        /// <summary>
        /// Обработка нажатия кнопки организации фиксированного сквозного канала для ЭНКМ новых моделей
        /// </summary>
        /// <param name="sender"></param>
        /// <param userControl="e"></param>
        private void btnSkvoznoiCanalPost_Click(object sender, EventArgs e)
        {
            channel.ReserveByServer = false;

            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            // Differs from btnSkvoznoiCanal_Click only in the second command queued.
            channel.StackCommands.Add(ProtocolEnkmCalculation.OrganizationFixedThroughChannel);

            Send();
        }

        /// <summary>
        /// Обработка нажатия кнопки деорганизации сквозного канала для ЭНКМ новых моделей
        /// </summary>
        /// <param name="sender"></param>
        /// <param userControl="e"></param>
        private void btnSkvoznoiCanalCancel_Click(object sender, EventArgs e)
        {
            channel.ReserveByServer = false;

            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            // This button, btnSkvoznoiCanalPost and btnResetEnkm are shown and enabled by Events
            // only for versions 3.1, every 2.x and 0.2 or 1.2; Events never hides or disables them
            // again.
            channel.StackCommands.Add(ProtocolEnkmCalculation.DeorganizationThroughChannel);

            Send();
        }

        /// <summary>
        /// Обработка нажатия кнопки ресет ЭНКМ
        /// </summary>
        /// <param name="sender"></param>
        /// <param userControl="e"></param>
        private void btnResetEnkm_Click(object sender, EventArgs e)
        {
            channel.ReserveByServer = false;

            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            channel.StackCommands.Add(ProtocolEnkmCalculation.ResetModem);

            Send();
        }

        /// <summary>
        /// Обработка нажатия кнопки ресет контроллера
        /// </summary>
        /// <param name="sender"></param>
        /// <param userControl="e"></param>
        private void btnResetController_Click(object sender, EventArgs e)
        {
            channel.ReserveByServer = false;

            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            // ResetController takes the place ResetModem has in btnResetEnkm_Click; both sit
            // behind the same GetSerialNumber step.
            channel.StackCommands.Add(ProtocolEnkmCalculation.ResetController);

            Send();
        }

        /// <summary>
        /// Устанавливает параметры порта согласно интерфейсной панели
        /// </summary>
        private void SettingPort()
        {

            // cmbConnectType must have a selection; a null SelectedItem makes ToString throw
            // before any setting changes.
            typeConnect = cmbConnectType.SelectedItem.ToString();
            // The server timer is paused unless a server-side probe holds the channel; only the
            // TCPServer branch starts it again, so choosing COM, CSD or TCP client leaves it
            // stopped.
            if (!channel.ReserveByServer)
                serverTimer.Stop();
                
                
            // COM is tested in its own if, apart from the CSD, TCPClient and TCPServer chain, none
            // of whose branches match for COM.
            if (typeConnect == "COM")
            {
                // Convert.ToInt32 throws on non-numeric speed text, and the exception leaves this
                // method with the status label unchanged.
                channel.Baudrate = System.Convert.ToInt32(cmbComPortSpeed.Text);
                channel.Port = (string)cmbComPort.SelectedItem;

                // Only Even and None are mapped; any other parity entry leaves channel.Parity at
                // its previous value.
                if (cmbParity.SelectedItem.ToString() == "Even")
                    channel.Parity = System.IO.Ports.Parity.Even;
                else
                    if (cmbParity.SelectedItem.ToString() == "None")
                        channel.Parity = System.IO.Ports.Parity.None;

                channel.TypeProtocol = ConnectionProtocolType.COM;
            }

            if (typeConnect == "CSD")
            {
                channel.Baudrate = System.Convert.ToInt32(cmbComPortSpeed.Text);
                channel.Port = (string)cmbComPort.SelectedItem;
                // CSD reuses the serial port and speed settings and adds the number from
                // nudRingNumber as text; parity is not set in this branch.
                channel.TeleNumber = nudRingNumber.Value.ToString();

                channel.TypeProtocol = ConnectionProtocolType.CSD;
            }
            else if (typeConnect == "TCPClient")
            {
                try
                {
                    // An address that does not parse falls back to IPAddress.Any instead of
                    // stopping the setup.
                    channel.IpAddressClient = System.Net.IPAddress.Parse(tbTcpAddress.Text);
                }
                catch
                {
                    channel.IpAddressClient = IPAddress.Any;
                }

                channel.TcpPort = (int)nudTcpClientPort.Value;
                channel.TypeProtocol = ConnectionProtocolType.TCPClient;
            }
            else if (typeConnect == "TCPServer")
            {
                // The server listens on all local addresses; only its port comes from the form.
                channel.IpAddressServer = IPAddress.Any;
                channel.TcpPortServer = (int)nudTcpServerPort.Value;
                // The current client is taken from the combo only when no probe holds the channel,
                // so a client chosen by a probe is not replaced.
                if (!channel.ReserveByServer)
                {
                    serverTimer.Stop();
                    channel.currentClient = (EnkmClient)cmbClientsList.SelectedItem;
                }

                // The combo is bound to channel.ListClients and its SelectedItem two-way to
                // channel.currentClient; clearing DataBindings first keeps repeated calls from
                // adding a second binding for the same property, which WinForms rejects with an
                // exception.
                cmbClientsList.DataSource = channel.ListClients;
                cmbClientsList.DataBindings.Clear();
                // DataSourceNullValue = null lets an empty selection write null into
                // currentClient.
                cmbClientsList.DataBindings.Add(new Binding("SelectedItem", channel, "currentClient", true) { DataSourceNullValue = null });

                channel.TypeProtocol = ConnectionProtocolType.TCPServer;

                try
                {
                    channel.IpAddressTunnelServer = System.Net.IPAddress.Parse(tbTcpTunnelAddress.Text);
                }
                catch
                {
                    channel.IpAddressTunnelServer = IPAddress.Any;
                }


                channel.TcpPortTunnelServer = (int)nudTcpPortTunnel.Value;
                // The timer starts last, after port, client and tunnel settings are in place.
                serverTimer.Start();
            }

            lblStatusPortString.Text = "Инициализация...";
        }


        /// <summary>
        /// Таймер для опроса несанкционированного обрыва связи с клиентом
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void serverTimer_Elapsed(Object source, System.Timers.ElapsedEventArgs e)
        {
            // Acts only in TCPServer mode, using the typeConnect value SettingPort last read.
            if (typeConnect == "TCPServer")
            {
                // Walks the combo's current items, so only clients already listed are checked.
                foreach (EnkmClient cl in cmbClientsList.Items)
                {
                    // A client counts as silent when more than 45 seconds have passed since its
                    // timeLastSend; a last send at time t and a tick at t + 50 s gives 50 s, so
                    // that client is probed.
                    if (DateTime.Now - cl.timeLastSend > new TimeSpan(0,0,45))
                    {
                        // For each silent client the channel is pointed at it and held with
                        // ReserveByServer while btnReadSeriinikServer runs; the flag is cleared as
                        // soon as that call returns.
                        channel.currentClient = cl;
                        channel.ReserveByServer = true;
                        btnReadSeriinikServer();
                        channel.ReserveByServer = false;
                    }
                }

            }
        }

        /// <summary>
        /// Метод обновления всех tcp - клиентов
        /// </summary>
        private void refreshClient()
        {
            // Clients are walked only in TCPServer mode.
            if (typeConnect == "TCPServer")
            {

                // The queue is cleared before the tunnel check, so even the refused case drops
                // pending commands.
                channel.StackCommands.Clear();
                if (channel.UseTcpTunnel)
                {
                    MessageBox.Show("Невозможно обновить список устройств в режиме туннелирования");
                    return;
                }

                // Only the first client whose SerialNumber is 0 is probed before the loop stops;
                // GetSerialNumberEvent calls this method again after a server-held reply, so if
                // that client's SerialNumber still reads 0 it is probed again, otherwise the next
                // one is.
                for (int i = 0; i < cmbClientsList.Items.Count; i++)
                {
                    EnkmClient client = (EnkmClient)cmbClientsList.Items[i];

                    if (client.SerialNumber == 0)
                    {
                        channel.currentClient = client;
                        channel.ReserveByServer = true;
                        btnReadSeriinikServer();
                        break;
                    }

                }
            }
        }


        /// <summary>
        /// Обработка события на полученный серийный номер
        /// </summary>
        private void GetSerialNumberEvent()
        {
            // Acts only on replies to server-held probes: the flag is cleared before refreshClient
            // so the next probe sets it itself, and a user request, with the flag false, never
            // starts the refresh chain.
            if (channel.ReserveByServer)
            {
                channel.ReserveByServer = false;
                refreshClient();
            }
        }


        /// <summary>
        /// Передача событий канала в поток интерфейса
        /// </summary>
        /// <param name="b"></param>
        /// <param name="o"></param>
        /// <param name="s"></param>
        private void channel_Events(byte b, object o, string s)
        {
            try
            {
                // Invoke runs Events synchronously on the form's thread; any exception, whether
                // from Invoke itself or raised inside Events, is dropped here so the caller
                // carries on.
                this.Invoke(new EventsEventHandler(Events), new object[3] { b, o, s });
            }
            catch
            {
            }
        }


        /// <summary>
        /// Обработка событий
        /// </summary>
        /// <param name="b"></param>
        /// <param name="o"></param>
        /// <param name="s"></param>
        private void Events(byte b, object o, string s)
        {
            // In server mode the client list is rebuilt on every event: the selection is saved,
            // the data source is reset to force a reload of channel.ListClients, and the same
            // client is selected again.
            if (channel.TypeProtocol == ConnectionProtocolType.TCPServer)
            {
                currentSocket = (EnkmClient)cmbClientsList.SelectedItem;
                cmbClientsList.DataSource = null;
                cmbClientsList.DataSource = channel.ListClients;
                cmbClientsList.DisplayMember = "Description";
                cmbClientsList.SelectedItem = currentSocket;
                // Because every event in server mode clears this flag, a probe's hold lasts at
                // most until the next event reaches the form.
                channel.ReserveByServer = false;
            }
            
            lblStatusPortString.Text = s;

            // For write and read progress a non-null o is turned into the bar value and overwrites
            // the newest list line, so progress stays on one line; a null o starts a new line.
            if (b == ProtocolEnkmCalculation.WriteDataConfiguration.Code)
            {
                if (o != null)
                {
                    // The value must lie within the bar's range, whose Maximum the serial-number
                    // reply sets per version, or ProgressBar throws ArgumentOutOfRangeException;
                    // overwriting Items[Count - 1] also needs at least one line already in the
                    // list.
                    prgBarStatusFlasher.Value = Convert.ToInt32(o);
                    lbStatusEvents.Items[lbStatusEvents.Items.Count-1] = System.DateTime.Now + ": " + s;
                }
                else
                {
                    lbStatusEvents.Items.Add(System.DateTime.Now + ": " + s);
                    lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;
                }
            }
            else if (b == ProtocolEnkmCalculation.ReadDataConfiguration.Code)
            {
                if (o != null)
                {
                    prgBarStatusFlasher.Value = Convert.ToInt32(o);
                    lbStatusEvents.Items[lbStatusEvents.Items.Count - 1] = System.DateTime.Now + ": " + s;
                }
                else
                {
                    lbStatusEvents.Items.Add(System.DateTime.Now + ": " + s);
                    lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;
                }
            }
            else if (b == ProtocolEnkmCalculation.ProgrammingAndReset.Code)
            {
                // Programming resets the bar to zero for the next transfer.
                prgBarStatusFlasher.Value = 0;
                lbStatusEvents.Items.Add(System.DateTime.Now + ": " + s);
                lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;
            }
            else if (b == ProtocolEnkmCalculation.GetSerialNumber.Code)
            {
                
                lbStatusEvents.Items.Add(System.DateTime.Now + ": " + s);
                lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;

                // o, when present, is a uint array of at least three entries, read in the order
                // status, version word, serial number.
                if (o != null)
                {
                    uint sernum, ENKMVer, StatusWork;
                    uint[] f = ((uint[])o);
                    StatusWork = f[0];
                    ENKMVer = f[1];
                    sernum = f[2];
                   

                    // A stored number below 16777215 locks the serial field and its button;
                    // 16777215 or more unlocks them, so 1234 locks and 16777215 unlocks.
                    if (sernum < 16777215)
                    {
                        btnProgrammingSeriinik.Enabled = false;
                        tbProgramingSeriinik.Enabled = false;
                        tbProgramingSeriinik.Text = sernum.ToString();
                    }
                    else
                    {
                        btnProgrammingSeriinik.Enabled = true;
                        tbProgramingSeriinik.Enabled = true;
                        tbProgramingSeriinik.Text = sernum.ToString();
                    }

                    // hexStr.GetVersion splits the version word into the fields tested below;
                    // EnkmVersion is kept for the later save-and-parse step.
                    EnkmVersion = hexStr.GetVersion(ENKMVer);


                    // Written x.y for ver_microprogramms.subver_microprogramms: 3 applies only
                    // with y = 1, 2 splits at y = 3, and 0 or 1 handle y = 1 and 2; any other case
                    // sets nothing and the limits stay as before. E.g. 3.1 with ver_proshivka 2
                    // gives LimitLength 22580, LimitAdr 22656 and bar Maximum 22800.
                    if (EnkmVersion.ver_microprogramms == 3)
                    {
                        if (EnkmVersion.subver_microprogramms == 1)
                        {
                            // ver_proshivka 0 or 1 gives 22572; values above 2 leave LimitLength
                            // unchanged while LimitAdr is still set.
                            if (EnkmVersion.ver_proshivka <= 1)
                                LimitLength = 22572;
                            if (EnkmVersion.ver_proshivka == 2)
                                LimitLength = 22580;
                            LimitAdr = 22656;

                            prgBarStatusFlasher.Maximum = 22800;

                            // These controls are only ever turned on in this method, so they stay
                            // visible after a later reply whose branch does not touch them.
                            btnSkvoznoiCanalPost.Enabled = true;
                            btnSkvoznoiCanalCancel.Enabled = true;
                            btnResetEnkm.Enabled = true;

                            btnSkvoznoiCanalPost.Visible = true;
                            btnSkvoznoiCanalCancel.Visible = true;
                            btnResetEnkm.Visible = true;

                            btnResetController.Visible = true;

                            gbSkvozKanal.Visible = true;

                            btnSkvoznoiCanalPost.Enabled = true;
                            btnSkvoznoiCanalCancel.Enabled = true;
                            btnResetEnkm.Enabled = true;

                            btnResetController.Enabled = true;
                            gbSkvozKanal.Enabled = true;
                        }
                    }
                    else if (EnkmVersion.ver_microprogramms == 2)
                    {
                        if (EnkmVersion.subver_microprogramms < 3)
                        {
                            // Below y = 3 only ver_proshivka 3 has a length; any other value keeps
                            // the previous LimitLength while LimitAdr becomes 17792.
                            if (EnkmVersion.ver_proshivka == 3)
                                LimitLength = 17676;
                            LimitAdr = 17792;

                            prgBarStatusFlasher.Maximum = 17932;
                        }
                        else if (EnkmVersion.subver_microprogramms == 3)
                        {
                            // ver_proshivka 0, 1 and 2 give 15288, 15296 and 15360, the last equal
                            // to LimitAdr.
                            if (EnkmVersion.ver_proshivka == 0)
                                LimitLength = 15288;
                            if (EnkmVersion.ver_proshivka == 1)
                                LimitLength = 15296;
                            if (EnkmVersion.ver_proshivka == 2)
                                LimitLength = 15360;
                            LimitAdr = 15360;

                            prgBarStatusFlasher.Maximum = 15400;

                        }

                        // Every 2.y turns on the through-channel and reset controls, including y
                        // above 3, which sets no limits.
                        btnSkvoznoiCanalPost.Enabled = true;
                        btnSkvoznoiCanalCancel.Enabled = true;
                        btnResetEnkm.Enabled = true;

                        btnSkvoznoiCanalPost.Visible = true;
                        btnSkvoznoiCanalCancel.Visible = true;
                        btnResetEnkm.Visible = true;

                        btnResetController.Visible = true;

                        gbSkvozKanal.Visible = true;

                        btnSkvoznoiCanalPost.Enabled = true;
                        btnSkvoznoiCanalCancel.Enabled = true;
                        btnResetEnkm.Enabled = true;

                        btnResetController.Enabled = true;
                        gbSkvozKanal.Enabled = true;
                    }
                    else if (EnkmVersion.ver_microprogramms <= 1)
                    {
                        // y = 1 gives 4252 for ver_proshivka 1 and 4260 for 2 or 3 and leaves the
                        // through-channel controls alone; y = 2 turns them on.
                        if (EnkmVersion.subver_microprogramms == 1)
                        {
                            if (EnkmVersion.ver_proshivka == 1)
                                LimitLength = 4252;
                            else
                                if (EnkmVersion.ver_proshivka == 2)
                                    LimitLength = 4260;
                            else
                                if (EnkmVersion.ver_proshivka == 3)
                                    LimitLength = 4260;
                            LimitAdr = 4224;

                            prgBarStatusFlasher.Maximum = 4389;
                        }
                        else if (EnkmVersion.subver_microprogramms == 2)
                        {
                            // Under y = 2 ver_proshivka 2 and 3 give 10196, shorter than the 10212
                            // for ver_proshivka 1.
                            if (EnkmVersion.ver_proshivka == 1)
                                LimitLength = 10212;
                            else
                                if (EnkmVersion.ver_proshivka == 2)
                                    LimitLength = 10196;
                            else
                                if (EnkmVersion.ver_proshivka == 3)
                                    LimitLength = 10196;
                            LimitAdr = 10112;

                            prgBarStatusFlasher.Maximum = 10325;

                            btnSkvoznoiCanalPost.Enabled = true;
                            btnSkvoznoiCanalCancel.Enabled = true;
                            btnResetEnkm.Enabled = true;

                            btnSkvoznoiCanalPost.Visible = true;
                            btnSkvoznoiCanalCancel.Visible = true;
                            btnResetEnkm.Visible = true;

                            btnResetController.Visible = true;

                            gbSkvozKanal.Visible = true;

                            btnSkvoznoiCanalPost.Enabled = true;
                            btnSkvoznoiCanalCancel.Enabled = true;
                            btnResetEnkm.Enabled = true;

                            btnResetController.Enabled = true;
                            gbSkvozKanal.Enabled = true;
                        }

                    }
                }

                // The limits are copied even when o is null, so a reply without data passes on
                // whatever the fields last held.
                channel.LimitLength = LimitLength;
                channel.LimitAdr = LimitAdr;
            }
            else
                if (s == "Сохранение и разбор конфигурации...")
                {
                    // This branch is keyed on the exact status text rather than a command code, so
                    // the text the channel sends must match it character for character.
                    prgBarStatusFlasher.Value = 0;
                    lbStatusEvents.Items.Add(System.DateTime.Now + ": " + s);
                    lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;

                    try
                    {
                        // SavePath must be set before this status arrives; the HEX is written from
                        // channel.Buffer as the read left it.
                        CreateHEX(channel.Buffer, SavePath);
                        tbReadToEnkm.Text = SavePath;
                    }
                    catch(Exception ex)
                    {
                        // On failure the exception text is shown, the buffer goes to the fallback
                        // file under PathEXE instead, and the return skips parsing; an exception
                        // from this second write is not caught here and ends in channel_Events.
                        MessageBox.Show(String.Format("Невозможно сохранить файл ({0})", ex), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        CreateHEX(channel.Buffer, PathEXE + "\\Версии ЭНКМ\\Edit\\output.hex");
                        tbReadToEnkm.Text = PathEXE + "\\Версии ЭНКМ\\Edit\\output.hex";
                        return;
                    }
                    try
                    {
                        // Parsing uses the EnkmVersion from the latest serial-number reply,
                        // whatever that field held when this status arrived.
                        ReadBinaryEnkm(EnkmVersion, channel.Buffer);
                        // CreateNode_Output runs only after ReadBinaryEnkm succeeds; either one
                        // throwing gives the error status, with the exception itself discarded.
                        CreateNode_Output(EnkmVersion, defaultOutFolder);
                        lblStatusPortString.Text = "Сохранение и разбор конфигурации...   Успешно!";
                        lbStatusEvents.Items.Add(System.DateTime.Now + ": Сохранение и разбор конфигурации...   Успешно!");
                        lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;
                    }
                    catch
                    {
                        lblStatusPortString.Text = "Сохранение и разбор конфигурации...   Ошибка!";
                        lbStatusEvents.Items.Add(System.DateTime.Now + ": Сохранение и разбор конфигурации...   Ошибка!");
                        lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;
                    }
                }
                else
                {
                    // Any other event only logs its text with a timestamp and scrolls the list to
                    // it.
                    lbStatusEvents.Items.Add(System.DateTime.Now + ": " + s);
                    lbStatusEvents.SelectedIndex = lbStatusEvents.Items.Count - 1;
                }

        }

        /// <summary>
        /// Обработка кнопки> очистить все выделенные каналы в алгоритмах адаптивного опроса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChanAdaptAlgClear_Click(object sender, EventArgs e)
        {
            // Unchecks each entry in turn; SetItemChecked raises ItemCheck for every change it
            // makes.
            for (int j = 0; j < chListBoxChanAdaptAlg.Items.Count; j++)
            {
                chListBoxChanAdaptAlg.SetItemChecked(j, false);
            }
        }

        /// <summary>
        /// Обработка кнопки Выделить всё во всех каналах алгоритмах адаптивного опроса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChanAdaptAlgSelectAll_Click(object sender, EventArgs e)
        {
            // Checks each entry; the periodic and background handlers below do the same on their
            // own lists.
            for (int j = 0; j < chListBoxChanAdaptAlg.Items.Count; j++)
            {
                chListBoxChanAdaptAlg.SetItemChecked(j, true);
            }
        }

        /// <summary>
        /// Обработка кнопки> очистить все выделенные каналы в алгоритмах периодического опроса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChanPeriodAlgClear_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chListBoxChanPeriodAlg.Items.Count; j++)
            {
                chListBoxChanPeriodAlg.SetItemChecked(j, false);
            }
        }

        /// <summary>
        /// Обработка кнопки> Выделить всё во всех каналах алгоритмах периодического опроса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChanPeriodAlgSelectAll_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chListBoxChanPeriodAlg.Items.Count; j++)
            {
                chListBoxChanPeriodAlg.SetItemChecked(j, true);
            }
        }

        /// <summary>
        /// Обработка кнопки> Очистить все выделенные каналы в алгоритмах фонового опроса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChanFonScanAlgClear_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chListBoxChanFonScanAlg.Items.Count; j++)
            {
                chListBoxChanFonScanAlg.SetItemChecked(j, false);
            }
        }

        /// <summary>
        /// Обработка кнопки> Выделить всё в каналах фонового опроса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChanFonScanAlgSelectAll_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < chListBoxChanFonScanAlg.Items.Count; j++)
            {
                chListBoxChanFonScanAlg.SetItemChecked(j, true);
            }
        }


        /// <summary>
        /// Событие контролирования качества каналов
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chListBoxChanAdaptAlg_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int countChange = 0;

            for (int i = 0; i < chListBoxChanAdaptAlg.Items.Count; i++)
            {
                countChange++;
            }
        }


        /// <summary>
        /// Изменение количества групп для Query-команд измерения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudChanAmountGroupFor100Command_ValueChanged(object sender, EventArgs e)
        {
            if (panelChanCommand.Visible)
            {
                // indexChannel is the 1-based position of the selected node's parent minus the
                // number of port nodes, so channels follow ports in the tree: 4 ports and a parent
                // at index 5 give 2, read in the XML at channel index 1. SelectedNode and its
                // parent must exist.
                int indexChannel = (treeViewObject.SelectedNode.Parent.Index + 1) - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);

                // This combo holds groups 0 to Value, that is Value + 1 entries; it shrinks when
                // it has more and grows when it has fewer, and an equal count changes nothing.
                if (nudChanAmountGroupFor100Command.Value+1 < cmbChanListGroupFor100Command.Items.Count)
                {
                    // Example: 5 entries (groups 0 to 4) and Value 2 remove indexes 4 and 3; a
                    // selection on a removed index moves to index 2, the new last entry.
                    for (int i = cmbChanListGroupFor100Command.Items.Count-1; i > nudChanAmountGroupFor100Command.Value; i--)
                    {
                        if (cmbChanListGroupFor100Command.SelectedIndex == i)
                            cmbChanListGroupFor100Command.SelectedIndex = (int)nudChanAmountGroupFor100Command.Value;
                        cmbChanListGroupFor100Command.Items.RemoveAt(i);
                    }

                    // Then, in every group of the XML, this channel's query100 entries whose
                    // groupNo is above Value are deleted, matching what stays in the combo.
                    for (int j = 0; j < doc["enkmConfig"]["groups"].ChildNodes.Count; j++)
                    {
                        // Entries are removed from the end down, so no entry slides past the test.
                        for (int i = doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].ChildNodes.Count - 1; i >= 0; i--)
                        {
                            if (nudChanAmountGroupFor100Command.Value < Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].ChildNodes[i].Attributes["groupNo"].Value))
                            {
                                doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].ChildNodes[i]);
                            }
                        }
                    }

                    // When the part of enkmVersion before the first dot is 0, amount100 lives on
                    // the channel's query child; otherwise it lives on the channel node itself.
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1]["query"].Attributes["amount100"].Value = nudChanAmountGroupFor100Command.Value.ToString();
                    else
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1].Attributes["amount100"].Value = nudChanAmountGroupFor100Command.Value.ToString();
                }
                else if (nudChanAmountGroupFor100Command.Value+1 > cmbChanListGroupFor100Command.Items.Count)
                {
                    // Example: 5 entries and Value 6 add Группа 5 and Группа 6, so each name keeps
                    // matching its index; growing changes nothing in the XML except amount100.
                    for (int i = cmbChanListGroupFor100Command.Items.Count; i < nudChanAmountGroupFor100Command.Value+1; i++)
                    {
                        cmbChanListGroupFor100Command.Items.Add("Группа " + ((i)));
                    }
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1]["query"].Attributes["amount100"].Value = (nudChanAmountGroupFor100Command.Value).ToString();
                    else
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1].Attributes["amount100"].Value = (nudChanAmountGroupFor100Command.Value).ToString();
                }
            }
        }

        /// <summary>
        /// Изменение количества групп для Query-команд чтения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudChanAmountGroupFor101Command_ValueChanged(object sender, EventArgs e)
        {
            if (panelChanCommand.Visible)
            {
                int indexChannel = (treeViewObject.SelectedNode.Parent.Index + 1) - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);

                // Unlike the 100 combo this one holds exactly Value entries: 4 entries and Value 2
                // remove indexes 3 and 2, and Value 0 empties it.
                if (nudChanAmountGroupFor101Command.Value < cmbChanListGroupFor101Command.Items.Count)
                {
                    for (int i = cmbChanListGroupFor101Command.Items.Count; i > nudChanAmountGroupFor101Command.Value; i--)
                    {
                        if (cmbChanListGroupFor101Command.SelectedIndex == i-1)
                            cmbChanListGroupFor101Command.SelectedIndex = (int)nudChanAmountGroupFor101Command.Value;
                        cmbChanListGroupFor101Command.Items.RemoveAt(i-1);
                    }
                    // The same trim then runs over this channel's query101 entries in every group
                    // of the XML.
                    for (int j = 0; j < doc["enkmConfig"]["groups"].ChildNodes.Count; j++)
                    {
                        for (int i = doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query101"].ChildNodes.Count - 1; i >= 0; i--)
                        {
                            // Groups 0 to Value - 1 stay, as in the combo.
                            if (nudChanAmountGroupFor101Command.Value <= Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query101"].ChildNodes[i].Attributes["groupNo"].Value))
                            {
                                doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query101"].RemoveChild(doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query101"].ChildNodes[i]);
                            }
                        }
                    }
                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1]["query"].Attributes["amount101"].Value = (nudChanAmountGroupFor101Command.Value).ToString();
                    else
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1].Attributes["amount101"].Value = (nudChanAmountGroupFor101Command.Value).ToString();
                }
                else if (nudChanAmountGroupFor101Command.Value > cmbChanListGroupFor101Command.Items.Count)
                {
                    // Example: 2 entries and Value 4 add Группа 2 and Группа 3.
                    for (int i = cmbChanListGroupFor101Command.Items.Count; i < nudChanAmountGroupFor101Command.Value; i++)
                    {
                        cmbChanListGroupFor101Command.Items.Add("Группа " + ((i)));
                    }

                    if (doc["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[0] == "0")
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1]["query"].Attributes["amount101"].Value = (nudChanAmountGroupFor101Command.Value).ToString();
                    else
                        doc["enkmConfig"]["channels"].ChildNodes[indexChannel - 1].Attributes["amount101"].Value = (nudChanAmountGroupFor101Command.Value).ToString();
                }

            }
        }

        /// <summary>
        /// Установка списка каналов измерения согласно конфигурации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbChanListGroupFor100Command_SelectedValueChanged(object sender, EventArgs e)
        {
            // Runs only when the check list has items and a group is selected, so a cleared combo
            // never reaches the XML.
            if (!(chListBoxChan100Command.Items.Count == 0) && !(cmbChanListGroupFor100Command.SelectedIndex == -1))
            {
                int indexChannel = (treeViewObject.SelectedNode.Parent.Index + 1) - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);

                // All checks are cleared first, so only groups listed for the selected group
                // number end up checked.
                for (int i = 0; i < chListBoxChan100Command.Items.Count; i++)
                {
                    chListBoxChan100Command.SetItemChecked(i, false);
                }

                // k counts only groups whose descriptor type is not 3, so list item k stands for
                // the k-th such group; types 1, 3, 2 map items 0 and 1 to groups 0 and 2. The list
                // needs at least that many items, or SetItemChecked throws.
                int k = 0;

                // For type-3 groups nothing is shown, and any query100 entries for this channel
                // are deleted, so a change of selection also edits the document.
                for (int j = 0; j < doc["enkmConfig"]["groups"].ChildNodes.Count; j++)
                {
                    if (doc["enkmConfig"]["groups"].ChildNodes[j]["descriptor"].Attributes["type"].Value != "3")
                    {
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].ChildNodes.Count; i++)
                        {
                            // One matching groupNo is enough to check the item; break ends the
                            // scan of that group.
                            if (cmbChanListGroupFor100Command.SelectedIndex == Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].ChildNodes[i].Attributes["groupNo"].Value))
                            {
                                chListBoxChan100Command.SetItemChecked(k, true);
                                break;
                            }
                        }
                        k++;
                    }
                    else
                        if (doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].HasChildNodes)
                            doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query100"].RemoveAll();
                }
            }
        }

        /// <summary>
        /// Установка списка каналов чтения согласно конфигурации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbChanListGroupFor101Command_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!(chListBoxChan101Command.Items.Count == 0) && !(cmbChanListGroupFor101Command.SelectedIndex == -1))
            {
                int indexChannel = (treeViewObject.SelectedNode.Parent.Index + 1) - Convert.ToInt32(doc["enkmConfig"]["ports"].ChildNodes.Count);

                for (int i = 0; i < chListBoxChan101Command.Items.Count; i++)
                {
                    chListBoxChan101Command.SetItemChecked(i, false);
                }

                // Mirrors the 100 handler but counts only type-3 groups, so types 1, 3, 2 map item
                // 0 to group 1; it reads query101 and deletes nothing.
                int k = 0;
                for (int j = 0; j < doc["enkmConfig"]["groups"].ChildNodes.Count; j++)
                {
                    if (doc["enkmConfig"]["groups"].ChildNodes[j]["descriptor"].Attributes["type"].Value == "3")
                    {
                        for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query101"].ChildNodes.Count; i++)
                        {
                            if (cmbChanListGroupFor101Command.SelectedIndex == Convert.ToInt32(doc["enkmConfig"]["groups"].ChildNodes[j]["channels"].ChildNodes[indexChannel - 1]["query101"].ChildNodes[i].Attributes["groupNo"].Value))
                            {
                                chListBoxChan101Command.SetItemChecked(k, true);
                                break;
                            }
                        }
                        k++;
                    }
                }
            }
        }


        /// <summary>
        /// Cобытие добавления на форму групп программирования - контролирует корректность настроек
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbChanListGroupFor100Command_Click(object sender, EventArgs e)
        {
            ChanListGroupFor100CommandSave();
        }
    }
}
