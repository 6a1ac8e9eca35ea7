/*
 * Runs the main window of a device configurator. At load it wires the connection channel's events
 * and two timers onto the form, fills the connection combo boxes, and scans the template and
 * version folders to build the create menu and version lists. It then reads device types from
 * config.c3, matches them against the model XML files, and restores connection settings from
 * config.xml. The client combo follows channel.ListClients and channel.currentClient through data
 * binding plus handlers that marshal updates onto the UI thread. On closing, the connection
 * settings are written back to config.xml, the user is asked whether to save objects, and the
 * channel is disconnected.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using System.IO.Ports;
using System.Reflection;

using Enkms.Structurs;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        // Current client
        private EnkmClient currentSocket { get; set; }

        // Channels modules
        private Channels_modules.ChannelsMain channelsMain = new Channels_modules.ChannelsMain();
        private Channels_modules.Channel_SocketSettings channel_SocketSettings = new Channels_modules.Channel_SocketSettings();
        private Channels_modules.Channel_IEC104_Settings channel_IEC104_Settings = new Channels_modules.Channel_IEC104_Settings();
        private Channels_modules.Channel_ThroughtMode channel_ThroughtMode = new Channels_modules.Channel_ThroughtMode();
        private PanelIEC101 panelIEC101 = new PanelIEC101();

        ArrayList DeviceList = new ArrayList();                                                     //Лист имен моделей устройств под текущую конфигурацию

        /// <summary>
        /// The OpenPath entry of config.xml seeds both folderBrowser and openFile, and the SavePath
        /// entry seeds saveFile.
        /// </summary>
        SaveFileDialog saveFile = new SaveFileDialog();
        OpenFileDialog openFile = new OpenFileDialog();
        FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
        private List<ushort> PortAdressing = new List<ushort>();

        ArrayList objectFolder = new ArrayList();
        XmlDocument doc = new XmlDocument();
        XmlDocument newDoc = new XmlDocument();
        /// <summary>
        /// Holds config.xml: it is loaded at start or built by CreateConfigXml, and written back to
        /// disk by the closing handler.
        /// </summary>
        XmlDocument config = new XmlDocument();
        /// <summary>
        /// Stays an empty document when paramDict.xml is absent from the startup folder.
        /// </summary>
        XmlDocument ParamDict = new XmlDocument();

        int No = 0;
        uint ver_prosh = 0, len_prosh = 0;
        /// <summary>
        /// Both timers get their intervals and handlers in the load handler; the closing handler
        /// stops connect.
        /// </summary>
        System.Timers.Timer connect = new System.Timers.Timer();
        System.Timers.Timer serverTimer = new System.Timers.Timer();
        int currentRequestClient = 0;

        HexStructur hexStr = new HexStructur();
        EnkmStructur.Version LastEnkmVersion;
        public EnkmStructur.Version EnkmVersion;
        /// <summary>
        /// Connection object shared by the whole form: its events drive the client combo, and the
        /// closing handler calls its Disconnect.
        /// </summary>
        public Transport.RS232.ProtocolEnkm channel = new Transport.RS232.ProtocolEnkm();

        private System.ComponentModel.IContainer components = null;

        public EnkmConfigurator()
        {
            // PathEXE is set right after InitializeComponent and is the base of every file path
            // the load handler builds, so it has to be set before the form loads.
            InitializeComponent();
            PathEXE = Application.StartupPath;
        }

        private void CurrentClientUpdateEvent()
        {
            // BeginInvoke queues the assignment on the combo's UI thread, so this method can be
            // called from a thread other than the UI thread without touching the control directly.
            cmbClientsList.BeginInvoke((MethodInvoker) (() => cmbClientsList.SelectedItem = channel.currentClient));
        }
        private void ListClientUpdateEvent()
        {
            // The list object stays the same, so it is unbound first for the combo to show the change.
            cmbClientsList.BeginInvoke((MethodInvoker)(() => { cmbClientsList.DataSource = null; cmbClientsList.DataSource = channel.ListClients; cmbClientsList.DisplayMember = "Description"; }));
            // Queued after the rebinding on the same control, so the current client is selected
            // again once the new list is shown; resetting DataSource changes the selection.
            CurrentClientUpdateEvent();
        }

        private void EnkmConfigurator_Load(object sender, EventArgs e)
        {
            AllUnVisible();

            //Убираем закладки настроек каналов 2-й версии
            tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommandSettingsEnkm2);
            tabControlMainSettingsEnkm2.TabPages.Remove(tabPageAnswersSettingsEnkm3);
            tabControlMainSettingsEnkm2.TabPages.Remove(tabPageCommandSettingsEnkm3);
            tabControlMainSettingsEnkm2.TabPages.Remove(tabPageMessageSettingsEnkm3);

            // Client notifications from the channel go to the two update methods above, which hand
            // the work to the combo's UI thread.
            channel.CurrentClientUpdate += (o, ev) => CurrentClientUpdateEvent();
            channel.ListClientUpdate += (o, ev) => ListClientUpdateEvent();
            channel.Events += new Transport.RS232.IProtocolEnkmEventHandler(channel_Events);
            channel.GetSerialNumberEvent += (o, ev) => GetSerialNumberEvent();
            connect.Elapsed += new System.Timers.ElapsedEventHandler(connect_Elapsed);
            // The interval is in milliseconds: 10,000,000 ms is 10,000 s, about 2 h 47 min between
            // Elapsed events.
            connect.Interval = 10000000;
            connect.Start();
            serverTimer.Elapsed += new System.Timers.ElapsedEventHandler(serverTimer_Elapsed);
            // 30,000 ms gives an Elapsed event every 30 seconds; with no SynchronizingObject set
            // here, System.Timers.Timer raises it on a thread-pool thread, not the UI thread.
            serverTimer.Interval = 30000; 
            serverTimer.Start();
            cmbClientsList.DataSource = channel.ListClients;
            cmbClientsList.DataBindings.Clear();
            // Two-way binding: picking a client in the combo writes channel.currentClient back,
            // and a null selection is written as null.
            cmbClientsList.DataBindings.Add(new Binding("SelectedItem", channel, "currentClient", true) { DataSourceNullValue = null });

            this.Width += 100;

            FileInfo InfoParamDic = new FileInfo(PathEXE + "\\paramDict.xml");
            // Loaded only when the file exists, so a missing dictionary does not stop the form
            // from loading.
            if (InfoParamDic.Exists) ParamDict.Load(PathEXE + "\\paramDict.xml");

            // Сканирование доступных COM портов

            RefreshComPort();

            // Each combo gets its option list, and the default indexes below refer to positions in
            // these arrays.
            cmbPortBaudrate.Items.AddRange(bodPort);
            cmbGSMBaudrate.Items.AddRange(bodGSM);
            cmbComPortSpeed.Items.AddRange(bodPort);
            cmbParity.Items.AddRange(ParityPort);
            cmbConnectType.Items.AddRange(ConnectType);
            cmbType.Items.AddRange(Type);
            cmbTypeEnkm2.Items.AddRange(Type2);

            // The change handlers are detached while defaults are set, so the default selections
            // do not run them; they are attached again once all defaults are in place.
            cmbComPort.SelectedValueChanged -= new EventHandler(cmbComPort_SelectedValueChanged);
            cmbComPortSpeed.SelectedValueChanged -= new EventHandler(cmbComPortSpeed_SelectedValueChanged);
            try
            {
                // Throws when no COM port was listed; the empty catch leaves the combo with no
                // selection.
                cmbComPort.SelectedIndex = 0;
            }
            catch { }
            // Index 1 of bodPort is 9600, index 7 of bodGSM is 19200, parity index 1 is None, and
            // index 0 selects COM and GPRS in the other lists.
            cmbPortBaudrate.SelectedIndex = 1;
            cmbGSMBaudrate.SelectedIndex = 7;
            cmbComPortSpeed.SelectedIndex = 1;
            cmbParity.SelectedIndex = 1;
            cmbConnectType.SelectedIndex = 0;
            cmbType.SelectedIndex = 0;
            cmbTypeEnkm2.SelectedIndex = 0;
            cmbChanListGroupFor100Command.SelectedIndex = 0;
            cmbChanListGroupFor101Command.SelectedIndex = 0;
            cmbComPort.SelectedValueChanged += new EventHandler(cmbComPort_SelectedValueChanged);
            cmbComPortSpeed.SelectedValueChanged += new EventHandler(cmbComPortSpeed_SelectedValueChanged);


            panelMainEnkm.Visible = false;
            panelMainEnkm2.Visible = false;
            panelPort.Visible = false;
            panelChanTable.Visible = false;
            panelChanSetting.Visible = false;
            panelChanCommon.Visible = false;
            panelChanCommand.Visible = false;
            panelChanAlgoritm.Visible = false;
            panelRingProperties.Enabled = false;
            btnLoadToEnkm.Enabled = false;
            btnGroupDownEnkm2.Enabled = false;
            btnGroupUpEnkm2.Enabled = false;
            gbCOM.Visible = true;
            gbTcpServer.Visible = false;
            tbLoadToEnkm.Enabled = false;
            tbReadToEnkm.Enabled = false;
            btnLoadToEnkmFile.Enabled = false;
            btnReadToEnkmFile.Enabled = false;
            btnSkvoznoiCanalPost.Visible = false;
            btnSkvoznoiCanalCancel.Visible = false;
            btnResetEnkm.Visible = false;
            btnResetController.Visible = false;
            btnSkvoznoiCanalPost.Enabled = false;
            btnSkvoznoiCanalCancel.Enabled = false;
            btnResetEnkm.Enabled = false;
            btnResetController.Enabled = false;

            // Entry 0 stands for user settings; the entries after it are template names.
            cmbQuickSettihgsTemplate.Items.Add("Пользовательские настройки");

            DirectoryInfo _dir = new DirectoryInfo(PathEXE + "\\Шаблоны настроек");
            // The folder is created if absent, and GetFiles then returns an empty array for the
            // new folder.
            if (!_dir.Exists) Directory.CreateDirectory(PathEXE + "\\Шаблоны настроек");
            FileInfo[] _fileInfo = _dir.GetFiles("*.templ");

            for (int i = 0; i < _fileInfo.Length; i++)
            {
                // Only the text before the first dot is shown, so "A.templ" shows "A" and
                // "A.B.templ" also shows only "A".
                cmbQuickSettihgsTemplate.Items.Add(_fileInfo[i].Name.Split('.')[0]);
            }

            _dir = new DirectoryInfo(PathEXE + "\\Версии ЭНКМ");
            if (!_dir.Exists) Directory.CreateDirectory(PathEXE + "\\Версии ЭНКМ");
            _fileInfo = _dir.GetFiles("*.enkm");

            XmlDocument docVer = new XmlDocument();
            ToolStripMenuItem EnkmToolStripMenuItem;

            for (int i = 0; i < _fileInfo.Length; i++)
            {
                // Each version file needs an enkmConfig root with an enkmVersion attribute of at
                // least four dot-separated parts. The fourth part must parse as a byte (0–255), or
                // Convert.ToByte throws out of the load handler.
                docVer.Load(_fileInfo[i].DirectoryName + "\\" + _fileInfo[i].Name);
                string typeEnkm = "";
                string[] arrStr = docVer["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.');

                // Заполнение списка версий ЭНКМ и добавление пунктов в меню

                if (arrStr[0] == "0")
                {
                    if (arrStr[2] == "1")
                    {
                        typeEnkm = "1";
                        for (int j = 0; j < Convert.ToByte(docVer["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[3]); j++)
                        {
                            verEnkm1.Add(j + 1);
                            Array.Sort(verEnkm1.ToArray());
                        }
                    }
                    else
                    {
                        typeEnkm = "3";
                        for (int j = 0; j < Convert.ToByte(docVer["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[3]); j++)
                        {
                            verEnkm2.Add(j + 1);
                            Array.Sort(verEnkm2.ToArray());
                        }
                    }
                }
                else if (arrStr[0] == "25")
                {
                    // First part 25 is type 3. A third part of 1 adds 3..N to verEnkm3, so a
                    // fourth part of 5 adds 3, 4 and 5, and N of 2 or less adds nothing. A third
                    // part of 3 adds 0..N inclusive to verEnkm3_3, so 2 adds 0, 1 and 2. Other
                    // third parts add nothing.
                    typeEnkm = "3";
                    if (arrStr[2] == "1")
                    {
                        for (int j = 2; j < Convert.ToByte(docVer["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[3]); j++)
                        {
                            verEnkm3.Add(j+1);
                            Array.Sort(verEnkm3.ToArray());
                        }
                    }
                    else if (arrStr[2] == "3")
                    {
                        for (int j = 0; j <= Convert.ToByte(docVer["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[3]); j++)
                        {
                            verEnkm3_3.Add(j);
                            Array.Sort(verEnkm3_3.ToArray());
                        }
                    }
                }
                else if (arrStr[0] == "26")
                {
                    // First part 26 adds 0..N inclusive to verEnkm26_3_1, whatever the second and
                    // third parts are.
                    typeEnkm = "3";
                    for (int j = 0; j <= Convert.ToByte(docVer["enkmConfig"].Attributes["enkmVersion"].Value.ToString().Split('.')[3]); j++)
                    {
                        verEnkm26_3_1.Add(j);
                        Array.Sort(verEnkm26_3_1.ToArray());
                    }
                }

                // Only the first processed file passes this check. Its item is labelled by the
                // same type rules, except that first part 0 with a third part other than 1 or 2
                // leaves the text empty.
                if (cmsiCreateEnkm.DropDownItems.Count == 0)
                {
                    // Добавление пункта верси ЭНКМ
                    EnkmToolStripMenuItem = new ToolStripMenuItem();

                    cmsiCreateEnkm.DropDownItems.AddRange(new ToolStripItem[] {EnkmToolStripMenuItem});

                    // The item name is the file name without its extension, e.g. "cfg25.enkm"
                    // gives "cfg25".
                    EnkmToolStripMenuItem.Name = _fileInfo[i].Name.Replace(_fileInfo[i].Extension, "");
                    EnkmToolStripMenuItem.Size = new Size(159, 22);

                    if (arrStr[0] == "0")
                    {
                        if (arrStr[2] == "1") EnkmToolStripMenuItem.Text = "ЭНКМ-1 v" + arrStr[1] + "." + arrStr[2];
                        else if (arrStr[2] == "2") EnkmToolStripMenuItem.Text = "ЭНКМ-3 v" + arrStr[1] + "." + arrStr[2];
                    }
                    else if (arrStr[0] == "25")
                    {
                        EnkmToolStripMenuItem.Text = "ЭНКМ-3 v" + arrStr[1] + "." + arrStr[2];
                    }
                    else if (arrStr[0] == "26")
                    {
                        EnkmToolStripMenuItem.Text = "ЭНКМ-3 v" + arrStr[1] + "." + arrStr[2];
                    }
                    EnkmToolStripMenuItem.Image = imageList1.Images[1];
                    EnkmToolStripMenuItem.Click += new EventHandler(EnkmToolStripMenuItem_Click);
                }

                // Linear search for an item that already carries this file's label "ЭНКМ-<type>
                // v<second>.<third>"; j2 equal to the item count means no match. Files sharing
                // type and second and third parts therefore share one menu item, named after
                // whichever of them was enumerated first.
                int j2 = 0;
                while (j2 < cmsiCreateEnkm.DropDownItems.Count)
                {
                    if (("ЭНКМ-" + typeEnkm + " v" + arrStr[1] + "." + arrStr[2]) == cmsiCreateEnkm.DropDownItems[j2].Text)
                    {
                        break;
                    }
                    j2++;
                }
                // For the first file, the item added just above normally matches, so it is not
                // added twice.
                if (j2 == cmsiCreateEnkm.DropDownItems.Count)
                {
                    // Добавление пункта верси ЭНКМ
                    EnkmToolStripMenuItem = new ToolStripMenuItem();

                    cmsiCreateEnkm.DropDownItems.AddRange(new ToolStripItem[] { EnkmToolStripMenuItem });

                    EnkmToolStripMenuItem.Name = _fileInfo[i].Name.Replace(_fileInfo[i].Extension, "");
                    EnkmToolStripMenuItem.Size = new Size(159, 22);
                    // A first part other than 0, 25 or 26 leaves typeEnkm empty, giving a label
                    // such as "ЭНКМ- v1.2".
                    EnkmToolStripMenuItem.Text = "ЭНКМ-" + typeEnkm + " v" + arrStr[1] + "." + arrStr[2];
                    EnkmToolStripMenuItem.Image = imageList1.Images[1];
                    EnkmToolStripMenuItem.Click += new EventHandler(EnkmToolStripMenuItem_Click);
                }
            }

            // verEnkm1 and verEnkm2 fill the two config-version combos.
            cmbConfigVer.Items.AddRange(verEnkm1.ToArray());
            cmbConfigVerEnkm2.Items.AddRange(verEnkm2.ToArray());

            XmlDocument confun = new XmlDocument();

            try
            {
                // config.c3 is read from the startup folder; on failure, execution continues with
                // an empty <Config> node, as the catch below sets up.
                confun.Load(PathEXE + "\\config.c3");
            }
            catch
            {
                // After this message execution continues with an empty <Config> node, so no
                // device types are listed.
                MessageBox.Show("Файл настроек устройств config.c3 не найден...");
                confun.RemoveAll();
                confun.AppendChild(confun.CreateElement("Config"));
            }

            // One entry per child of <Config>, so an empty or missing config.c3 yields a
            // zero-length array.
            t_p = new type_param[confun["Config"].ChildNodes.Count];

            for (int i = 0; i < confun["Config"].ChildNodes.Count; i++)
            {
                // Each child needs tagDevice and typeId attributes, and typeId must fit in a byte.
                t_p[i].tag = confun["Config"].ChildNodes[i].Attributes["tagDevice"].Value;
                t_p[i].type = Convert.ToByte(confun["Config"].ChildNodes[i].Attributes["typeId"].Value);

                DirectoryInfo _dir1 = new DirectoryInfo(PathEXE + "\\Модели устройств");
                // The model folder is read again for every config entry, and each model file's
                // deviceModel tag attribute is compared with the entry's tagDevice.
                FileInfo[] _fileInfo1 = _dir1.GetFiles("*.xml");

                for (int j = 0; j < _fileInfo1.Length; j++)
                {
                    XmlDocument conf = new XmlDocument();
                    conf.Load(PathEXE + "\\Модели устройств\\" + _fileInfo1[j].Name);

                    // The first matching model file fills the rest of the entry and stops the
                    // scan; with no match, name, PC, parameter count and versia are left unset.
                    if (t_p[i].tag == conf["deviceModel"].Attributes["tag"].Value)
                    {
                        t_p[i].name = _fileInfo1[j].Name;
                        // PC joins modelName and version with no separator, e.g. "RTU" and "2"
                        // give "RTU2".
                        t_p[i].PC = conf["deviceModel"].Attributes["modelName"].Value + conf["deviceModel"].Attributes["version"].Value;
                        t_p[i].type_parametrsNumber = Convert.ToByte(confun["Config"].ChildNodes[i].Attributes["parameter"].Value);
                        t_p[i].versia = Convert.ToInt32(confun["Config"].ChildNodes[i].Attributes["versia"].Value);
                        break;
                    }
                }
            }

            // Element 0 is the program path, so element 1 is the first command-line argument,
            // taken as a file to open at start.
            string[] prgs = Environment.GetCommandLineArgs();

            if (prgs.Length > 1)
            {
                AddEnkmFromFile(new FileInfo(prgs[1]), 0);
            }

            try
            {
                // This relative path resolves against the current working directory, while the
                // closing handler saves to the startup folder.
                config.Load("config.xml");
            }
            catch
            {
                // Builds the default settings tree in memory; only the closing handler writes it
                // to disk.
                CreateConfigXml();
            }

            try
            {
                // Each setting has its own try, so a missing node or attribute, or a value the
                // control rejects, leaves only that control unchanged. These run after the change
                // handlers were attached again, so a stored port or speed that differs from the
                // default reaches those handlers.
                cmbComPort.SelectedItem = config["EnkmSettings"]["Connection"]["RS485"].Attributes["port"].Value.ToString();
            }
            catch { }
            try
            {
                cmbComPortSpeed.SelectedItem = config["EnkmSettings"]["Connection"]["RS485"].Attributes["baudrate"].Value.ToString();
            }
            catch { }
            try
            {
                cmbParity.SelectedItem = config["EnkmSettings"]["Connection"]["RS485"].Attributes["parity"].Value.ToString();
            }
            catch { }
            try
            {
                tbTcpAddress.Text = config["EnkmSettings"]["Connection"]["TCP"].Attributes["ip"].Value.ToString();
            }
            catch { }
            try
            {
                tbTcpTunnelAddress.Text = config["EnkmSettings"]["Connection"]["TCP"].Attributes["serverTunnelIp"].Value.ToString();
            }
            catch { }
            try
            {
                // NumericUpDown throws when the value is outside its Minimum–Maximum range, and
                // Convert.ToUInt16 throws above 65535; in either case the control keeps its value.
                nudTcpServerPort.Value = Convert.ToUInt16(config["EnkmSettings"]["Connection"]["TCP"].Attributes["serverPort"].Value.ToString());
            }
            catch { }
            try
            {
                nudTcpPortTunnel.Value = Convert.ToUInt16(config["EnkmSettings"]["Connection"]["TCP"].Attributes["serverTunnelPort"].Value.ToString());
            }
            catch { }
            try
            {
                nudTcpClientPort.Value = Convert.ToUInt16(config["EnkmSettings"]["Connection"]["TCP"].Attributes["clientPort"].Value.ToString());
            }
            catch { }
            try
            {
                nudRingNumber.Value = Convert.ToUInt64(config["EnkmSettings"]["Connection"]["CSD"].Attributes["ringNumber"].Value.ToString());
            }
            catch { }
            try
            {
                // OpenPath seeds both the folder browser and the open dialog.
                folderBrowser.SelectedPath = config["EnkmSettings"]["OpenPath"].Attributes["path"].Value.ToString();
            }
            catch { }
            try
            {
                saveFile.InitialDirectory = config["EnkmSettings"]["SavePath"].Attributes["path"].Value.ToString();
            }
            catch { }
            try
            {
                openFile.InitialDirectory = config["EnkmSettings"]["OpenPath"].Attributes["path"].Value.ToString();
            }
            catch { }
            
            // Доп. опции

            toolTip1.SetToolTip(lbl104ProtocolTimer1, "Таймер 1");
            // The label and its input share each tooltip, so hovering over either one shows it.
            toolTip1.SetToolTip(nud104ProtocolTimer1, "Таймер 1");

            toolTip1.SetToolTip(lbl104ProtocolTimer2, "Таймер 2");
            toolTip1.SetToolTip(nud104ProtocolTimer2, "Таймер 2");

            toolTip1.SetToolTip(lbl104ProtocolTimer3, "Таймер 3");
            toolTip1.SetToolTip(nud104ProtocolTimer3, "Таймер 3");

            toolTip1.SetToolTip(lbl104ProtocolMaxNumbrOfMessage, "Максимальное количество сообщений, которые ЭНКМ посылает до подтверждения");
            toolTip1.SetToolTip(nud104ProtocolMaxNumbrOfMessage, "Максимальное количество сообщений, которые ЭНКМ посылает до подтверждения");

            toolTip1.SetToolTip(lbl104ProtocolNumbrOfUnconMessage, "Количество входящих сообщений, которые ЭНКМ не подтверждает до таймаута t2");
            toolTip1.SetToolTip(nud104ProtocolNumbrOfUnconMessage, "Количество входящих сообщений, которые ЭНКМ не подтверждает до таймаута t2");
        }

        /// <summary>
        /// Refills cmbComPort with the system's serial ports in numeric order and drops names that
        /// do not start with COM. Any exception during the scan switches to a fixed list of COM1 to
        /// COM254.
        /// </summary>
        private void RefreshComPort()
        {
            cmbComPort.Items.Clear();
            ArrayList explicitPorts = new ArrayList();
            ArrayList auxPorts = new ArrayList();

            try
            {

                string[] portNames = SerialPort.GetPortNames();

                foreach (string port in portNames)
                {
                    explicitPorts.Add(port);
                }

                foreach (string port in explicitPorts)
                {
                    try
                    {
                        // Substring throws for names shorter than three characters, and the catch
                        // skips them.
                        if (port.Substring(0, 3) == "COM")
                            auxPorts.Add(port);
                    }
                    catch { }
                }

                string[] finalPorts = new string[auxPorts.Count];
                string[] strPorts = new string[auxPorts.Count];
                int[] auxInt = new int[auxPorts.Count];

                for (int i = 0; i < auxPorts.Count; i++)
                {
                    finalPorts[i] = auxPorts[i].ToString();
                    try
                    {
                        // The numeric suffix is what gets sorted, so COM10, COM3 and COM2 become
                        // 2, 3, 10 and are listed as COM2, COM3, COM10, unlike a string sort. A
                        // suffix that does not parse stays 0.
                        auxInt[i] = Convert.ToInt32(auxPorts[i].ToString().Substring(3));
                    }
                    catch { }
                }

                Array.Sort(auxInt);

                for (int i = 0; i < explicitPorts.Count; i++)
                {
                    strPorts[i] = "COM" + auxInt[i].ToString();
                }

                cmbComPort.Items.AddRange(strPorts);

            }
            catch
            {
                explicitPorts.Clear();
                // i runs from 1 to 254, giving COM1 through COM254.
                for (int i = 1; i < 255; i++)
                {
                    explicitPorts.Add(String.Format("COM{0}", i));
                }
                cmbComPort.Items.AddRange(explicitPorts.ToArray());
            }
        }

        private void CreateConfigXml()
        {
            try
            {
                XmlElement rootNode = config.CreateElement("EnkmSettings");
                config.AppendChild(rootNode);
                XmlElement saveNode = config.CreateElement("SavePath");
                XmlAttribute newAtt = config.CreateAttribute("path");
                saveNode.Attributes.Append(newAtt).Value = PathEXE;
                config["EnkmSettings"].AppendChild(saveNode);
                XmlElement openNode = config.CreateElement("OpenPath");
                XmlAttribute att = config.CreateAttribute("path");
                openNode.Attributes.Append(att).Value = PathEXE;
                config["EnkmSettings"].AppendChild(openNode);
                XmlElement connectNode = config.CreateElement("Connection");

                XmlElement RS485Node = config.CreateElement("RS485");
                XmlAttribute att1 = config.CreateAttribute("port");
                XmlAttribute att2 = config.CreateAttribute("baudrate");
                XmlAttribute att3 = config.CreateAttribute("parity");

                XmlElement TCPNode = config.CreateElement("TCP");
                XmlAttribute att4 = config.CreateAttribute("ip");
                XmlAttribute att10 = config.CreateAttribute("serverTunnelIp");
                XmlAttribute att6 = config.CreateAttribute("serverPort");
                XmlAttribute att5 = config.CreateAttribute("serverTunnelPort");
                XmlAttribute att7 = config.CreateAttribute("clientPort");

                XmlElement CSDNode = config.CreateElement("CSD");
                XmlAttribute att8 = config.CreateAttribute("ringNumber");

                RS485Node.Attributes.Append(att1).Value = "COM1";
                RS485Node.Attributes.Append(att2).Value = "9600";
                RS485Node.Attributes.Append(att3).Value = "Even";

                TCPNode.Attributes.Append(att4).Value = "127.0.0.1";
                TCPNode.Attributes.Append(att10).Value = "127.0.0.1";
                // 2404 is the standard IEC 60870-5-104 TCP port.
                TCPNode.Attributes.Append(att6).Value = "2404";
                TCPNode.Attributes.Append(att5).Value = "2404";
                TCPNode.Attributes.Append(att7).Value = "2404";

                CSDNode.Attributes.Append(att8).Value = "89210000000";


                connectNode.AppendChild(RS485Node);
                connectNode.AppendChild(TCPNode);
                connectNode.AppendChild(CSDNode);
                config["EnkmSettings"].AppendChild(connectNode);
            }
            catch { }
        }

        /// <summary>
        /// Copies the connection controls back into config and saves it, then asks whether to save
        /// the open objects.
        /// </summary>
        private void EnkmConfigurator_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing is selected, so ToString throws and the stored
                // port is kept.
                config["EnkmSettings"]["Connection"]["RS485"].Attributes["port"].Value = cmbComPort.SelectedItem.ToString();
            }
            catch { }
            try
            {
                config["EnkmSettings"]["Connection"]["RS485"].Attributes["baudrate"].Value = cmbComPortSpeed.SelectedItem.ToString();
            }
            catch { }
            try
            {
                // A missing attribute makes Attributes[...] return null and the assignment throw;
                // the catch then appends the attribute with the current value.
                config["EnkmSettings"]["Connection"]["TCP"].Attributes["ip"].Value = tbTcpAddress.Text;
            }
            catch
            {
                XmlAttribute att = config.CreateAttribute("ip");
                config["EnkmSettings"]["Connection"]["TCP"].Attributes.Append(att).Value = tbTcpAddress.Text;
            }
            try
            {
                config["EnkmSettings"]["Connection"]["TCP"].Attributes["serverTunnelIp"].Value = tbTcpTunnelAddress.Text;
            }
            catch
            {
                XmlAttribute att = config.CreateAttribute("serverTunnelIp");
                config["EnkmSettings"]["Connection"]["TCP"].Attributes.Append(att).Value = tbTcpTunnelAddress.Text;
            }
            try
            {
                config["EnkmSettings"]["Connection"]["TCP"].Attributes["serverPort"].Value = nudTcpServerPort.Value.ToString();
            }
            catch
            {
                XmlAttribute att = config.CreateAttribute("serverPort");
                config["EnkmSettings"]["Connection"]["TCP"].Attributes.Append(att).Value = nudTcpServerPort.Value.ToString();
            }
            try
            {
                config["EnkmSettings"]["Connection"]["TCP"].Attributes["serverTunnelPort"].Value = nudTcpPortTunnel.Value.ToString();
            }
            catch
            {
                XmlAttribute att = config.CreateAttribute("serverTunnelPort");
                config["EnkmSettings"]["Connection"]["TCP"].Attributes.Append(att).Value = nudTcpPortTunnel.Value.ToString();
            }
            try
            {
                config["EnkmSettings"]["Connection"]["TCP"].Attributes["clientPort"].Value = nudTcpClientPort.Value.ToString();
            }
            catch
            {
                XmlAttribute att = config.CreateAttribute("clientPort");
                config["EnkmSettings"]["Connection"]["TCP"].Attributes.Append(att).Value = nudTcpClientPort.Value.ToString();
            }
            try
            {
                // When the CSD node or its attribute is absent, a new CSD node is appended holding
                // the default number, not the control's value.
                config["EnkmSettings"]["Connection"]["CSD"].Attributes["ringNumber"].Value = nudRingNumber.Value.ToString();
            }
            catch
            {
                XmlElement csdNode = config.CreateElement("CSD");
                XmlAttribute att = config.CreateAttribute("ringNumber");
                csdNode.Attributes.Append(att).Value = "89210000000";
                config["EnkmSettings"]["Connection"].AppendChild(csdNode);
            }
            try
            {
                config["EnkmSettings"]["OpenPath"].Attributes["path"].Value = folderBrowser.SelectedPath.ToString();
            }
            catch { }
            try
            {
                config["EnkmSettings"]["SavePath"].Attributes["path"].Value = saveFile.InitialDirectory.ToString();
            }
            catch { }
            try
            {
                // OpenPath is written twice, and the open dialog's directory, written last, is
                // what gets saved.
                config["EnkmSettings"]["OpenPath"].Attributes["path"].Value = openFile.InitialDirectory.ToString();
            }
            catch { }
            try
            {
                // Settings are saved before the prompt below, so they persist even when closing is
                // cancelled.
                config.Save(Application.StartupPath + "\\config.xml");
            }
            catch { }

            switch (MessageBox.Show("Сохранить изменения объектов?", "Конфигуратор ЭНКМ", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // saveXmlAllClose returning false keeps the form open.
                    if (!saveXmlAllClose())
                        e.Cancel = true;
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
                case DialogResult.No:
                    break;
            }

            // Runs whatever the dialog answer was, so a cancelled close still disconnects the
            // channel and stops the connect timer.
            channel.Disconnect();

            connect.Stop();
        }

        ArrayList ar = new ArrayList();

        /// <summary>
        /// Config-version numbers collected from the version files in the load handler, one list
        /// per version family.
        /// </summary>
        ArrayList verEnkm1 = new ArrayList();
        ArrayList verEnkm2 = new ArrayList();
        ArrayList verEnkm3 = new ArrayList();
        ArrayList verEnkm3_3 = new ArrayList();
        ArrayList verEnkm26_3_1 = new ArrayList();

        private string StatusCommand = "";
        private string defaultOutFolder = "output";

        /// <summary>
        /// Option arrays for the combos; the default selections in the load handler index into
        /// them.
        /// </summary>
        string[] bodPort = { "4800", "9600", "14400", "19200", "28800", "38400", "57600", "115200" };
        string[] bodGSM = { "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "28800", "38400", "57600", "115200" };
        string[] ParityPort = { "Even", "None", "Odd" };
        string[] SocketProtocol = { "IEC104", "Сквозной режим" };
        string[] Select_eth_port = { "gprs port", "ethernet port" };
        string[] ConnectType = { "COM", "TCPClient", "TCPServer", "CSD" };
        string[] Type = { "GPRS", "CSD" };
        string[] Type2 = { "GPRS" };

        int SerNum = 0;
        string IDgroup = "";
        string TypeGroup = "";

        ArrayList data = new ArrayList();
        System.Collections.ArrayList ar2 = new ArrayList();

        String File_name = String.Empty;

        byte[] arr = new byte[6000];

        string typeConnect = "";
        Enkms.Structurs.HexStructur ver = new Enkms.Structurs.HexStructur();

        int X_coord = -1;
        int Y_coord = -1;
        bool clicer = false;

        string koef_scale = "";

        int[] CellValueChange = new int[2];//для списка каналов
        string cellbeforvaluer = "";
    }
}
