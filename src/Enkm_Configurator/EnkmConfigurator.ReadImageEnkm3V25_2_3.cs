/*
 * Builds an XML configuration document from a binary image of the device. An Enkm3V25_2_3 object
 * parses the image first. An XML template, chosen by the firmware version read from the image, is
 * then loaded into the shared newDoc field and overwritten section by section. Scalar settings go
 * into attributes of elements that already exist in the template, while answers, commands,
 * messages, port devices and transmission groups are rebuilt after their template children are
 * cleared. The last pass needs the group and channel nodes built earlier, because it marks which
 * groups take part in each channel's adaptive, background, periodic and 100/101 query sets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using Enkms.Devices;
using Enkms.Structurs;
using System.IO.Compression;


// ===========================================
// Выгрузка начальной конфигурации при открытии
// ===========================================
namespace Enkm_Configurator {
    public partial class EnkmConfigurator : Form {
        /// <summary>
        /// Fills newDoc from the bin data and returns it. If ReadBin reports failure, nothing is
        /// loaded and a fresh, empty XmlDocument is returned. If an exception is thrown after
        /// parsing starts, a message box is shown and the partly filled document is returned as it
        /// stands.
        /// </summary>
        private XmlDocument ReadBinaryEnkm3V25_2_3(Enkms.Structurs.EnkmStructur.Version vers, ArrayList bin) {
            // newDoc is a form field, not a local, so each call replaces the document that other
            // members of the form see, even before it is filled.
            newDoc = new XmlDocument();
            // The parser is built outside the try block, so an exception from this constructor is
            // not turned into the message box below.
            Enkms.Devices.Enkm3V25_2_3 enk = new Enkms.Devices.Enkm3V25_2_3(vers);

            try {

                // Every section below runs only when the parser accepts the image.
                if(enk.ReadBin(bin)) {

                    try {
                        // The template file name comes from the parsed firmware version: major 2
                        // and minor 3, for example, give "ЭНКМ-3 v2.3.enkm" in the folder under
                        // PathEXE. The template decides how many port, channel and socket child
                        // nodes exist, and the loops below iterate over those counts.
                        newDoc.Load(PathEXE + "\\Версии ЭНКМ\\ЭНКМ-3 v" + enk.version.ver_microprogramms + "." + enk.version.subver_microprogramms + ".enkm");
                    } catch(Exception) {
                        MessageBox.Show(this, "Данная модель ЭНКМ не поддерживается", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Resets the cursor, which the caller may have set to a busy state before
                        // reading.
                        this.Cursor = Cursors.Default;
                    } // Ошибка

                    // data_proshivka packs three fields into one decimal integer, split as digits
                    // DD MM YYYY. For example, 12345678 gives 12 from /1000000 %100, 34 from
                    // /10000 %100 and 5678 from %10000, so the attribute becomes "12.34.5678".
                    newDoc["enkmConfig"].Attributes["DateVer"].Value = string.Format("{0:d2}.{1:d2}.{2:d4}", (enk.data_proshivka / 1000000) % 100, 
                                                                                                             (enk.data_proshivka / 10000) % 100, 
                                                                                                             (enk.data_proshivka) % 10000);
                    // The version string joins four numbers with dots: device id, microprogram
                    // version, microprogram subversion and firmware version.
                    newDoc["enkmConfig"].Attributes["enkmVersion"].Value = enk.version.id_device.ToString() + "." + enk.version.ver_microprogramms.ToString() + "." + enk.version.subver_microprogramms.ToString() + "." + enk.version.ver_proshivka.ToString();
                    newDoc["enkmConfig"].Attributes["commentEnkm"].Value = enk.string_of_location;

                    // СКВ
                    newDoc["enkmConfig"]["common"].Attributes["select0506_skvoznoi"].Value = enk.csd_gprs.select0506_skvoznoi.ToString();
                    // The flags are written with ToString, so their text form, such as a bool's
                    // "True"/"False" or a number's digits, depends on their types in the parser.
                    newDoc["enkmConfig"]["common"].Attributes["enable_104"].Value = enk.csd_gprs.enable_104.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value = enk.csd_gprs.enable_directGSM_485.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_log_ppp_packets"].Value = enk.csd_gprs.enable_log_ppp_packets.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_log_IPppp_packets"].Value = enk.csd_gprs.enable_log_IPppp_packets.ToString();
                    // The attribute is named TCPtimeout, but its value comes from
                    // TCP_without_receive_Timeout.
                    newDoc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value = enk.TCP_without_receive_Timeout.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["user_name_string"].Value = enk.user_name_string;
                    // The user name and password strings are copied into the document unchanged.
                    newDoc["enkmConfig"]["common"].Attributes["password_string"].Value = enk.password_string;

                    // Модем
                    newDoc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value = enk.repeat_answer.ToString();
                    // The modem attributes come from parser fields whose names end in an
                    // underscore, such as reset_command_; the underscores are not carried over to
                    // the attribute names.
                    newDoc["enkmConfig"]["modem"].Attributes["resetCommand"].Value = enk.reset_command_.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value = enk.BaudRateGSM.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value = enk.TIMEOUT_TCP_MODBUS.ToString();
                    // The UTC shift is written as the parser stores it, with no conversion.
                    newDoc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value = enk.shift_from_UTC.ToString();

                    // PING
                    newDoc["enkmConfig"]["ping"].Attributes["enable_PING"].Value = enk.Ping.enable_PING.ToString();
                    // Several ping values are stored with fixed offsets and shown with those
                    // offsets added back. ping_time and reset_time add 1, ping_wait_time adds 5
                    // and unanswer_ping adds 3, so a stored ping_time of 9 is shown as "10".
                    newDoc["enkmConfig"]["ping"].Attributes["ping_time"].Value = (enk.Ping.ping_time + 1).ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["ping_wait_time"].Value = (enk.Ping.ping_wait_time + 5).ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["unanswer_ping"].Value = (enk.Ping.unanswer_ping + 3).ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["progressive_reset"].Value = enk.Ping.progressive_reset.ToString();
                    newDoc["enkmConfig"]["ping"].Attributes["reset_time"].Value = (enk.Ping.reset_time + 1).ToString();
                    // The address is held as a 32-bit value, and the format below prints it as a
                    // dotted quad with the most significant byte first.
                    uint ip = Convert.ToUInt32(enk.Ping.PING_adr);
                    newDoc["enkmConfig"]["ping"].Attributes["PING_adr"].Value = string.Format("{0}.{1}.{2}.{3}", (ip >> 24) & 255, (ip >> 16) & 255, (ip >> 8) & 255, ip & 255); ;

                    // Программирование Wismo
                    newDoc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value = enk.RING_timeout.ToString();
                    // These three settings go into the modem element even though they sit under
                    // the Wismo programming comment.
                    newDoc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value = enk.NO_CARRIER_answer_.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["TU_wait_ring_modem"].Value = enk.TU_wait_ring_modem.ToString();
                    
                    // The socket element's own attributes hold the state fields; its children,
                    // handled in the next loop, hold the command numbers.
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["PPP_state"].Value = enk.programming_Wismo.PPP_state.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["RING_state"].Value = enk.programming_Wismo.RING_state.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["close_soket"].Value = enk.programming_Wismo.close_soket.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["wait_Ring_state"].Value = enk.programming_Wismo.wait_Ring_state.ToString();
                    newDoc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["timeout_min"].Value = enk.programming_Wismo.timeout_min.ToString();

                    // The loop bound is the number of socket children in the template.
                    // command_doing must have at least that many entries; otherwise the index
                    // throws and the outer catch shows the read error.
                    for(int i = 0; i < newDoc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes.Count; i++) {
                        // Each socket child gets the command number at the same index, so child
                        // order in the template matches array order.
                        newDoc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes[i].Attributes["CommandNo"].Value = enk.programming_Wismo.command_doing[i].ToString();
                    }

                    // Ответы 
                    newDoc["enkmConfig"]["answers"].RemoveAll();
                    // Answers are numbered from 1 in answerNo, while the Answer array is indexed
                    // from 0.
                    for(int i = 0; i < enk.numb_of_answer; i++) {
                        XmlElement item = newDoc.CreateElement("answer");
                        XmlAttribute answerNo = newDoc.CreateAttribute("answerNo"); XmlAttribute length = newDoc.CreateAttribute("length"); XmlAttribute note = newDoc.CreateAttribute("note");
                        // Calling AppendChild again with the same node moves it to the end of the
                        // same parent and returns it, so the three lines produce a single answer
                        // element carrying all three attributes.
                        newDoc["enkmConfig"]["answers"].AppendChild(item).Attributes.Append(answerNo).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(item).Attributes.Append(length).Value = enk.Answer[i].answer_length.ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(item).Attributes.Append(note).Value = enk.Answer[i].answer_rec.ToString();
                    }

                    // Команды
                    newDoc["enkmConfig"]["commands"].RemoveAll();
                    // Commands follow the same pattern as answers, with two extra attributes for
                    // the reset count and timeout, plus a nested list of next-state conditions.
                    for(int i = 0; i < enk.numb_of_command; i++) {
                        XmlElement item = newDoc.CreateElement("command");
                        XmlAttribute commandNo = newDoc.CreateAttribute("commandNo"); XmlAttribute length = newDoc.CreateAttribute("length"); XmlAttribute note = newDoc.CreateAttribute("note"); XmlAttribute count_to_reset = newDoc.CreateAttribute("count_to_reset"); XmlAttribute time = newDoc.CreateAttribute("time");
                        XmlElement state_sockets = newDoc.CreateElement("state_sockets");
                        // commandNo is 1-based; the Command array is read with the 0-based i.
                        newDoc["enkmConfig"]["commands"].AppendChild(item).Attributes.Append(commandNo).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(item).Attributes.Append(length).Value = enk.Command[i].command_length.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(item).Attributes.Append(note).Value = enk.Command[i].command_send.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(item).Attributes.Append(count_to_reset).Value = enk.Command[i].count_to_reset.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(item).Attributes.Append(time).Value = enk.Command[i].command_timeout.ToString();

                        // state_sockets is attached even when a command has no conditions, so
                        // every command element has this child, possibly empty.
                        newDoc["enkmConfig"]["commands"].AppendChild(item).AppendChild(state_sockets);
                        for(int j = 0; j < enk.Command[i].select_next_state.Length; j++) { // Условия
                            // A condition with both num_answer and new_status equal to 0 ends the
                            // list. Entries after the first such pair are not read, even if they
                            // are nonzero.
                            if(enk.Command[i].select_next_state[j].num_answer == 0 && enk.Command[i].select_next_state[j].new_status == 0) break;
                            XmlElement state = newDoc.CreateElement("state");
                            XmlAttribute num_answer = newDoc.CreateAttribute("num_answer"); XmlAttribute time_to_next_command = newDoc.CreateAttribute("time_to_next_command"); XmlAttribute new_status = newDoc.CreateAttribute("new_status");
                            // The repeated AppendChild calls return the nodes already in place, so
                            // each condition becomes one state element with three attributes under
                            // state_sockets.
                            newDoc["enkmConfig"]["commands"].AppendChild(item).AppendChild(state_sockets).AppendChild(state).Attributes.Append(num_answer).Value = enk.Command[i].select_next_state[j].num_answer.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(item).AppendChild(state_sockets).AppendChild(state).Attributes.Append(time_to_next_command).Value = enk.Command[i].select_next_state[j].time_to_next_command.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(item).AppendChild(state_sockets).AppendChild(state).Attributes.Append(new_status).Value = enk.Command[i].select_next_state[j].new_status.ToString();
                        }
                    }

                    // Сообщения
                    newDoc["enkmConfig"]["messages"].RemoveAll();
                    // Messages reuse the answer length and record fields of their Mess member,
                    // plus their own status and timeout.
                    for(int i = 0; i < enk.numb_of_message; i++) {
                        XmlElement item = newDoc.CreateElement("message");
                        XmlAttribute messagesNo = newDoc.CreateAttribute("messagesNo"); XmlAttribute length = newDoc.CreateAttribute("length"); XmlAttribute note = newDoc.CreateAttribute("note"); XmlAttribute new_status = newDoc.CreateAttribute("new_status"); XmlAttribute message_timeout = newDoc.CreateAttribute("message_timeout");
                        newDoc["enkmConfig"]["messages"].AppendChild(item).Attributes.Append(messagesNo).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(item).Attributes.Append(length).Value = enk.Message_[i].Mess.answer_length.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(item).Attributes.Append(note).Value = enk.Message_[i].Mess.answer_rec.ToString();
                        // A stored new_status of 0xFF is written as "-1"; any other byte is
                        // written as its decimal value.
                        newDoc["enkmConfig"]["messages"].AppendChild(item).Attributes.Append(new_status).Value = (enk.Message_[i].new_status != Convert.ToByte(0xff)) ? enk.Message_[i].new_status.ToString() : "-1";
                        newDoc["enkmConfig"]["messages"].AppendChild(item).Attributes.Append(message_timeout).Value = enk.Message_[i].message_timeout.ToString();
                    }

                    // Протокол 104
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer1"].Value = enk.TIMER1.ToString();
                    // The three protocol timers are copied without scaling.
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer2"].Value = enk.TIMER2.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer3"].Value = enk.TIMER3.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value = enk.EPHEMERAL_PORT_START.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value = enk.EPHEMERAL_PORT_END.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value = enk.max_numbr_of_message.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value = enk.numbr_of_uncon_message.ToString();
                    // The local Ethernet IP uses the same dotted-quad conversion as the ping
                    // address, reusing the ip variable.
                    ip = Convert.ToUInt32(enk.MyIP_Eth);
                    newDoc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value = string.Format("{0}.{1}.{2}.{3}", (ip >> 24) & 255, (ip >> 16) & 255, (ip >> 8) & 255, ip & 255); ;
                    // The refresh time is read from a nested struct whose field has the same name
                    // as the struct.
                    newDoc["enkmConfig"]["protocol104"].Attributes["timeRefresh"].Value = enk.time_refresh.time_refresh.ToString();

                    // Порты
                    if(enk.amount_ == 0) {
                        MessageBox.Show("Прошивка по умолчанию", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return newDoc;
                    }
                    // The first two port nodes get the two RS-485 baud rates; any further ports
                    // keep their template baud rate. Every port's device list is cleared.
                    for(int i = 0; i < newDoc["enkmConfig"]["ports"].ChildNodes.Count; i++) { // Порты
                        if(i == 0)
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = enk.BaudRate485.ToString();
                        else if(i == 1)
                            newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = enk.BaudRate485_2.ToString();

                        // The device lists must be emptied before the next loop, because that loop
                        // only appends devices.
                        newDoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].RemoveAll();
                    }
                    // Devices are placed under the port given by port.port, which is 1-based, so a
                    // value of 1 targets the first port node. A value of 0 or one above the port
                    // count throws and ends up in the outer catch.
                    for(int i = 0; i < enk.amount_; i++) { // Подключенные  устройства
                        // sPas builds the device password as a string of two-digit hex byte pairs.
                        string sPas = "";
                        // For type codes other than the five listed, the first two password bytes
                        // are reused as the port's volt_curr_cut and freq_filtr settings. The
                        // device password is then written as zeros, with enk.defines.password
                        // pairs of "00". For the listed types, the real password bytes are
                        // written.
                        if(enk.port_devices[i].type_device != 4 && enk.port_devices[i].type_device != 5 && enk.port_devices[i].type_device != 13 && enk.port_devices[i].type_device != 14 && enk.port_devices[i].type_device != 17) {
                            // This writes to the port, not to the device, so the last such device
                            // on a port decides the port's values.
                            newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1].Attributes["volt_curr_cut"].Value = enk.port_devices[i].password[0].ToString();
                            newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1].Attributes["freq_filtr"].Value = enk.port_devices[i].password[1].ToString();
                            for(int j = 0; j < enk.defines.password; j++) {
                                sPas += "00";
                            }
                        } else {
                            for(int j = 0; j < enk.port_devices[i].password.Length; j++) {
                                // Each byte becomes two uppercase hex digits, so bytes 0x0A and
                                // 0xFF give "0AFF".
                                sPas += Convert.ToString(enk.port_devices[i].password[j], 16).PadLeft(2, '0').ToUpper();
                            }
                        }
                        XmlElement item = newDoc.CreateElement("device");
                        XmlAttribute devAddress = newDoc.CreateAttribute("devAddress"); XmlAttribute devTypeTag = newDoc.CreateAttribute("devTypeTag"); XmlAttribute deviceId = newDoc.CreateAttribute("deviceId"); XmlAttribute deviceNo = newDoc.CreateAttribute("deviceNo"); XmlAttribute note = newDoc.CreateAttribute("note"); XmlAttribute password = newDoc.CreateAttribute("password");
                        XmlAttribute disable_opros = newDoc.CreateAttribute("disable_opros"), disable_synh = newDoc.CreateAttribute("disable_synh"), synch = newDoc.CreateAttribute("synch");

                        // If no entry in t_p has a matching type, pos stays 0, and the first table
                        // entry's type and tag are written for the device.
                        byte pos = 0;
                        for(byte k = 0; k < this.t_p.Length; k++) { // Поиск
                            if(this.t_p[k].type == enk.port_devices[i].type_device) {
                                pos = k;
                                break;
                            }
                        }

                        // The device address is written in lowercase hex with no padding; for
                        // example, 26 becomes "1a".
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(devAddress).Value = Convert.ToString(enk.port_devices[i].address_device, 16);
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(deviceId).Value = t_p[pos].type.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(devTypeTag).Value = t_p[pos].tag;
                        // deviceNo is the device's 1-based position across all ports, not within
                        // its own port.
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(deviceNo).Value = (i + 1).ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(password).Value = sPas;
                        // The note starts empty because the binary image holds no device
                        // description.
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(note).Value = "";
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(disable_opros).Value = enk.port_devices[i].port.disable_opros.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(disable_synh).Value = enk.port_devices[i].port.disable_synh.ToString();
                        newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).Attributes.Append(synch).Value = enk.port_devices[i].port.commercial_synh.ToString();

                        // Only real entries of the convert table become convert elements. Entries
                        // with group and parameters both 0, or both 0xFF, are skipped. paramId is
                        // the 1-based table index, so skipped slots leave gaps in the numbering.
                        for(int j = 0; j < enk.port_devices[i].convert_table.Length; j++) {
                            if((enk.port_devices[i].convert_table[j].group != 0 || enk.port_devices[i].convert_table[j].parameters != 0) && (enk.port_devices[i].convert_table[j].group != 0xFF || enk.port_devices[i].convert_table[j].parameters != 0xFF)) {
                                XmlElement item_2 = newDoc.CreateElement("convert");
                                XmlAttribute paramId = newDoc.CreateAttribute("paramId"); XmlAttribute scale = newDoc.CreateAttribute("scale"); XmlAttribute dimen = newDoc.CreateAttribute("dimen");
                                XmlElement item_3 = newDoc.CreateElement("encsAddress");
                                XmlAttribute group = newDoc.CreateAttribute("group"); XmlAttribute parameter = newDoc.CreateAttribute("parameter");
                                newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).AppendChild(item_2).Attributes.Append(paramId).Value = (j + 1).ToString();
                                // Scale and dimen have no source in the image and are always set
                                // to "1".
                                newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).AppendChild(item_2).Attributes.Append(scale).Value = "1";
                                newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).AppendChild(item_2).Attributes.Append(dimen).Value = "1";
                                // encsAddress is nested inside convert and holds the group and
                                // parameter numbers taken from the table entry.
                                newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).AppendChild(item_2).AppendChild(item_3).Attributes.Append(group).Value = enk.port_devices[i].convert_table[j].group.ToString();
                                newDoc["enkmConfig"]["ports"].ChildNodes[enk.port_devices[i].port.port - 1]["devices"].AppendChild(item).AppendChild(item_2).AppendChild(item_3).Attributes.Append(parameter).Value = enk.port_devices[i].convert_table[j].parameters.ToString();
                            }
                        }
                    }

                    // Канальная
                    for(int i = 0; i < newDoc["enkmConfig"]["channels"].ChildNodes.Count; i++) { // Канальная
                        // Channel headers are filled by index up to the template's channel count,
                        // so head_chanel must have at least that many entries.
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value = enk.head_chanel[i].chanel_address.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["port"].Value = enk.head_chanel[i].port.ToString();
                        // The allowed IP is converted the same way as the other addresses, most
                        // significant byte first.
                        ip = Convert.ToUInt32(enk.head_chanel[i].enable_IP);
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enable_IP"].Value = string.Format("{0}.{1}.{2}.{3}", (ip >> 24) & 255, (ip >> 16) & 255, (ip >> 8) & 255, ip & 255);
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value = enk.head_chanel[i].enable.enable_TU.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value = enk.head_chanel[i].enable.enable_programming.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value = enk.head_chanel[i].enable.enable_synh_time.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value = enk.head_chanel[i].enable.enable_sverhadaptive.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["overwrite_default_port"].Value = enk.head_chanel[i].enable.overwrite_default_port.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["active_socket"].Value = enk.head_chanel[i].enable.active_socket.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value = enk.head_chanel[i].enable.NT.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value = enk.head_chanel[i].enable.IV.ToString();
                        // adr and group are stored 0-based and shown with 1 added, so a stored 0
                        // appears as "1".
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value = (enk.head_chanel[i].enable.adr + 1).ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["groupVar"].Value = (enk.head_chanel[i].enable.group + 1).ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["select_protocol"].Value = enk.head_chanel[i].enable.select_protocol.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["disable_socket"].Value = enk.head_chanel[i].enable.disable_socket.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addressCompression"].Value = enk.head_chanel[i].enable.compress_adress.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["Select_eth_port"].Value = enk.head_chanel[i].enable.Select_eth_port.ToString();
                        // Each header flag is copied by ToString from the channel's enable
                        // structure, using the attribute names the template expects.
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["close_afte10min_of_silence"].Value = enk.head_chanel[i].enable.close_afte10min_of_silence.ToString();
                        newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["send_Busy"].Value = enk.head_chanel[i].enable.send_Busy.ToString();
                    }

                    // Группы передачи
                    newDoc["enkmConfig"]["groups"].RemoveAll();
                    // groupNo is written 0-based here, but the transmit-set pass below looks
                    // groups up with member - 1, which treats member values as 1-based positions
                    // in this list.
                    for(int i = 0; i < enk.amount_of_group; i++) { // Задание группы
                        XmlElement group = newDoc.CreateElement("group");
                        XmlAttribute group_No = newDoc.CreateAttribute("groupNo"); XmlAttribute note = newDoc.CreateAttribute("note");
                        XmlElement descriptor = newDoc.CreateElement("descriptor");
                        XmlAttribute attr_sign = newDoc.CreateAttribute("sign");
                        XmlAttribute attr_type = newDoc.CreateAttribute("type");
                        XmlElement channels = newDoc.CreateElement("channels");
                        XmlAttribute relAdaptivAlg = newDoc.CreateAttribute("relAdaptivAlg"), fixEnergyTime = newDoc.CreateAttribute("fixEnergyTime"), absAdaptivAlg = newDoc.CreateAttribute("absAdaptivAlg"), limAdaptivAlg = newDoc.CreateAttribute("limAdaptivAlg");

                        newDoc["enkmConfig"]["groups"].AppendChild(group).Attributes.Append(group_No).Value = i.ToString();
                        // The group note is taken from the group name stored in the image.
                        newDoc["enkmConfig"]["groups"].AppendChild(group).Attributes.Append(note).Value = enk.group_descriptors_[i].GroupName;
                        newDoc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(attr_sign).Value = enk.group_descriptors_[i].common_descriptor.sign.ToString();
                        newDoc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(attr_type).Value = enk.group_descriptors_[i].common_descriptor.type.ToString();
                        // The descriptor's three adaptive flags come from the group's first
                        // channel descriptor only; the other channel descriptors are not read for
                        // these flags. fixEnergyTime has no source and is set to "0".
                        newDoc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(relAdaptivAlg).Value = enk.group_descriptors_[i].chanel_descriptor[0].relative_adaptiv_algoritm.ToString();
                        newDoc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(fixEnergyTime).Value = "0";
                        newDoc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(absAdaptivAlg).Value = enk.group_descriptors_[i].chanel_descriptor[0].absolut_adaptiv_algoritm.ToString();
                        newDoc["enkmConfig"]["groups"].AppendChild(group).AppendChild(descriptor).Attributes.Append(limAdaptivAlg).Value = enk.group_descriptors_[i].chanel_descriptor[0].limit_adaptiv_algoritm.ToString();

                        newDoc["enkmConfig"]["groups"].AppendChild(group).AppendChild(channels);

                        // The group gets one channel element per channel descriptor, numbered from
                        // 1.
                        for(int j = 0; j < enk.group_descriptors_[i].chanel_descriptor.Length; j++) {
                            XmlElement channel = newDoc.CreateElement("channel");
                            XmlAttribute channel_No = newDoc.CreateAttribute("channelNo");
                            XmlElement config = newDoc.CreateElement("config");
                            XmlAttribute queryTI = newDoc.CreateAttribute("queryTI");
                            XmlElement adaptivAlg = newDoc.CreateElement("adaptivAlg");
                            XmlAttribute deltaAbs = newDoc.CreateAttribute("deltaAbs"), deltaRel = newDoc.CreateAttribute("deltaRel"), TI = newDoc.CreateAttribute("TI"), enabled = newDoc.CreateAttribute("enabled");
                            XmlElement bounds = newDoc.CreateElement("bounds");
                            XmlAttribute lower = newDoc.CreateAttribute("lower"), upper = newDoc.CreateAttribute("upper");
                            XmlElement periodicAlg = newDoc.CreateElement("periodicAlg");
                            XmlElement timeTransmit = newDoc.CreateElement("timeTransmit");
                            XmlAttribute minute = newDoc.CreateAttribute("minute"), shift = newDoc.CreateAttribute("shift"), id100_101_Period = newDoc.CreateAttribute("TI"), enabled_P = newDoc.CreateAttribute("enabled");
                            XmlElement backgndAlg = newDoc.CreateElement("backgndAlg");
                            XmlAttribute time = newDoc.CreateAttribute("TI"), enabled_B = newDoc.CreateAttribute("enabled");
                            XmlElement request_100_101 = newDoc.CreateElement("request_100_101");
                            XmlAttribute id100_101_Req = newDoc.CreateAttribute("TI"), enabled_100_101 = newDoc.CreateAttribute("enabled");
                            XmlElement query100 = newDoc.CreateElement("query100");
                            XmlElement query101 = newDoc.CreateElement("query101");

                            // Most values in this block come from enk.group[i] and are identical
                            // for every channel j of the group. Only request_100_101's enabled
                            // flag varies per channel.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).Attributes.Append(channel_No).Value = (j + 1).ToString();
                            // The TI array feeds five different TI attributes: index 3 goes to
                            // queryTI, 1 to adaptive, 2 to periodic, 0 to background and 4 to
                            // request_100_101.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).Attributes.Append(queryTI).Value = enk.group[i].TI[3].ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(adaptivAlg).Attributes.Append(deltaAbs).Value = enk.group[i].delta_absolut.ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(adaptivAlg).Attributes.Append(deltaRel).Value = enk.group[i].delta_relative.ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(adaptivAlg).Attributes.Append(TI).Value = enk.group[i].TI[1].ToString();
                            // The adaptive, periodic and background enabled flags start at "0".
                            // The transmit-set pass below sets to "1" the ones listed in each
                            // channel's sets, so it has to run after this loop.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(adaptivAlg).Attributes.Append(enabled).Value = "0";
                            // upper is attached before lower, so bounds carries the attributes in
                            // that order.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(adaptivAlg).AppendChild(bounds).Attributes.Append(upper).Value = enk.group[i].upper_bound.ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(adaptivAlg).AppendChild(bounds).Attributes.Append(lower).Value = enk.group[i].lower_bound.ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).Attributes.Append(id100_101_Period).Value = enk.group[i].TI[2].ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).Attributes.Append(enabled_P).Value = "0";
                            // The periodic algorithm keeps its timing in a nested timeTransmit
                            // element with minute and shift.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).AppendChild(timeTransmit).Attributes.Append(minute).Value = enk.group[i].time_transmit.minute.ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(periodicAlg).AppendChild(timeTransmit).Attributes.Append(shift).Value = enk.group[i].time_transmit.shift.ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(backgndAlg).Attributes.Append(time).Value = enk.group[i].TI[0].ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(backgndAlg).Attributes.Append(enabled_B).Value = "0";
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(request_100_101).Attributes.Append(id100_101_Req).Value = enk.group[i].TI[4].ToString();
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(config).AppendChild(request_100_101).Attributes.Append(enabled_100_101).Value = enk.group_descriptors_[i].chanel_descriptor[j].request_100_101_enabled.ToString();
                            // query100 and query101 are created empty here and filled by the
                            // transmit-set pass.
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(query100);
                            newDoc["enkmConfig"]["groups"].ChildNodes[i]["channels"].AppendChild(channel).AppendChild(query101);
                        }
                    }


                    // Наборы ответов
                    for(int i = 0; i < enk.transmit_element.Length; i++) { // Задание наборов ответа
                        for(int j = 0; j < enk.transmit_element[i].adaptive_composition.amount; j++) { // Составы
                            // Members are 1-based group numbers, so member 3 marks ChildNodes[2].
                            // A member of 0 gives index -1, which throws and is caught by the
                            // outer handler.
                            newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enk.transmit_element[i].adaptive_composition.member[j]) - 1]["channels"].ChildNodes[i]["config"]["adaptivAlg"].Attributes["enabled"].Value = "1";
                        }
                        for(int j = 0; j < enk.transmit_element[i].background_composition.amount; j++) { // Составы
                            newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enk.transmit_element[i].background_composition.member[j]) - 1]["channels"].ChildNodes[i]["config"]["backgndAlg"].Attributes["enabled"].Value = "1";
                        }
                        for(int j = 0; j < enk.transmit_element[i].periodic_composition.amount; j++) { // Составы
                            newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enk.transmit_element[i].periodic_composition.member[j]) - 1]["channels"].ChildNodes[i]["config"]["periodicAlg"].Attributes["enabled"].Value = "1";
                        }
                        // amount100 is written one less than amount_100_group, because the count
                        // includes the common set, written as groupNo 0. For example, a stored 3
                        // is written as "2".
                        newDoc["enkmConfig"]["channels"].ChildNodes[i].Attributes["amount100"].Value = (enk.transmit_element[i].amount_100_group - 1).ToString();
                        for(int j = 0; j < enk.transmit_element[i].common100_composition.amount; j++) { // Составы
                            XmlElement query_100 = newDoc.CreateElement("group");
                            XmlAttribute group_ = newDoc.CreateAttribute("groupNo");
                            // Groups in the common 100 set get a query100 entry with groupNo "0".
                            newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enk.transmit_element[i].common100_composition.member[j]) - 1]["channels"].ChildNodes[i]["query100"].AppendChild(query_100).Attributes.Append(group_).Value = "0";
                        }
                        // The numbered 100 sets run from k = 1, read from group_100[k - 1] and are
                        // labelled k. With amount_100_group of 3, group_100[0] and group_100[1]
                        // give entries labelled 1 and 2.
                        for(int k = 1; k < enk.transmit_element[i].amount_100_group; k++) {
                            for(int j = 0; j < enk.transmit_element[i].group_100[k - 1].amount; j++) { // Составы
                                XmlElement query_100 = newDoc.CreateElement("group");
                                XmlAttribute group_ = newDoc.CreateAttribute("groupNo");
                                newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enk.transmit_element[i].group_100[k - 1].member[j]) - 1]["channels"].ChildNodes[i]["query100"].AppendChild(query_100).Attributes.Append(group_).Value = (k).ToString();
                            }
                        }
                        // Unlike amount100, amount101 is written as stored, with no offset.
                        newDoc["enkmConfig"]["channels"].ChildNodes[i].Attributes["amount101"].Value = (enk.transmit_element[i].amount_101_group).ToString();
                        for(int j = 0; j < enk.transmit_element[i].amount_101_group; j++) {
                            for(int k = 0; k < enk.transmit_element[i].group_101[j].amount; k++) { // Составы
                                XmlElement query_101 = newDoc.CreateElement("group");
                                XmlAttribute group_ = newDoc.CreateAttribute("groupNo");
                                // The 101 sets are labelled with their 0-based index j, so the
                                // first set is "0".
                                newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(enk.transmit_element[i].group_101[j].member[k]) - 1]["channels"].ChildNodes[i]["query101"].AppendChild(query_101).Attributes.Append(group_).Value = (j).ToString();
                            }
                        }
                    }
                }
            } catch(Exception) {
                // Any exception from the template lookup, the parser arrays or the XML paths ends
                // the fill here. The document keeps whatever sections were written before the
                // failure.
                MessageBox.Show(this, "При чтении bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } // Ошибка
            // The shared field is returned in every path: filled, partly filled, or empty when
            // ReadBin reports failure.
            return newDoc;
        }
    }
}
