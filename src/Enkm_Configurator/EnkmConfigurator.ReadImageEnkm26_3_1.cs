/*
 * Turns a raw configuration image read from the device or from a hex file into the XML
 * configuration document that the rest of the form edits, and starts the serial requests that read
 * such an image. HexToXml parses the hex file and picks a reader from the device id and version
 * fields. For device 26, version 3, ReadBinaryEnkm26_3_1 decodes the bytes into an Enkm26_3_1
 * object, loads the matching XML template from the "Версии ЭНКМ" folder next to the program, and
 * overwrites the template's attributes and lists section by section. The button handlers clear the
 * channel's command stack, queue the needed commands and send the serial-number request first.
 */
using System;

using System.Windows.Forms;
using Transport.RS232;
using Transport.RS232.Protocol;
using Transport.RS232.Protocol.ProtocolEnkm;
using System.Xml;
using System.Xml.XPath;
using Enkms.Structurs;
using Enkms.Devices;
using System.Collections;
using System.Text;

namespace Enkm_Configurator
{
    /// <summary>
    /// Form Configurator
    /// </summary>
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {        
        #region declaration    

        /// <summary>
        /// Returns the filled document and also stores it in the form's newDoc field. The XML is
        /// built only when enkm.ReadBin accepts the bytes; otherwise the freshly created empty
        /// document is returned. Any exception while filling shows one error box, and the document
        /// is returned as far as it was filled.
        /// </summary>
        private XmlDocument ReadBinaryEnkm26_3_1(Enkms.Structurs.EnkmStructur.Version vers, ArrayList bin)
        {
            newDoc = new XmlDocument();
            // The version read from the hex header goes to the constructor, so the parser already
            // knows the firmware variant before it reads the bytes.
            Enkm26_3_1 enkm = new Enkm26_3_1(vers);
            
            try
            {
                if (enkm.ReadBin(bin))
                {
                    try
                    {
                        // The template name comes from the version read out of the bytes, e.g.
                        // ver_microprogramms 3 and subver_microprogramms 1 load "ЭНКМ-3
                        // v3.1.enkm". Each later step only overwrites or extends nodes that this
                        // template already has.
                        newDoc.Load(PathEXE + "\\Версии ЭНКМ\\" + "ЭНКМ-3 v" + enkm.version.ver_microprogramms + "." + enkm.version.subver_microprogramms + ".enkm");
                    }
                    catch (Exception)
                    {
                        // Execution goes on after this warning. The document is still empty, so
                        // the next root lookup returns null and the first attribute write throws
                        // into the outer catch, which shows a second, error message.
                        MessageBox.Show(this, "Данная модель ЭНКМ не поддерживается", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Cursor = Cursors.Default;
                    }
                    //атрибуты корневого тэга
                    newDoc["enkmConfig"].Attributes["DateVer"].Value = string.Format("{0}.{1}.{2}", (enkm.data_proshivka / 1000000 % 100).ToString().PadLeft(2, '0'), (enkm.data_proshivka / 10000 % 100).ToString().PadLeft(2, '0'), (enkm.data_proshivka % 10000).ToString().PadLeft(4, '0'));
                    // DateVer, set just above, splits data_proshivka as decimal digits: 12345678
                    // gives "12.34.5678", with the first two fields padded to two digits and the
                    // last to four. enkmVersion joins the device id and three version numbers with
                    // dots.
                    newDoc["enkmConfig"].Attributes["enkmVersion"].Value = enkm.version.id_device.ToString() + "." + enkm.version.ver_microprogramms.ToString() + "." + enkm.version.subver_microprogramms.ToString() + "." + enkm.version.ver_proshivka.ToString();
                    newDoc["enkmConfig"].Attributes["commentEnkm"].Value = enkm.string_of_location;
                    newDoc["enkmConfig"]["common"].Attributes["select0506_skvoznoi"].Value = enkm.csd_gprs.select0506_skvoznoi.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_104"].Value = enkm.csd_gprs.enable_104.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value = enkm.csd_gprs.enable_directGSM_485.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_log_ppp_packets"].Value = enkm.csd_gprs.enable_log_ppp_packets.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_log_IPppp_packets"].Value = enkm.csd_gprs.enable_log_IPppp_packets.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value = enkm.TCP_without_receive_Timeout.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["user_name_string"].Value = enkm.user_name_string;
                    newDoc["enkmConfig"]["common"].Attributes["password_string"].Value = enkm.password_string;
                    // Older templates may lack this attribute. The Attributes indexer then returns
                    // null, the .Value write throws, and the catch creates the attribute and
                    // appends it with the same value. The same pattern is used for
                    // send_synh_on_port and the two disable_background attributes.
                    try
                    {
                        newDoc["enkmConfig"]["common"].Attributes["enable_synh_without_GPS"].Value = enkm.time_refresh.enable_synh_without_GPS.ToString();
                    }
                    catch
                    {
                        XmlAttribute attribute = newDoc.CreateAttribute("enable_synh_without_GPS");
                        newDoc["enkmConfig"]["common"].Attributes.Append(attribute).Value = enkm.time_refresh.enable_synh_without_GPS.ToString();
                    }
                   
                    //modem
                    newDoc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value = enkm.repeat_answer.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["resetCommand"].Value = enkm.reset_command_.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value = enkm.BaudRateGSM.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value = enkm.TIMEOUT_TCP_MODBUS.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value = enkm.shift_from_UTC.ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["enable_PING"].Value = enkm.Ping.enable_PING.ToString();
                    // The ping values are stored with fixed offsets and shown with them added
                    // back. For example, a stored ping_wait_time of 0 is written as 5,
                    // unanswer_ping 0 as 3, and ping_time or reset_time 0 as 1.
                    newDoc["enkmConfig"]["ping"].Attributes["ping_time"].Value = (enkm.Ping.ping_time + 1).ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["ping_wait_time"].Value = (enkm.Ping.ping_wait_time + 5).ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["unanswer_ping"].Value = (enkm.Ping.unanswer_ping + 3).ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["progressive_reset"].Value = enkm.Ping.progressive_reset.ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["reset_time"].Value = (enkm.Ping.reset_time + 1).ToString();
                    uint adress = Convert.ToUInt32(enkm.Ping.PING_adr);
                    newDoc["enkmConfig"]["ping"].Attributes["PING_adr"].Value = string.Format("{0}.{1}.{2}.{3}", (adress >> 24) & 0xFF, (adress >> 16) & 0xFF, (adress >> 8) & 0xFF, (adress) & 0xFF);
                    newDoc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value = enkm.RING_timeout.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value = enkm.NO_CARRIER_answer_.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["TU_wait_ring_modem"].Value = enkm.TU_wait_ring_modem.ToString();
                    
                    //programming_Wismo
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["PPP_state"].Value = enkm.programming_Wismo.PPP_state.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["RING_state"].Value = enkm.programming_Wismo.RING_state.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["close_soket"].Value = enkm.programming_Wismo.close_soket.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["wait_Ring_state"].Value = enkm.programming_Wismo.wait_Ring_state.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["timeout_min"].Value = enkm.programming_Wismo.timeout_min.ToString();
                    // The number of CommandNo slots comes from the template's socket children, not
                    // from the device. Slot i takes command_doing[i], so the array must have at
                    // least as many entries as the template has children.
                    for (int i = 0; i < newDoc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes.Count; i++)
                    {
                        newDoc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes[i].Attributes["CommandNo"].Value = enkm.programming_Wismo.command_doing[i].ToString();
                    }

                    //answers
                    newDoc["enkmConfig"]["answers"].RemoveAll();
                    // The template's answers were cleared just above, so the list is rebuilt with
                    // exactly numb_of_answer entries. Each entry is numbered from 1 and carries
                    // its length and answer_rec text.
                    for (int i = 0; i < enkm.numb_of_answer; i++)
                    {
                        XmlElement answer = newDoc.CreateElement("answer");
                        XmlAttribute answerNo = newDoc.CreateAttribute("answerNo");
                        XmlAttribute answer_length = newDoc.CreateAttribute("length");
                        XmlAttribute answer_note = newDoc.CreateAttribute("note");
                        // AppendChild on a node that is already the last child moves it to the
                        // same place and returns it. Repeating the call therefore adds one
                        // attribute per line to a single answer element without creating
                        // duplicates.
                        newDoc["enkmConfig"]["answers"].AppendChild(answer).Attributes.Append(answerNo).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(answer).Attributes.Append(answer_length).Value = enkm.Answer[i].answer_length.ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(answer).Attributes.Append(answer_note).Value = enkm.Answer[i].answer_rec.ToString();
                    }


                    //commands
                    newDoc["enkmConfig"]["commands"].RemoveAll();
                    // Commands are rebuilt the same way, numbered from 1. Each command gets a
                    // state_sockets child that holds its transition list.
                    for (int i = 0; i < enkm.numb_of_command; i++)
                    {
                        XmlElement command = newDoc.CreateElement("command");
                        XmlAttribute id = newDoc.CreateAttribute("commandNo");
                        XmlAttribute length = newDoc.CreateAttribute("length");
                        XmlAttribute note = newDoc.CreateAttribute("note");
                        XmlAttribute count_to_reset = newDoc.CreateAttribute("count_to_reset");
                        XmlAttribute time = newDoc.CreateAttribute("time");
                        XmlElement state_sockets = newDoc.CreateElement("state_sockets");
                        newDoc["enkmConfig"]["commands"].AppendChild(command).Attributes.Append(id).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(command).Attributes.Append(length).Value = enkm.Command[i].command_length.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(command).Attributes.Append(note).Value = enkm.Command[i].command_send.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(command).Attributes.Append(count_to_reset).Value = enkm.Command[i].count_to_reset.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(command).Attributes.Append(time).Value = enkm.Command[i].command_timeout.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(command).AppendChild(state_sockets);
                        // The transition array has a fixed size. An entry with both num_answer and
                        // new_status equal to zero ends the list, so for entries
                        // {(2,5),(0,0),(3,1)} only the first is written.
                        for (int j = 0; j < enkm.Command[i].select_next_state.Length; j++)
                        {
                            if(enkm.Command[i].select_next_state[j].num_answer == 0 && enkm.Command[i].select_next_state[j].new_status == 0)
                            {break;}
                            XmlElement state = newDoc.CreateElement("state");
                            XmlAttribute num_answer = newDoc.CreateAttribute("num_answer");
                            XmlAttribute time_to_next_command = newDoc.CreateAttribute("time_to_next_command");
                            XmlAttribute new_status = newDoc.CreateAttribute("new_status");
                            newDoc["enkmConfig"]["commands"].AppendChild(command).AppendChild(state_sockets).AppendChild(state).Attributes.Append(num_answer).Value = enkm.Command[i].select_next_state[j].num_answer.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(command).AppendChild(state_sockets).AppendChild(state).Attributes.Append(time_to_next_command).Value = enkm.Command[i].select_next_state[j].time_to_next_command.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(command).AppendChild(state_sockets).AppendChild(state).Attributes.Append(new_status).Value = enkm.Command[i].select_next_state[j].new_status.ToString();
                        }
                    }


                    //messages
                    newDoc["enkmConfig"]["messages"].RemoveAll();
                    // Messages are rebuilt in the same way. Their length and text come from the
                    // embedded Mess record, which has the same shape as an answer.
                    for (int i = 0; i < enkm.numb_of_message; i++)
                    {
                        XmlElement message = newDoc.CreateElement("message");
                        XmlAttribute messageNo = newDoc.CreateAttribute("messagesNo");
                        XmlAttribute length = newDoc.CreateAttribute("length");
                        XmlAttribute note = newDoc.CreateAttribute("note");
                        XmlAttribute new_status = newDoc.CreateAttribute("new_status");
                        XmlAttribute message_timeout = newDoc.CreateAttribute("message_timeout");
                        newDoc["enkmConfig"]["messages"].AppendChild(message).Attributes.Append(messageNo).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(message).Attributes.Append(length).Value = enkm.Message_[i].Mess.answer_length.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(message).Attributes.Append(note).Value = enkm.Message_[i].Mess.answer_rec.ToString();
                        // A new_status byte of 255 is written as -1, so the XML shows "no status
                        // change" as a negative number. Every other byte is written as its value.
                        newDoc["enkmConfig"]["messages"].AppendChild(message).Attributes.Append(new_status).Value = ((enkm.Message_[i].new_status != Convert.ToByte(255)) ? (int)enkm.Message_[i].new_status : -1).ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(message).Attributes.Append(message_timeout).Value = enkm.Message_[i].message_timeout.ToString();
                    }

                                //protocol104
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer1"].Value = enkm.TIMER1.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer2"].Value = enkm.TIMER2.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer3"].Value = enkm.TIMER3.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value = enkm.EPHEMERAL_PORT_START.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value = enkm.EPHEMERAL_PORT_END.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value = enkm.max_numbr_of_message.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value = enkm.numbr_of_uncon_message.ToString();
                    // MyIP_Eth uses the same octet split as PING_adr: the high byte becomes the
                    // first number.
                    uint myIp = Convert.ToUInt32(enkm.MyIP_Eth);
                    newDoc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value = string.Format("{0}.{1}.{2}.{3}", (myIp >> 24) & 0xFF, (myIp >> 16) & 0xFF, (myIp >> 8) & 0xFF, (myIp) & 0xFF);
                   
                    //ports and devices
                    if (enkm.amount_ == 0)
                    {
                        // When the image lists no devices, the method returns here. The ports,
                        // devices, channels and internal-measurement sections then keep the
                        // template's values, while the sections above hold the values read from
                        // the device.
                        MessageBox.Show("Прошивка по умолчанию", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return newDoc;
                    }
                    // Only the first two port nodes get speed, parity and sync settings from the
                    // image. Every port node, including any beyond the second, has its devices
                    // list emptied before the devices are redistributed below.
                    for (int i = 0; i < newDoc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                    {
                        if (i == 0)
                        {
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = enkm.BaudRate485.ToString();
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["Uart_485_even"].Value = enkm.time_refresh.Uart1_485_even.ToString();
                            // Whether these port attributes are written depends on the firmware
                            // version that was just read.
                            if (enkm.version.ver_proshivka != 0)
                            {
                                // send_synh_on_port1 is written only when ver_proshivka is
                                // nonzero, and the attribute is added if the template lacks it.
                                try
                                {
                                    newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["send_synh_on_port"].Value = enkm.time_refresh.send_synh_on_port1.ToString();
                                }
                                catch
                                {
                                    XmlAttribute attribute = newDoc.CreateAttribute("send_synh_on_port");
                                    newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes.Append(attribute).Value = enkm.time_refresh.send_synh_on_port1.ToString();
                                }
                            }
                        }
                        else if (i == 1)
                        {
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = enkm.BaudRate485_2.ToString();
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["Uart_485_even"].Value = enkm.time_refresh.Uart2_485_even.ToString();
                            // This is the second-port counterpart of the check above and uses
                            // send_synh_on_port2.
                            if (enkm.version.ver_proshivka != 0)
                            {
                                try
                                {
                                    newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["send_synh_on_port"].Value = enkm.time_refresh.send_synh_on_port2.ToString();
                                }
                                catch
                                {
                                    XmlAttribute attribute = newDoc.CreateAttribute("send_synh_on_port");
                                    newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes.Append(attribute).Value = enkm.time_refresh.send_synh_on_port2.ToString();
                                }
                            }
                            
                        }
                        // This clears the template's device entries before the loop below appends
                        // the ones read from the image. Without it, template devices would remain
                        // next to the real ones.
                        newDoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].RemoveAll();
                    }
                    // Devices are numbered 1..amount_ in image order, whichever port each one
                    // belongs to.
                    for (int i = 0; i < enkm.amount_; i++)
                    {
                        XmlElement device = newDoc.CreateElement("device");
                        XmlAttribute devAddress = newDoc.CreateAttribute("devAddress");
                        XmlAttribute deviceNo = newDoc.CreateAttribute("deviceNo");
                        XmlAttribute note = newDoc.CreateAttribute("note");
                        XmlAttribute disable_opros = newDoc.CreateAttribute("disable_opros");
                        XmlAttribute disable_synh = newDoc.CreateAttribute("disable_synh");
                        XmlAttribute startAddressTS = newDoc.CreateAttribute("startAddressTS");
                        XmlAttribute startAddressTI = newDoc.CreateAttribute("startAddressTI");
                        XmlAttribute startAddressTU = newDoc.CreateAttribute("startAddressTU");
                        XmlAttribute timeout_after_receive = newDoc.CreateAttribute("timeout_after_receive");
                        // Port numbers in the image start at 1 and node indexes start at 0, so a
                        // device on port 2 goes under ChildNodes[1].
                        int NumberPort = enkm.port_devices[i].port.port - 1;
                        
                        // The device address is written as lowercase hexadecimal without a prefix,
                        // e.g. 26 becomes "1a". The note is always left empty because the image
                        // holds no text for it.
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(devAddress).Value = Convert.ToString(enkm.port_devices[i].address_device, 16);
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(deviceNo).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(note).Value = "";
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(disable_opros).Value = enkm.port_devices[i].port.disable_opros.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(disable_synh).Value = enkm.port_devices[i].port.disable_synh.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(startAddressTS).Value = enkm.port_devices[i].TC_start_adr.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(startAddressTI).Value = enkm.port_devices[i].TI_start_adr.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(startAddressTU).Value = enkm.port_devices[i].TU_start_adr.ToString();
                        // timeout_after_receive is written only for a nonzero ver_proshivka. For
                        // version 0, device elements have no such attribute at all.
                        if (enkm.version.ver_proshivka != 0)
                            newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).Attributes.Append(timeout_after_receive).Value = enkm.port_devices[i].port.timeout_after_receive.ToString();
                        
                        XmlElement parameters = newDoc.CreateElement("parameters");
                        newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).AppendChild(parameters);
                        // 65535 in the conversion table marks an unused slot and is skipped. Each
                        // kept entry records its index j as numb, so gaps stay visible, e.g. {7,
                        // 65535, 9} gives numb 0 and numb 2.
                        for (int j = 0; j < enkm.port_devices[i].convert_table.Length; j++)
                        {
                            if (enkm.port_devices[i].convert_table[j] != 65535)
                            {
                                XmlElement parameter = newDoc.CreateElement("parameter");
                                XmlAttribute numb = newDoc.CreateAttribute("numb");
                                XmlAttribute value = newDoc.CreateAttribute("value");
                                newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).AppendChild(parameters).AppendChild(parameter).Attributes.Append(numb).Value = j.ToString();
                                newDoc["enkmConfig"]["ports"].ChildNodes[NumberPort]["devices"].AppendChild(device).AppendChild(parameters).AppendChild(parameter).Attributes.Append(value).Value = enkm.port_devices[i].convert_table[j].ToString();
                            }
                        }
                    }

                    //channels
                    for (int i = 0; i < newDoc["enkmConfig"]["channels"].ChildNodes.Count; i++)
                    {
                        // As with ports, the template decides how many channels there are, and
                        // channel i reads head_chanel[i]. The template count must not exceed the
                        // array length.
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value = enkm.head_chanel[i].chanel_address.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["port"].Value = enkm.head_chanel[i].port.ToString();
                        // The allowed-IP field of each channel uses the same high-byte-first octet
                        // split as PING_adr.
                        uint adress_Ip = Convert.ToUInt32(enkm.head_chanel[i].enable_IP);
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enable_IP"].Value = string.Format("{0}.{1}.{2}.{3}", (adress_Ip >> 24) & 0xFF, (adress_Ip >> 16) & 0xFF, (adress_Ip >> 8) & 0xFF, (adress_Ip) & 0xFF);
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value = enkm.head_chanel[i].enable.enable_TU.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value = enkm.head_chanel[i].enable.enable_programming.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value = enkm.head_chanel[i].enable.enable_synh_time.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value = enkm.head_chanel[i].enable.enable_sverhadaptive.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["overwrite_default_port"].Value = enkm.head_chanel[i].enable.overwrite_default_port.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["active_socket"].Value = enkm.head_chanel[i].enable.active_socket.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value = enkm.head_chanel[i].enable.NT.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value = enkm.head_chanel[i].enable.IV.ToString();
                        // The address and group fields are stored one lower than they are shown,
                        // so a stored 0 is written as 1.
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value = (enkm.head_chanel[i].enable.adr + 1).ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["groupVar"].Value = (enkm.head_chanel[i].enable.group + 1).ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["select_protocol"].Value = enkm.head_chanel[i].enable.select_protocol.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["disable_socket"].Value = enkm.head_chanel[i].enable.disable_socket.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addressCompression"].Value = enkm.head_chanel[i].enable.compress_adress.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["Select_eth_port"].Value = enkm.head_chanel[i].enable.Select_eth_port.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["close_afte10min_of_silence"].Value = enkm.head_chanel[i].enable.close_afte10min_of_silence.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["send_Busy"].Value = enkm.head_chanel[i].enable.send_Busy.ToString();
                        // Templates without the disable_background attributes get them appended,
                        // using the same null-attribute catch pattern as for
                        // enable_synh_without_GPS.
                        try
                        {
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["disable_background_TI"].Value = enkm.head_chanel[i].enable.Disable_background_TI.ToString();
                        }
                        catch (Exception)
                        {
                            XmlAttribute attribute9 = newDoc.CreateAttribute("disable_background_TI");
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes.Append(attribute9).Value = enkm.head_chanel[i].enable.Disable_background_TI.ToString();
                        }
                        try
                        {
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["disable_background_TC"].Value = enkm.head_chanel[i].enable.Disable_background_TC.ToString();
                        }
                        catch (Exception)
                        {
                            XmlAttribute attribute10 = newDoc.CreateAttribute("disable_background_TC");
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes.Append(attribute10).Value = enkm.head_chanel[i].enable.Disable_background_TC.ToString();
                        }
                    }

                    //internal_measurement
                    newDoc["enkmConfig"]["internal_measurement"]["ts"].Attributes["retransmit_time_TS"].Value = enkm.Internal_measurement.retransmit_time_TC.ToString();
                    // The number of TS address entries comes from the template, and each slot i
                    // takes adr_internalTC[i].
                    for (int i = 0; i < newDoc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes.Count; i++)
                    {
                        newDoc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[i].Attributes["value"].Value = enkm.Internal_measurement.adr_internalTC[i].ToString();
                    }
                    
                    //current
                    newDoc["enkmConfig"]["internal_measurement"]["current"].Attributes["TI"].Value = enkm.Internal_measurement.TI_current.ToString();
                    // The current TI value, its retransmit time and both deltas are copied as they
                    // are. The address and coefficient lists below, like the TS addresses, are
                    // filled by template position.
                    newDoc["enkmConfig"]["internal_measurement"]["current"].Attributes["retransmit_time_TI"].Value = enkm.Internal_measurement.retransmit_time_TI.ToString();
                    newDoc["enkmConfig"]["internal_measurement"]["current"].Attributes["relative_delta"].Value = enkm.Internal_measurement.relative_delta.ToString();
                    newDoc["enkmConfig"]["internal_measurement"]["current"].Attributes["absolut_delta"].Value = enkm.Internal_measurement.absolut_delta.ToString();
                    for (int i = 0; i < newDoc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes.Count; i++)
                    {
                        newDoc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes[i].Attributes["value"].Value = enkm.Internal_measurement.adr_internal_current[i].ToString();
                    }
                    for (int i = 0; i < newDoc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes.Count; i++)
                    {
                        newDoc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes[i].Attributes["value"].Value = enkm.Internal_measurement.current_koeff[i].ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Failures from ReadBin, missing template nodes or short arrays all end up here
                // with the same message. The caller still receives the partly filled document.
                MessageBox.Show(this, "При чтении bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return newDoc;
        }

        /// <summary>
        /// Dispatches on the header fields of the hex file. Device 0 with version 0 or 1 picks a
        /// reader by subversion 1 or 2. Device 25 with version 2 splits at subversion 3. Device 26
        /// with version 3 uses the reader above. Any other combination returns an empty
        /// XmlDocument, which callers must handle.
        /// </summary>
        private XmlDocument HexToXml(string path)
        {
            HexStructur hexStructur = new HexStructur();
            hexStructur.ReadHex(path);
            XmlDocument newDoc = new XmlDocument();
            // This newDoc is a local that hides the form field; only ReadBinaryEnkm26_3_1 writes
            // the field.
            if (hexStructur.subversion.id_device == 0)
            {
                    if ((hexStructur.subversion.ver_microprogramms == 0) || (hexStructur.subversion.ver_microprogramms == 1))
                    {
                        if (hexStructur.subversion.subver_microprogramms == 1)
                            newDoc = ReadBinaryEnkm1_old(hexStructur.data);
                        else if (hexStructur.subversion.subver_microprogramms == 2)
                            newDoc = ReadBinaryEnkm3_old(hexStructur.data);
                    }
            }
            else if (hexStructur.subversion.id_device == 25)
            {
                    if (hexStructur.subversion.ver_microprogramms == 2)
                    {
                        // The two branches cover every subversion: below 3 uses the reader that
                        // takes data only, and 3 or above also passes the version record.
                        if (hexStructur.subversion.subver_microprogramms < 3)
                            newDoc = ReadBinaryEnkm3V25_2(hexStructur.data);
                        else if (hexStructur.subversion.subver_microprogramms >= 3)
                            newDoc = ReadBinaryEnkm3V25_2_3(hexStructur.subversion, hexStructur.data);
                    }
            }
            else if (hexStructur.subversion.id_device == 26)
            {
                if (hexStructur.subversion.ver_microprogramms == 3)
                {
                    newDoc = ReadBinaryEnkm26_3_1(hexStructur.subversion, hexStructur.data);
                }
            }
               
            // The result is the reader's document, or the empty one when no branch matched.
            return newDoc;
        }

        /// <summary>
        /// This parses the hex file the same way as HexToXml but returns the raw data list without
        /// building XML.
        /// </summary>
        private ArrayList HexToData(string path)
        { 
            HexStructur hexStructur = new HexStructur();
            hexStructur.ReadHex(path);
            return hexStructur.data;
        }


        /// <summary>
        /// The port is configured before the packet is built. The packet always carries the
        /// serial-number request, whatever else is queued on the stack.
        /// </summary>
        void Send()
        {
            SettingPort();
            PacketEnkm packetEnkm = new PacketEnkm(ProtocolEnkmCalculation.GetSerialNumber);
            channel.Send(packetEnkm.GetBytes());
        }
        /// <summary>
        /// Same as Send but without SettingPort, so it relies on a channel that is already set up.
        /// </summary>
        void SendServer()
        {
            PacketEnkm packetEnkm = new PacketEnkm(ProtocolEnkmCalculation.GetSerialNumber);
            channel.Send(packetEnkm.GetBytes());
 
        }

        /// <summary>
        /// This resets the command stack to just the serial-number request and sends it over the
        /// existing connection. Unlike the click handlers, it leaves ReserveByServer unchanged.
        /// </summary>
        void btnReadSeriinikServer()
        {
            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            SendServer();
        }
        /// <summary>
        /// Clearing ReserveByServer marks this request as started from the form. The stack then
        /// holds only the serial-number command.
        /// </summary>
        private void btnReadSeriinik_Click(object sender, System.EventArgs e)
        {
            channel.ReserveByServer = false;
            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            Send();
        }

        /// <summary>
        /// After the serial-number command, ReadDataConfiguration is queued, so the configuration
        /// read follows the serial-number reply. Only the first packet is sent here.
        /// </summary>
        private void btnReadToEnkm_Click(object sender, EventArgs e)
        {
            // The target path is captured when the request starts. The reply that arrives later is
            // saved to this path; without "В файл" to Версии ЭНКМ\Edit\output.hex.
            SavePath = tbReadToEnkm.Text != "" ? tbReadToEnkm.Text : PathEXE + "\\Версии ЭНКМ\\Edit\\output.hex";
            // The stack is emptied before the two commands are added, so leftovers from an earlier
            // exchange cannot run in between.
            channel.ReserveByServer = false;
            channel.StackCommands.RemoveRange(0, channel.StackCommands.Count);
            channel.StackCommands.Add(ProtocolEnkmCalculation.GetSerialNumber);
            channel.StackCommands.Add(ProtocolEnkmCalculation.ReadDataConfiguration);
            Send();

        }
        #endregion
    }
}
