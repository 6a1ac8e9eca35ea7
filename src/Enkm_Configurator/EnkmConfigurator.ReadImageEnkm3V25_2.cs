/*
 * Turns a device binary image into an XmlDocument for the configurator form. An Enkm3V25_2 parses
 * the ArrayList, and a template document chosen by the parsed firmware version is loaded from
 * disk. The template's attributes and lists are then overwritten or rebuilt from the parsed
 * fields. Sections with a template-fixed count (programming_Wismo, ports, channels) are filled in
 * place by index, while answers, commands, messages, devices and groups are cleared and recreated.
 * The result lives in the form's newDoc field as well as being returned, and any failure after
 * parsing shows a message box and returns the document as far as it got.
 */
using System;
using System.Collections;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Xml;
using Enkms.Devices;
using System.Windows.Forms;


namespace Enkm_Configurator {
    public partial class EnkmConfigurator : Form {
        /// <summary>
        /// Builds the configuration from bin, stores it in the newDoc field and returns it. When
        /// ReadBin returns false, the fresh, empty document comes back with no message shown. When
        /// the template cannot be loaded, or any later step throws, the user sees a message box and
        /// gets the document in whatever state it reached. The return value alone does not tell
        /// these outcomes apart.
        /// </summary>
        private XmlDocument ReadBinaryEnkm3V25_2(ArrayList bin) {
            // Replaced on every call, so a document from an earlier read is dropped even when this
            // read fails.
            newDoc = new XmlDocument();
            Enkm3V25_2 e = new Enkm3V25_2();
            try {
                // Everything below reads the parsed fields of e, so it runs only when ReadBin
                // reports success. A false result skips straight to the final return with the
                // empty document.
                if (e.ReadBin(bin)) {
                    try {
                        // The template path is built from PathEXE, a fixed folder name and the
                        // pair ver_microprogramms.subver_microprogramms with the .enkm extension;
                        // a pair of 2 and 5 selects a file whose name ends in "v2.5.enkm". The
                        // loaded template supplies every element and attribute looked up by name
                        // below, so a node missing from it throws inside the outer try.
                        newDoc.Load(PathEXE + "\\Версии ЭНКМ\\ЭНКМ-3 v" + e.version.ver_microprogramms + '.' + e.version.subver_microprogramms + ".enkm");
                        
                    } catch (Exception) {
                        // A missing file and malformed XML are handled alike, with a warning about
                        // an unsupported model. The cursor is set back to the default only on this
                        // early-return path.
                        MessageBox.Show(this, "Данная модель ЭНКМ не поддерживается", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Cursor = Cursors.Default;
                        return newDoc;
                    }
                    // Using integer division, data_proshivka is split into two, two and four
                    // decimal digits, each zero-padded and joined with dots. For example 12345678
                    // gives 12 (12345678 / 1000000 % 100), 34 (12345678 / 10000 % 100) and 5678
                    // (12345678 % 10000), written as "12.34.5678". A value of 1020304 gives
                    // "01.02.0304".
                    newDoc["enkmConfig"].Attributes["DateVer"].Value = (((e.data_proshivka / 1000000) % 100).ToString()).PadLeft(2, '0') + '.' + (((e.data_proshivka / 10000) % 100).ToString()).PadLeft(2, '0') + '.' + ((e.data_proshivka % 10000).ToString()).PadLeft(4, '0');
                    // The middle two parts are the same pair that chose the template file, so the
                    // stored version string always names the template it was built on.
                    newDoc["enkmConfig"].Attributes["enkmVersion"].Value = e.version.id_device + "." + e.version.ver_microprogramms + "." + e.version.subver_microprogramms + "." + e.version.ver_proshivka;
                    newDoc["enkmConfig"].Attributes["commentEnkm"].Value = e.string_of_location;

                    newDoc["enkmConfig"]["common"].Attributes["timeout"].Value = e.long_timeout.ToString();
                    // The link type is stored as the text of the cmbTypeEnkm2 item at the index
                    // held in csd_gprs.csd_gprs, so the XML holds the combo box's display text
                    // rather than the number. An index outside the item list throws and is
                    // reported by the outer catch.
                    newDoc["enkmConfig"]["common"].Attributes["type"].Value = cmbTypeEnkm2.Items[(int)e.csd_gprs.csd_gprs].ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_104"].Value = e.csd_gprs.enable_skvRez_or_104.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_GSM_to_485"].Value = e.csd_gprs.enable_GSM_to_485.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value = e.csd_gprs.enable_directGSM_485.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_Flash_progamming_from_GSM"].Value = e.csd_gprs.enable_Flash_progamming_from_GSM.ToString();
                    newDoc["enkmConfig"]["common"].Attributes["enable_transparent_mode_485_GSM"].Value = e.csd_gprs.transparent_mode_485_GSM.ToString();
                    
                    // Modem settings are copied one to one onto attributes that must already exist
                    // in the template. Looking up a missing attribute yields null, and setting its
                    // Value then throws, which ends the whole read through the outer catch.
                    newDoc["enkmConfig"]["modem"].Attributes["command_data_to_AT"].Value = e.command_data_to_AT.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["data_transmit_state"].Value = e.Data_transmit_state.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["data_ready_state"].Value = e.Data_ready_state.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value = e.repeat_answer.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["resetCommand"].Value = e.reset_command_.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value = e.BaudRateGSM.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value = e.TIMEOUT_TCP_MODBUS.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["socket_connect_state"].Value = e.Socket_connect_state.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["reserv_connect_state"].Value = e.reserv_connect_state.ToString();
                    newDoc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value = e.shift_from_UTC.ToString();
                    
                    // The number of programming_Wismo entries comes from the template's child
                    // count, not from e. So e.programming_Wismo must hold at least that many
                    // items, and each item's command_doing must have at least as many values as
                    // the matching child has children. The j-th grandchild's CommandNo gets
                    // command_doing[j].
                    for (int i = 0; i < newDoc["enkmConfig"]["programming_Wismo"].ChildNodes.Count; i++) {
                        newDoc["enkmConfig"]["programming_Wismo"].ChildNodes[i].Attributes["default_state"].Value = e.programming_Wismo[i].default_state.ToString();
                        newDoc["enkmConfig"]["programming_Wismo"].ChildNodes[i].Attributes["close_soket"].Value = e.programming_Wismo[i].close_soket.ToString();
                        newDoc["enkmConfig"]["programming_Wismo"].ChildNodes[i].Attributes["timeout_min"].Value = e.programming_Wismo[i].timeout_hour.ToString();
                        for (int j = 0; j < newDoc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes.Count; j++) { 
                            newDoc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value = e.programming_Wismo[i].command_doing[j].ToString();
                        }
                    }
                    
                    
                    // RemoveAll on an element drops its attributes as well as its children, so the
                    // answers element keeps only what is appended below. The template's own answer
                    // entries are discarded.
                    newDoc["enkmConfig"]["answers"].RemoveAll();
                    // numb_of_answer sets how many entries are read from e.Answer, which must hold
                    // at least that many. A count of zero leaves an empty answers element.
                    for (int loop_answ = 0; loop_answ < e.numb_of_answer; loop_answ++) {
                        XmlElement elemAnswer = newDoc.CreateElement("answer");
                        XmlAttribute attAnswerNo = newDoc.CreateAttribute("answerNo");
                        XmlAttribute attLangth = newDoc.CreateAttribute("length");
                        XmlAttribute attNote = newDoc.CreateAttribute("note");
                        XmlAttribute attIndexInAnswer = newDoc.CreateAttribute("index_in_answer");
                        XmlAttribute attIndexSockets = newDoc.CreateAttribute("sockets");

                        // After the first AppendChild(elemAnswer), the node is already the last
                        // child, and re-appending a node moves it to the end. So it stays once in
                        // the list, and each call just returns it for setting the next attribute.
                        // answerNo is 1-based: the first answer gets "1".
                        newDoc["enkmConfig"]["answers"].AppendChild(elemAnswer).Attributes.Append(attAnswerNo).Value = (loop_answ + 1).ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(elemAnswer).Attributes.Append(attLangth).Value = e.Answer[loop_answ].answer_length.ToString();
                        newDoc["enkmConfig"]["answers"].AppendChild(elemAnswer).Attributes.Append(attIndexInAnswer).Value = e.Answer[loop_answ].index_in_answer.ToString();
                        // When Convert.ToBoolean turns the index flag into true, answer_rec is
                        // passed through GetIndexNote and GetIndexSockets to produce the note and
                        // the sockets value. Otherwise the raw text becomes the note and sockets
                        // stays empty. In both branches, double quotes in the note become single
                        // quotes.
                        if (Convert.ToBoolean(e.Answer[loop_answ].index_in_answer)) {
                            newDoc["enkmConfig"]["answers"].AppendChild(elemAnswer).Attributes.Append(attNote).Value = GetIndexNote(e.Answer[loop_answ].answer_rec.ToString()).Replace('"', '\'');
                            newDoc["enkmConfig"]["answers"].AppendChild(elemAnswer).Attributes.Append(attIndexSockets).Value = GetIndexSockets(e.Answer[loop_answ].answer_rec.ToString());
                        } else {
                            newDoc["enkmConfig"]["answers"].AppendChild(elemAnswer).Attributes.Append(attNote).Value = e.Answer[loop_answ].answer_rec.ToString().Replace('"', '\'');
                            newDoc["enkmConfig"]["answers"].AppendChild(elemAnswer).Attributes.Append(attIndexSockets).Value = "";
                        }
                    }

                    // Commands are rebuilt the same way as answers, with count_to_reset, time and
                    // a state_sockets child added. The same re-append pattern keeps one command
                    // node per loop pass.
                    newDoc["enkmConfig"]["commands"].RemoveAll();
                    for (int loop_command = 0; loop_command < e.numb_of_command; loop_command++) {
                        XmlElement elemCommand = newDoc.CreateElement("command");
                        XmlAttribute attCommandNo = newDoc.CreateAttribute("commandNo");
                        XmlAttribute attLangth = newDoc.CreateAttribute("length");
                        XmlAttribute attNote = newDoc.CreateAttribute("note");
                        XmlAttribute attIndexInCommand = newDoc.CreateAttribute("index_in_command");
                        XmlAttribute attIndexSockets = newDoc.CreateAttribute("sockets");
                        XmlAttribute attCountToReset = newDoc.CreateAttribute("count_to_reset");
                        XmlAttribute attTime = newDoc.CreateAttribute("time");

                        XmlElement elemStateSokets = newDoc.CreateElement("state_sockets");

                        newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attCommandNo).Value = (loop_command + 1).ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attLangth).Value = e.Command[loop_command].command_length.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attIndexInCommand).Value = e.Command[loop_command].index_in_command.ToString();
                        if (Convert.ToBoolean(e.Command[loop_command].index_in_command)) {
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attNote).Value = GetIndexNote(e.Command[loop_command].command_send.ToString()).Replace('"', '\'');
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attIndexSockets).Value = GetIndexSockets(e.Command[loop_command].command_send.ToString());
                        } else {
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attNote).Value = e.Command[loop_command].command_send.ToString().Replace('"', '\'');
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attIndexSockets).Value = "";
                        }
                        newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attCountToReset).Value = e.Command[loop_command].count_to_reset.ToString();
                        newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).Attributes.Append(attTime).Value = e.Command[loop_command].command_timeout.ToString();

                        // state_sockets is attached before the state loop runs, so it is present
                        // even when select_next_state is empty.
                        newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets);

                        for (int loop_states = 0; loop_states < e.Command[loop_command].select_next_state.Length; loop_states++) {
                            // The first entry is always written, even when its num_answer is 0.
                            // From the second entry on, a num_answer of 0 ends the list. For
                            // num_answer values 2, 5, 0, 7, the states for 2 and 5 are written and
                            // 7 is never reached.
                            if (e.Command[loop_command].select_next_state[loop_states].num_answer == 0 && loop_states > 0) break;

                            XmlElement elemState = newDoc.CreateElement("state");
                            XmlAttribute attNumAnswer = newDoc.CreateAttribute("num_answer");
                            XmlAttribute attTimeToNextCommand = newDoc.CreateAttribute("time_to_next_command");
                            XmlAttribute attTimeSoketStop = newDoc.CreateAttribute("time_soket_stop");

                            XmlAttribute attNew_state_GPRS = newDoc.CreateAttribute("new_state_GPRS");
                            XmlAttribute attNew_state_GPRS_actual = newDoc.CreateAttribute("new_state_GPRS_actual");
                            XmlAttribute attNew_state_sokets = newDoc.CreateAttribute("new_state_sokets");
                            XmlAttribute attNew_state_sockets_actual = newDoc.CreateAttribute("new_state_sockets_actual");
                            XmlAttribute attSelect_sokets = newDoc.CreateAttribute("select_sokets");
                            XmlAttribute attNew_index104 = newDoc.CreateAttribute("new_index104");
                            XmlAttribute attNew_index104_actual = newDoc.CreateAttribute("new_index104_actual");

                            // The chained AppendChild calls reattach the same command,
                            // state_sockets and state nodes, which leaves them where they already
                            // are. Each pass therefore adds exactly one state, carrying
                            // num_answer, both times and the new_status fields.
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attNumAnswer).Value = e.Command[loop_command].select_next_state[loop_states].num_answer.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attTimeToNextCommand).Value = e.Command[loop_command].select_next_state[loop_states].time_to_next_command.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attTimeSoketStop).Value = e.Command[loop_command].select_next_state[loop_states].time_soket_stop.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attNew_state_GPRS).Value = e.Command[loop_command].select_next_state[loop_states].new_status.new_state_GPRS.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attNew_state_GPRS_actual).Value = e.Command[loop_command].select_next_state[loop_states].new_status.new_state_GPRS_actual.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attNew_state_sokets).Value = e.Command[loop_command].select_next_state[loop_states].new_status.new_state_sokets.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attNew_state_sockets_actual).Value = e.Command[loop_command].select_next_state[loop_states].new_status.new_state_sockets_actual.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attSelect_sokets).Value = e.Command[loop_command].select_next_state[loop_states].new_status.select_sokets.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attNew_index104).Value = e.Command[loop_command].select_next_state[loop_states].new_status.new_index104.ToString();
                            newDoc["enkmConfig"]["commands"].AppendChild(elemCommand).AppendChild(elemStateSokets).AppendChild(elemState).Attributes.Append(attNew_index104_actual).Value = e.Command[loop_command].select_next_state[loop_states].new_status.new_index104_actual.ToString();
                        }
                    }

                    // Messages are rebuilt from numb_of_message entries. Unlike commands, each
                    // message has exactly one state_sockets element, and that element carries the
                    // new_status attributes itself rather than holding state children.
                    newDoc["enkmConfig"]["messages"].RemoveAll();
                    for (int loop_messages = 0; loop_messages < e.numb_of_message; loop_messages++) {
                        XmlElement elemMessage = newDoc.CreateElement("message");
                        // The number attribute is named messagesNo, and like the other lists it
                        // starts at 1.
                        XmlAttribute attMessageNo = newDoc.CreateAttribute("messagesNo");
                        XmlAttribute attLangth = newDoc.CreateAttribute("length");
                        XmlAttribute attNote = newDoc.CreateAttribute("note");
                        XmlAttribute attIndexInAnswer = newDoc.CreateAttribute("index_in_answer");
                        XmlAttribute attIndexSockets = newDoc.CreateAttribute("sockets");
                        XmlAttribute attMessageTimeout = newDoc.CreateAttribute("message_timeout");
                        XmlElement elemStateSokets = newDoc.CreateElement("state_sockets");
                        XmlAttribute attNew_state_GPRS = newDoc.CreateAttribute("new_state_GPRS");
                        XmlAttribute attNew_state_GPRS_actual = newDoc.CreateAttribute("new_state_GPRS_actual");
                        XmlAttribute attNew_state_sokets = newDoc.CreateAttribute("new_state_sokets");
                        XmlAttribute attNew_state_sockets_actual = newDoc.CreateAttribute("new_state_sockets_actual");
                        XmlAttribute attSelect_sokets = newDoc.CreateAttribute("select_sokets");
                        XmlAttribute attNew_index104 = newDoc.CreateAttribute("new_index104");
                        XmlAttribute attNew_index104_actual = newDoc.CreateAttribute("new_index104_actual");

                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attMessageNo).Value = (loop_messages + 1).ToString();
                        // Length, index flag and text come from the nested Mess record. They
                        // follow the answer rules: a true index flag routes the text through
                        // GetIndexNote and GetIndexSockets, otherwise sockets is empty.
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attLangth).Value = e.Message_[loop_messages].Mess.answer_length.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attIndexInAnswer).Value = e.Message_[loop_messages].Mess.index_in_answer.ToString();
                        if (Convert.ToBoolean(e.Message_[loop_messages].Mess.index_in_answer)) {
                            newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attNote).Value = GetIndexNote(e.Message_[loop_messages].Mess.answer_rec.ToString()).Replace('"', '\'');
                            newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attIndexSockets).Value = GetIndexSockets(e.Message_[loop_messages].Mess.answer_rec.ToString());
                        } else {
                            newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attNote).Value = e.Message_[loop_messages].Mess.answer_rec.ToString().Replace('"', '\'');
                            newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attIndexSockets).Value = "";
                        }
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).Attributes.Append(attMessageTimeout).Value = e.Message_[loop_messages].message_timeout.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).AppendChild(elemStateSokets).Attributes.Append(attNew_state_GPRS).Value = e.Message_[loop_messages].new_status.new_state_GPRS.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).AppendChild(elemStateSokets).Attributes.Append(attNew_state_GPRS_actual).Value = e.Message_[loop_messages].new_status.new_state_GPRS_actual.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).AppendChild(elemStateSokets).Attributes.Append(attNew_state_sokets).Value = e.Message_[loop_messages].new_status.new_state_sokets.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).AppendChild(elemStateSokets).Attributes.Append(attNew_state_sockets_actual).Value = e.Message_[loop_messages].new_status.new_state_sockets_actual.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).AppendChild(elemStateSokets).Attributes.Append(attSelect_sokets).Value = e.Message_[loop_messages].new_status.select_sokets.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).AppendChild(elemStateSokets).Attributes.Append(attNew_index104).Value = e.Message_[loop_messages].new_status.new_index104.ToString();
                        newDoc["enkmConfig"]["messages"].AppendChild(elemMessage).AppendChild(elemStateSokets).Attributes.Append(attNew_index104_actual).Value = e.Message_[loop_messages].new_status.new_index104_actual.ToString();
                    }


                    // Protocol timers and message limits overwrite existing template attributes.
                    // timeRefresh reads the time_refresh member nested inside the time_refresh
                    // field.
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer1"].Value = e.TIMER1.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer2"].Value = e.TIMER2.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["timer3"].Value = e.TIMER3.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value = e.max_numbr_of_message.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value = e.numbr_of_uncon_message.ToString();
                    newDoc["enkmConfig"]["protocol104"].Attributes["timeRefresh"].Value = e.time_refresh.time_refresh.ToString();

                    // A zero device count ends the read here after a warning shown without an
                    // owner window. Ports, channel headers, groups and the channel flags keep
                    // their template values. This return skips the outer catch, so the document is
                    // complete apart from those sections.
                    if (e.amount_ == 0) {
                        MessageBox.Show("Прошивка по умолчанию", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return newDoc;
                    } else {
                        // Only the first two ports get a baud rate: BaudRate485 for the first and
                        // BaudRate485_2 for the second, while any further port keeps its template
                        // value. Every port's devices list is emptied before any device is added,
                        // so parsed devices are never mixed with template ones.
                        for (int i = 0; i < newDoc["enkmConfig"]["ports"].ChildNodes.Count; i++) {
                            if(i == 0)newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = e.BaudRate485.ToString();
                            else if(i == 1)newDoc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value = e.BaudRate485_2.ToString();
                            newDoc["enkmConfig"]["ports"].ChildNodes[i]["devices"].RemoveAll();
                        }

                        // Each device goes to the port given by its 1-based port field, so port 1
                        // is ChildNodes[0]. A port of 0, or one above the template's port count,
                        // finds no node and stops the read in the outer catch.
                        for (int loop2 = 0; loop2 < e.amount_; loop2++) {
                            String pass = "";
                            if (e.theading_device[loop2].type_device != 4 && e.theading_device[loop2].type_device != 5) { //Если не БПС, то настроек нет и добавляется пароль по умолчанию для всех ТСУ и ТН перед разъединением подключения
                                // These two port-level attributes are overwritten by each such
                                // device, so when several of them share a port the last one read
                                // wins. Their password attribute becomes twelve zeros.
                                newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1].Attributes["volt_curr_cut"].Value = e.theading_device[loop2].password[0].ToString();
                                newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1].Attributes["freq_filtr"].Value = e.theading_device[loop2].password[1].ToString();
                                pass = "000000000000";
                            } else for (int i = 0; i < e.theading_device[loop2].password.Length; i++) {
                                // For types 4 and 5, each password value is turned to text,
                                // left-padded to two characters, upper-cased and concatenated.
                                // Values printing as 7 and 12 give "0712".
                                pass += e.theading_device[loop2].password[i].ToString().PadLeft(2, '0').ToUpper();
                            }
                            XmlElement elemDevice = newDoc.CreateElement("device");
                            XmlAttribute attDevAddress = newDoc.CreateAttribute("devAddress");
                            XmlAttribute attDevTypeTag = newDoc.CreateAttribute("devTypeTag");
                            XmlAttribute attDeviceId = newDoc.CreateAttribute("deviceId");
                            XmlAttribute attDeviceNo = newDoc.CreateAttribute("deviceNo");
                            XmlAttribute attNote = newDoc.CreateAttribute("note");
                            XmlAttribute attPassword = newDoc.CreateAttribute("password");
                            // ind starts at 0 and changes only on a match. So a device type absent
                            // from t_p is written with the type and tag of t_p[0], and with
                            // duplicate types the first match is used.
                            byte ind = 0;

                            for (byte i = 0; i < t_p.Length; i++) {
                                if (t_p[i].type == e.theading_device[loop2].type_device) {
                                    ind = i;
                                    break;
                                }
                            }
                            // The address is written in base 16 with Convert.ToString(value, 16),
                            // which gives lowercase digits: an address of 26 becomes "1a".
                            newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).Attributes.Append(attDevAddress).Value = Convert.ToString(e.theading_device[loop2].address_device, 16);
                            newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).Attributes.Append(attDeviceId).Value = t_p[ind].type.ToString();
                            newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).Attributes.Append(attDevTypeTag).Value = t_p[ind].tag;
                            // deviceNo counts across all ports in read order, not per port. If the
                            // first device read is on port 2 and the second on port 1, they are
                            // numbered 1 and 2.
                            newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).Attributes.Append(attDeviceNo).Value = (loop2 + 1).ToString();
                            newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).Attributes.Append(attPassword).Value = pass;
                            newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).Attributes.Append(attNote).Value = "";
                            // Entries whose group and parameter are both 0, or both 255, are
                            // skipped. paramId still uses the table position plus 1, so numbering
                            // can have gaps: with entry 0 skipped, entry 1 is written as paramId
                            // 2. scale and dimen are always written as "1".
                            for (int loop3 = 0; loop3 < e.theading_device[loop2].convert_table.Length; loop3++) {
                                if (((e.theading_device[loop2].convert_table[loop3].group == 0) && (e.theading_device[loop2].convert_table[loop3].parameters == 0)) ||
                                    ((e.theading_device[loop2].convert_table[loop3].group == 255) && (e.theading_device[loop2].convert_table[loop3].parameters == 255))) continue;
                                XmlElement elemConvert = newDoc.CreateElement("convert");
                                XmlAttribute attParamId = newDoc.CreateAttribute("paramId");
                                XmlAttribute attScale = newDoc.CreateAttribute("scale");
                                XmlAttribute attDimen = newDoc.CreateAttribute("dimen");
                                XmlElement elemEncAdd = newDoc.CreateElement("encsAddress");
                                XmlAttribute attGroup = newDoc.CreateAttribute("group");
                                XmlAttribute attParameter = newDoc.CreateAttribute("parameter");
                                newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).AppendChild(elemConvert).Attributes.Append(attParamId).Value = (loop3 + 1).ToString();
                                newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).AppendChild(elemConvert).Attributes.Append(attScale).Value = "1";
                                newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).AppendChild(elemConvert).Attributes.Append(attDimen).Value = "1";
                                newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).AppendChild(elemConvert).AppendChild(elemEncAdd).Attributes.Append(attGroup).Value = e.theading_device[loop2].convert_table[loop3].group.ToString();
                                newDoc["enkmConfig"]["ports"].ChildNodes[e.theading_device[loop2].port - 1]["devices"].AppendChild(elemDevice).AppendChild(elemConvert).AppendChild(elemEncAdd).Attributes.Append(attParameter).Value = e.theading_device[loop2].convert_table[loop3].parameters.ToString();
                            }
                        }
                        
                        // Headers are filled by position from head_chanel, one per channel the
                        // template holds. head_chanel must therefore have at least the template's
                        // channel count.
                        for (int i = 0; i < newDoc["enkmConfig"]["channels"].ChildNodes.Count; i++) {
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value = e.head_chanel[i].chanel_address.ToString();
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value = e.head_chanel[i].enable.enable_TU.ToString();
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value = e.head_chanel[i].enable.enable_programming.ToString();
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value = e.head_chanel[i].enable.enable_synh_time.ToString();
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value = e.head_chanel[i].enable.enable_sverhadaptive.ToString();
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value = e.head_chanel[i].enable.NT.ToString();
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value = e.head_chanel[i].enable.IV.ToString();
                            // adr and group are stored one lower than the value written, so an adr
                            // of 0 appears as addrVar "1" and a group of 2 as groupVar "3".
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value = (e.head_chanel[i].enable.adr + 1).ToString();
                            newDoc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["groupVar"].Value = (e.head_chanel[i].enable.group + 1).ToString();
                        }
                        
                        
                        // Groups are rebuilt from amount_of_group entries and, unlike the other
                        // lists, numbered from 0: groupNo and the note both use the raw loop
                        // index. Because the list is emptied first and appended in order,
                        // ChildNodes[loop_groups] below is always the group just created.
                        newDoc["enkmConfig"]["groups"].RemoveAll();
                        for (int loop_groups = 0; loop_groups < e.amount_of_group; loop_groups++) {
                            XmlElement elemGroup = newDoc.CreateElement("group");
                            XmlAttribute attGroupNo = newDoc.CreateAttribute("groupNo");
                            XmlAttribute attNote = newDoc.CreateAttribute("note");
                            XmlElement elemDescrib = newDoc.CreateElement("descriptor");
                            XmlAttribute attSign = newDoc.CreateAttribute("sign");
                            XmlAttribute attType = newDoc.CreateAttribute("type");
                            XmlElement elemChanels = newDoc.CreateElement("channels");
                            XmlAttribute attRelAdaptivAlg = newDoc.CreateAttribute("relAdaptivAlg");
                            XmlAttribute attFixEnergyTime = newDoc.CreateAttribute("fixEnergyTime");
                            XmlAttribute attAbsAdaptivAlg = newDoc.CreateAttribute("absAdaptivAlg");
                            XmlAttribute attLimitAdaptivAlg = newDoc.CreateAttribute("limAdaptivAlg");

                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).Attributes.Append(attGroupNo).Value = loop_groups.ToString();
                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).Attributes.Append(attNote).Value = "Группа " + loop_groups.ToString();
                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).AppendChild(elemDescrib).Attributes.Append(attSign).Value = e.group_descriptors_[loop_groups].common_descriptor.sign.ToString();
                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).AppendChild(elemDescrib).Attributes.Append(attType).Value = e.group_descriptors_[loop_groups].common_descriptor.type.ToString();
                            // The descriptor's three adaptive-algorithm settings come from the
                            // group's first channel descriptor only, so chanel_descriptor must
                            // hold at least one item. fixEnergyTime is always written as "0".
                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).AppendChild(elemDescrib).Attributes.Append(attRelAdaptivAlg).Value = e.group_descriptors_[loop_groups].chanel_descriptor[0].relative_adaptiv_algoritm.ToString();
                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).AppendChild(elemDescrib).Attributes.Append(attFixEnergyTime).Value = "0";
                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).AppendChild(elemDescrib).Attributes.Append(attAbsAdaptivAlg).Value = e.group_descriptors_[loop_groups].chanel_descriptor[0].absolut_adaptiv_algoritm.ToString();
                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).AppendChild(elemDescrib).Attributes.Append(attLimitAdaptivAlg).Value = e.group_descriptors_[loop_groups].chanel_descriptor[0].limit_adaptiv_algoritm.ToString();

                            newDoc["enkmConfig"]["groups"].AppendChild(elemGroup).AppendChild(elemChanels);
                            // One channel is created per channel descriptor of the group. Its TI,
                            // delta, bound and time_transmit values all come from
                            // e.group[loop_groups], so every channel in a group gets the same
                            // values. Only the request_100_101 enabled flag differs per channel.
                            for (int loop_chanels = 0; loop_chanels < e.group_descriptors_[loop_groups].chanel_descriptor.Length; loop_chanels++) {
                                XmlElement elemChanel = newDoc.CreateElement("channel");
                                XmlAttribute attChannelNo = newDoc.CreateAttribute("channelNo");
                                XmlElement elemConfigTU = newDoc.CreateElement("config");
                                XmlAttribute attqueryTI = newDoc.CreateAttribute("queryTI");
                                XmlElement elemAdaptivAlg = newDoc.CreateElement("adaptivAlg");
                                XmlAttribute attDeltaAbs = newDoc.CreateAttribute("deltaAbs");
                                XmlAttribute attDeltaRel = newDoc.CreateAttribute("deltaRel");
                                XmlAttribute attTI_AdaptivAlg = newDoc.CreateAttribute("TI");
                                XmlAttribute attEnabled_AdaptivAlg = newDoc.CreateAttribute("enabled");
                                XmlElement elemBounds = newDoc.CreateElement("bounds");
                                XmlAttribute attUpper = newDoc.CreateAttribute("upper");
                                XmlAttribute attLower = newDoc.CreateAttribute("lower");
                                XmlElement elemPeriodicAlg = newDoc.CreateElement("periodicAlg");
                                XmlElement elemTimeTransmit = newDoc.CreateElement("timeTransmit");
                                XmlAttribute attMinute = newDoc.CreateAttribute("minute");
                                XmlAttribute attShift = newDoc.CreateAttribute("shift");
                                XmlAttribute attTI_Periodic = newDoc.CreateAttribute("TI");
                                XmlAttribute attEnabled_Periodic = newDoc.CreateAttribute("enabled");
                                XmlElement elemBGAlg = newDoc.CreateElement("backgndAlg");
                                XmlAttribute attTI_BGAlg = newDoc.CreateAttribute("TI");
                                XmlAttribute attEnabled_BGAlg = newDoc.CreateAttribute("enabled");
                                XmlElement elemRequest100_101 = newDoc.CreateElement("request_100_101");
                                XmlAttribute attTI_Request100_101 = newDoc.CreateAttribute("TI");
                                XmlAttribute attEnabled_Request100_101 = newDoc.CreateAttribute("enabled");
                                XmlElement elemGroup100 = newDoc.CreateElement("query100");
                                XmlElement elemGroup101 = newDoc.CreateElement("query101");

                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).Attributes.Append(attChannelNo).Value = (loop_chanels + 1).ToString();
                                // The TI slots map as follows: 3 is queryTI, 1 is the adaptive
                                // algorithm, 2 is periodic, 0 is background and 4 is
                                // request_100_101. The request_100_101 flag is read from the channel
                                // descriptor; the other enabled flags start at "0", and the
                                // transmit loop below sets some of them to "1".
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).Attributes.Append(attqueryTI).Value = e.group[loop_groups].TI[3].ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemAdaptivAlg).Attributes.Append(attDeltaAbs).Value = e.group[loop_groups].delta_absolut.ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemAdaptivAlg).Attributes.Append(attDeltaRel).Value = e.group[loop_groups].delta_relative.ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemAdaptivAlg).Attributes.Append(attTI_AdaptivAlg).Value = e.group[loop_groups].TI[1].ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemAdaptivAlg).Attributes.Append(attEnabled_AdaptivAlg).Value = "0";
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemAdaptivAlg).AppendChild(elemBounds).Attributes.Append(attUpper).Value = e.group[loop_groups].upper_bound.ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemAdaptivAlg).AppendChild(elemBounds).Attributes.Append(attLower).Value = e.group[loop_groups].lower_bound.ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemPeriodicAlg).Attributes.Append(attTI_Periodic).Value = e.group[loop_groups].TI[2].ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemPeriodicAlg).Attributes.Append(attEnabled_Periodic).Value = "0";
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemPeriodicAlg).AppendChild(elemTimeTransmit).Attributes.Append(attMinute).Value = e.group[loop_groups].time_transmit.minute.ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemPeriodicAlg).AppendChild(elemTimeTransmit).Attributes.Append(attShift).Value = e.group[loop_groups].time_transmit.shift.ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemBGAlg).Attributes.Append(attTI_BGAlg).Value = e.group[loop_groups].TI[0].ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemBGAlg).Attributes.Append(attEnabled_BGAlg).Value = "0";
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemRequest100_101).Attributes.Append(attTI_Request100_101).Value = e.group[loop_groups].TI[4].ToString();
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemConfigTU).AppendChild(elemRequest100_101).Attributes.Append(attEnabled_Request100_101).Value = e.group_descriptors_[loop_groups].chanel_descriptor[loop_chanels].request_100_101_enabled.ToString();

                                // query100 and query101 start empty; the transmit loop below adds
                                // group entries to them.
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemGroup100);
                                newDoc["enkmConfig"]["groups"].ChildNodes[loop_groups]["channels"].AppendChild(elemChanel).AppendChild(elemGroup101);
                            }
                        }

                        // Entry k of transmit_element drives channel k inside each listed group
                        // and also child k of the top-level channels section. Member lists hold
                        // 1-based group numbers, so member 3 in entry 1 sets the flag in groups
                        // child 2, channel child 1. Members pass through Convert.ToByte, so a
                        // value outside 0 to 255 throws, and a member of 0 or beyond the group
                        // count finds no node. Both cases end in the outer catch.
                        for (int loop_transm = 0; loop_transm < e.transmit_element.Length; loop_transm++) {
                            for (int loop_member = 0; loop_member < e.transmit_element[loop_transm].adaptive_composition.amount; loop_member++) {
                                newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(e.transmit_element[loop_transm].adaptive_composition.member[loop_member]) - 1]["channels"].ChildNodes[loop_transm]["config"]["adaptivAlg"].Attributes["enabled"].Value = "1";
                            }
                            for (int loop_member = 0; loop_member < e.transmit_element[loop_transm].background_composition.amount; loop_member++) {
                                newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(e.transmit_element[loop_transm].background_composition.member[loop_member]) - 1]["channels"].ChildNodes[loop_transm]["config"]["backgndAlg"].Attributes["enabled"].Value = "1";
                            }
                            for (int loop_member = 0; loop_member < e.transmit_element[loop_transm].periodic_composition.amount; loop_member++) {
                                newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(e.transmit_element[loop_transm].periodic_composition.member[loop_member]) - 1]["channels"].ChildNodes[loop_transm]["config"]["periodicAlg"].Attributes["enabled"].Value = "1";
                            }

                            // With an amount_100_group of 3, amount100 is written as "2". Common
                            // members then get groupNo "0", and group_100[0] and group_100[1] give
                            // groupNo "1" and "2".
                            newDoc["enkmConfig"]["channels"].ChildNodes[loop_transm].Attributes["amount100"].Value = (e.transmit_element[loop_transm].amount_100_group-1).ToString();
                            for (int loop_member = 0; loop_member < e.transmit_element[loop_transm].common100_composition.amount; loop_member++) {
                                XmlElement elemGroup = newDoc.CreateElement("group");
                                XmlAttribute attgroupNo = newDoc.CreateAttribute("groupNo");
                                // Each common member adds a group element with groupNo "0" to that
                                // group's query100 for this channel, so a group listed twice gets
                                // two entries.
                                newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(e.transmit_element[loop_transm].common100_composition.member[loop_member]) - 1]["channels"].ChildNodes[loop_transm]["query100"].AppendChild(elemGroup).Attributes.Append(attgroupNo).Value = "0";
                            }
                            // The loop starts at 1 because slot 0 of the count is the common set,
                            // so group_100 is read at index loop_query_group - 1.
                            for (int loop_query_group = 1; loop_query_group < e.transmit_element[loop_transm].amount_100_group; loop_query_group++) {
                                for (int loop_gruppa = 0; loop_gruppa < e.transmit_element[loop_transm].group_100[loop_query_group - 1].amount; loop_gruppa++) {
                                    XmlElement elemGroup = newDoc.CreateElement("group");
                                    XmlAttribute attgroupNo = newDoc.CreateAttribute("groupNo");
                                    newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(e.transmit_element[loop_transm].group_100[loop_query_group - 1].member[loop_gruppa]) - 1]["channels"].ChildNodes[loop_transm]["query100"].AppendChild(elemGroup).Attributes.Append(attgroupNo).Value = (loop_query_group).ToString().ToLower();
                                }
                            }
                            
                            
                            // amount101 is stored unchanged and group_101 is read from index 0, so
                            // query101 group numbers start at 0. With an amount_101_group of 2,
                            // sets 0 and 1 are written.
                            newDoc["enkmConfig"]["channels"].ChildNodes[loop_transm].Attributes["amount101"].Value = e.transmit_element[loop_transm].amount_101_group.ToString();
                            for (int loop_query_group = 0; loop_query_group < e.transmit_element[loop_transm].amount_101_group; loop_query_group++) {
                                for (int loop_gruppa = 0; loop_gruppa < e.transmit_element[loop_transm].group_101[loop_query_group].amount; loop_gruppa++) {
                                    XmlElement elemGroup = newDoc.CreateElement("group");
                                    XmlAttribute attgroupNo = newDoc.CreateAttribute("groupNo");
                                    newDoc["enkmConfig"]["groups"].ChildNodes[Convert.ToByte(e.transmit_element[loop_transm].group_101[loop_query_group].member[loop_gruppa]) - 1]["channels"].ChildNodes[loop_transm]["query101"].AppendChild(elemGroup).Attributes.Append(attgroupNo).Value = (loop_query_group).ToString().ToLower();
                                }
                            }
                        }
                    }
                }
            } catch (Exception) {
                // Exceptions from ReadBin itself, a missing template node, an out-of-range index
                // or a number conversion all land here. The partly filled newDoc is still returned
                // below, and the cursor is not reset on this path.
                MessageBox.Show(this, "При чтении bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return newDoc;
        }
    }
}
