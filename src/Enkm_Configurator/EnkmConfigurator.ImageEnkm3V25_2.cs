/*
 * Builds the binary configuration image for one device model from the loaded XML document `doc`,
 * with the settings held under its `enkmConfig` root. Common, modem, script, protocol, port and
 * device values are copied into a fresh device object in a fixed order. The method then counts how
 * many parameters each group has and builds per-channel lists of group numbers for each
 * transmission mode. Finally it asks the device object for its bytes. Any exception aborts the
 * build with an error box and a null result, and so does a group with no parameters.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the list produced by `GetBin` on success. It returns null when a group has no
        /// parameters or when any conversion or XML lookup throws.
        /// </summary>
        private System.Collections.ArrayList CreateBinaryEnkm3V25_2()
        {
            // Every setting is written into this object, and only its `GetBin` output leaves the
            // method.
            Enkms.Devices.Enkm3V25_2 enkm1 = new Enkms.Devices.Enkm3V25_2();

            try
            {
                // Running total of devices over all ports. It also serves as the start offset of
                // each port's block in `theading_device`.
                UInt16 amount = 0;
                System.Collections.ArrayList[] adpts;
                // Each of these three arrays holds one list per channel node: group numbers sent
                // adaptively, periodically and in the background. The lists are created later,
                // before the group loop fills them.
                adpts = new System.Collections.ArrayList[doc["enkmConfig"]["channels"].ChildNodes.Count];
                System.Collections.ArrayList[] peridc;
                peridc = new System.Collections.ArrayList[doc["enkmConfig"]["channels"].ChildNodes.Count];
                System.Collections.ArrayList[] background;
                background = new System.Collections.ArrayList[doc["enkmConfig"]["channels"].ChildNodes.Count];

                // The version must have at least four dot-separated numeric parts; fewer makes
                // `spl[3]` throw, which ends in the catch block.
                string[] spl = doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.');
                enkm1.ver_proshivka = Convert.ToUInt32(spl[0]) * 100000000 + Convert.ToUInt32(spl[1]) * 100000 + Convert.ToUInt32(spl[2]) * 1000 + Convert.ToUInt32(spl[3]);
                // Encodes the build day as day*1000000 + month*10000 + year, so the digits read
                // DDMMYYYY with the day's leading zero dropped (day 5, month 3 gives 503 followed
                // by the four year digits).
                enkm1.data_proshivka = Convert.ToUInt32(DateTime.Now.Day * 1000000 + DateTime.Now.Month * 10000 + DateTime.Now.Year);

                // Version and date are set before this call, and every other field is set after
                // it, including the arrays indexed below.
                enkm1.Init();
                enkm1.string_of_location = doc["enkmConfig"].Attributes["commentEnkm"].Value.ToString();
                enkm1.Hardware_config.set_GPS = 1;
                enkm1.long_timeout = Convert.ToUInt32(doc["enkmConfig"]["common"].Attributes["timeout"].Value);
                // `FindString` gives the combo index of the matching item, or -1 when nothing
                // matches; masking with 1 keeps the low bit, so index 0 gives 0, index 1 gives 1
                // and -1 gives 1.
                enkm1.csd_gprs.csd_gprs = Convert.ToByte(cmbTypeEnkm2.FindString(doc["enkmConfig"]["common"].Attributes["type"].Value.ToString()) & 1);
                // Each flag attribute is parsed as a byte and reduced to its low bit, so "3"
                // becomes 1 and "2" becomes 0. Text above 255 or non-numeric text throws.
                enkm1.csd_gprs.enable_skvRez_or_104 = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_104"].Value) & 1);


                enkm1.csd_gprs.enable_GSM_to_485 = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_GSM_to_485"].Value) & 1);
                enkm1.csd_gprs.enable_directGSM_485 = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value) & 1);
                enkm1.csd_gprs.enable_Flash_progamming_from_GSM = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_Flash_progamming_from_GSM"].Value) & 1);
                enkm1.csd_gprs.transparent_mode_485_GSM = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_transparent_mode_485_GSM"].Value) & 1);

                enkm1.command_data_to_AT = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["command_data_to_AT"].Value);
                enkm1.Data_transmit_state = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["data_transmit_state"].Value);
                enkm1.Data_ready_state = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["data_ready_state"].Value);
                enkm1.BaudRateGSM = Convert.ToUInt32(doc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value);
                enkm1.repeat_answer = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value);
                enkm1.reset_command_ = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value);
                enkm1.TIMEOUT_TCP_MODBUS = Convert.ToUInt32(doc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value);

                // These counts come straight from the number of child nodes, so the loops below
                // fill exactly that many entries of `Answer`, `Command` and `Message_`.
                enkm1.numb_of_answer = Convert.ToUInt16(doc["enkmConfig"]["answers"].ChildNodes.Count);
                enkm1.numb_of_command = Convert.ToUInt16(doc["enkmConfig"]["commands"].ChildNodes.Count);
                enkm1.numb_of_message = Convert.ToUInt16(doc["enkmConfig"]["messages"].ChildNodes.Count);

                enkm1.Socket_connect_state = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["socket_connect_state"].Value);
                enkm1.shift_from_UTC = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value);
                // The loop bound comes from the device array, not the XML. The `programming_Wismo`
                // node needs at least that many children, each with at least
                // `command_doing.Length` children, or the lookups throw.
                for (int i = 0; i < enkm1.programming_Wismo.Length; i++)
                {
                    enkm1.programming_Wismo[i].default_state = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].Attributes["default_state"].Value);
                    enkm1.programming_Wismo[i].close_soket = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].Attributes["close_soket"].Value);
                    // The value comes from the `timeout_min` attribute.
                    enkm1.programming_Wismo[i].timeout_hour = Convert.ToUInt16(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].Attributes["timeout_min"].Value);
                    for (int j = 0; j < enkm1.programming_Wismo[i].command_doing.Length; j++)
                    {
                        enkm1.programming_Wismo[i].command_doing[j] = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"].ChildNodes[i].ChildNodes[j].Attributes["CommandNo"].Value);
                    }
                }

                for (int i = 0; i < doc["enkmConfig"]["answers"].ChildNodes.Count; i++)
                {
                    // The note text is stored first, so its length below is the length of the raw
                    // note.
                    enkm1.Answer[i].answer_rec = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value;
                    enkm1.Answer[i].answer_length = Convert.ToByte(enkm1.Answer[i].answer_rec.Length);
                    enkm1.Answer[i].index_in_answer = Convert.ToByte(doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["index_in_answer"].Value);

                    // A nonzero `index_in_answer` asks for the `*` marker to be replaced by a
                    // two-character socket code.
                    if (Convert.ToBoolean(enkm1.Answer[i].index_in_answer))
                    {
                        string[] spl1 = enkm1.Answer[i].answer_rec.Split('*');
                        string attr_sock = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["sockets"].Value;
                        if (spl1.Length > 1)
                        {
                            // Only the text before the first `*` and between the first and second
                            // `*` is kept. "AB*CD" becomes "AB", char 1, the socket char, "CD".
                            // Text after a second `*` is not carried over. `answer_length` keeps
                            // the pre-substitution length.
                            enkm1.Answer[i].answer_rec = spl1[0] + Convert.ToChar(1).ToString() + Convert.ToChar(GetSelectSockets(attr_sock)).ToString() + spl1[1];
                        }
                    }
                }


                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {
                    enkm1.Command[i].command_send = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value;
                    // This uses a cast, so a note longer than 255 characters wraps (300 becomes
                    // 44). Answers and messages use `Convert.ToByte`, which throws in that case.
                    enkm1.Command[i].command_length = (byte)enkm1.Command[i].command_send.Length;
                    enkm1.Command[i].index_in_command = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["index_in_command"].Value);
                    enkm1.Command[i].count_to_reset = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value);
                    enkm1.Command[i].command_timeout = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value);
                    if (Convert.ToBoolean(enkm1.Command[i].index_in_command))
                    {
                        string[] spl1 = enkm1.Command[i].command_send.Split('*');
                        string attr_sock = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["sockets"].Value;
                        if (spl1.Length > 1)
                        {
                            // Same marker substitution as for answers, with the socket code taken
                            // from this command's own `sockets` attribute.
                            enkm1.Command[i].command_send = spl1[0] + Convert.ToChar(1).ToString() + Convert.ToChar(GetSelectSockets(attr_sock)).ToString() + spl1[1];
                        }

                    }
                    // One transition entry is filled per `state_sockets` child, in XML order. More
                    // children than `select_next_state` has slots makes the indexing throw.
                    for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                    {
                        enkm1.Command[i].select_next_state[j].num_answer = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["num_answer"].Value);
                        enkm1.Command[i].select_next_state[j].time_soket_stop = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["time_soket_stop"].Value);
                        enkm1.Command[i].select_next_state[j].time_to_next_command = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["time_to_next_command"].Value);
                        enkm1.Command[i].select_next_state[j].new_status.new_state_GPRS = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["new_state_GPRS"].Value);
                        enkm1.Command[i].select_next_state[j].new_status.new_state_GPRS_actual = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["new_state_GPRS_actual"].Value);
                        enkm1.Command[i].select_next_state[j].new_status.new_state_sokets = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["new_state_sokets"].Value);
                        enkm1.Command[i].select_next_state[j].new_status.new_state_sockets_actual = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["new_state_sockets_actual"].Value);
                        enkm1.Command[i].select_next_state[j].new_status.select_sokets = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["select_sokets"].Value);
                        enkm1.Command[i].select_next_state[j].new_status.new_index104 = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["new_index104"].Value);
                        enkm1.Command[i].select_next_state[j].new_status.new_index104_actual = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["new_index104_actual"].Value);

                    }


                }

                for (int i = 0; i < doc["enkmConfig"]["messages"].ChildNodes.Count; i++)
                {
                    // Messages reuse the answer layout in `Mess`, so the same length and `*`
                    // substitution rules apply here.
                    enkm1.Message_[i].Mess.answer_rec = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value;
                    enkm1.Message_[i].Mess.answer_length = Convert.ToByte(enkm1.Message_[i].Mess.answer_rec.Length);
                    enkm1.Message_[i].Mess.index_in_answer = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["index_in_answer"].Value);
                    if (Convert.ToBoolean(enkm1.Message_[i].Mess.index_in_answer))
                    {
                        string[] spl1 = enkm1.Message_[i].Mess.answer_rec.Split('*');
                        string attr_sock = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["sockets"].Value;
                        if (spl1.Length > 1)
                        {
                            enkm1.Message_[i].Mess.answer_rec = spl1[0] + Convert.ToChar(1).ToString() + Convert.ToChar(GetSelectSockets(attr_sock)).ToString() + spl1[1];
                        }


                    }
                    // Unlike commands, each message has a single `state_sockets` element, and the
                    // status is read from its attributes rather than from children.
                    enkm1.Message_[i].new_status.new_state_GPRS = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_GPRS"].Value);
                    enkm1.Message_[i].new_status.new_state_GPRS_actual = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_GPRS_actual"].Value);
                    enkm1.Message_[i].new_status.new_state_sokets = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_sokets"].Value);
                    enkm1.Message_[i].new_status.new_state_sockets_actual = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_state_sockets_actual"].Value);
                    enkm1.Message_[i].new_status.select_sokets = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["select_sokets"].Value);
                    enkm1.Message_[i].new_status.new_index104 = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_index104"].Value);
                    enkm1.Message_[i].new_status.new_index104_actual = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i]["state_sockets"].Attributes["new_index104_actual"].Value);
                    enkm1.Message_[i].message_timeout = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["message_timeout"].Value);
                }

                // These protocol timers and limits are copied as-is. They must fit the numeric
                // type of each conversion or the build fails.
                enkm1.TIMER1 = Convert.ToUInt32(doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value);
                enkm1.TIMER2 = Convert.ToUInt32(doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value);
                enkm1.TIMER3 = Convert.ToUInt32(doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value);
                enkm1.max_numbr_of_message = Convert.ToByte(doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value);
                enkm1.numbr_of_uncon_message = Convert.ToByte(doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value);
                enkm1.time_refresh.time_refresh = Convert.ToUInt16(doc["enkmConfig"]["protocol104"].Attributes["timeRefresh"].Value);

                for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                {
                    // Only the first two ports set baud rates. Devices on any further port are
                    // still loaded and tagged with that port's number.
                    if (i == 0)
                        enkm1.BaudRate485 = Convert.ToUInt32(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value);
                    else if (i == 1)
                        enkm1.BaudRate485_2 = Convert.ToUInt32(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value);
                    // The devices of this port take the slots starting at the current total. For
                    // example, 3 devices on port 0 use slots 0 to 2, and 2 on port 1 use slots 3
                    // to 4, leaving `amount` at 5.
                    UInt16 dev_index = amount;
                    amount += Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count);
                    for (byte k = 0; k < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; k++)
                    {
                        // Port numbers stored per device are 1-based.
                        enkm1.theading_device[dev_index + k].port = Convert.ToByte(i + 1);
                        enkm1.theading_device[dev_index + k].type_device = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].Attributes["deviceId"].Value);
                        // The device address is parsed as hexadecimal, so "1A" is stored as 26.
                        enkm1.theading_device[dev_index + k].address_device = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].Attributes["devAddress"].Value, 16);
                        byte[] password = new byte[6];

                        // An empty password leaves the six bytes at zero, as a new byte array
                        // already is.
                        if (doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].Attributes["password"].Value.ToString() == "")
                        {
                            for (int j = 0; j < 6; j++) { password[i] = 0; }
                        }
                        else
                        {
                            // A non-empty password must have at least 12 characters. Each pair is
                            // read as a decimal byte, so "123456789012" gives 12, 34, 56, 78, 90,
                            // 12. Hex letters or a shorter string throw.
                            char[] pass = doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].Attributes["password"].Value.ToCharArray();
                            for (int j = 0; j < 6; j++)
                            {
                                password[j] = Convert.ToByte(Convert.ToString(pass[j * 2].ToString() + pass[j * 2 + 1].ToString()));
                            }
                        }

                        enkm1.theading_device[dev_index + k].password = password;
                        // For device types other than 4 and 5, the first two password bytes are
                        // replaced by the port's `volt_curr_cut` and `freq_filtr` values. The
                        // array was just assigned, so these writes land in the device's own
                        // password.
                        if (enkm1.theading_device[dev_index + k].type_device != 4 && enkm1.theading_device[dev_index + k].type_device != 5)
                        {
                            enkm1.theading_device[dev_index + k].password[0] = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["volt_curr_cut"].Value);
                            enkm1.theading_device[dev_index + k].password[1] = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["freq_filtr"].Value);
                        }
                        for (byte l = 0; l < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].ChildNodes.Count; l++)
                        {
                            // `paramId` is 1-based: id 1 fills slot 0. An id of 0 gives index -1
                            // and throws. Each child also increments `param_number`, so that
                            // counter reflects how many parameter nodes the device has.
                            enkm1.theading_device[dev_index + k].convert_table[Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].ChildNodes[l].Attributes["paramId"].Value) - 1].group = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].ChildNodes[l]["encsAddress"].Attributes["group"].Value);
                            enkm1.theading_device[dev_index + k].convert_table[Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].ChildNodes[l].Attributes["paramId"].Value) - 1].parameters = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[k].ChildNodes[l]["encsAddress"].Attributes["parameter"].Value);
                            enkm1.theading_device[dev_index + k].param_number++;
                        }
                    }
                }
                // Zero devices only raises a warning box. The build goes on and stores 0.
                if (amount == 0)
                {
                    MessageBox.Show("Количество счётчиков на портах не должно быть равным нулю", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                enkm1.amount_ = amount;

                UInt16 amount_chanel = 0;
                // Zero groups likewise only warns. With no groups, the group loop below does
                // nothing and the channel lists stay empty.
                amount_chanel = Convert.ToUInt16(doc["enkmConfig"]["groups"].ChildNodes.Count);
                if (amount_chanel == 0)
                {
                    MessageBox.Show("Количество групп не должно быть равным нулю", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The per-channel lists must exist before the group loop adds to them.
                for (int j = 0; j < doc["enkmConfig"]["channels"].ChildNodes.Count; j++)
                {
                    adpts[j] = new System.Collections.ArrayList();
                    peridc[j] = new System.Collections.ArrayList();
                    background[j] = new System.Collections.ArrayList();
                }
                for (int i = 0; i < doc["enkmConfig"]["groups"].ChildNodes.Count; i++)
                {

                    // The same count is written on every pass. It ends equal to the number of
                    // group nodes.
                    enkm1.amount_of_group = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes.Count);
                    UInt16 amount_param = 0;
                    // Counts the device parameters whose `encsAddress` group equals this group's
                    // `groupNo`. The match is by string, so "1" and "01" are not the same group.
                    for (int j = 0; j < doc["enkmConfig"]["ports"].ChildNodes.Count; j++)
                    {
                        for (int j1 = 0; j1 < doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes.Count; j1++)
                        {
                            for (int j2 = 0; j2 < doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[j1].ChildNodes.Count; j2++)
                            {
                                if (doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value == doc["enkmConfig"]["ports"].ChildNodes[j]["devices"].ChildNodes[j1].ChildNodes[j2]["encsAddress"].Attributes["group"].Value)
                                    amount_param++;
                            }
                        }
                    }
                    // A group with no parameters stops the whole build with null after a message.
                    // No binary is produced.
                    if (amount_param == 0)
                    {
                        MessageBox.Show("Количество параметров в группе " + doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["note"].Value + " равно нулю");
                        return null;
                    }
                    // Descriptors are indexed by the group node's position, not by its `groupNo`.
                    enkm1.group_descriptors_[i].common_descriptor.amount_parameters = amount_param;
                    enkm1.group_descriptors_[i].common_descriptor.type = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["type"].Value);
                    enkm1.group_descriptors_[i].common_descriptor.sign = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["sign"].Value);
                    for (int j = 0; j < doc["enkmConfig"]["channels"].ChildNodes.Count; j++)
                    {
                        // The three adaptive-algorithm flags come from the group descriptor, so
                        // every channel gets the same values. The periodic, background and 100/101
                        // request flags are read per channel.
                        enkm1.group_descriptors_[i].chanel_descriptor[j].absolut_adaptiv_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["absAdaptivAlg"].Value);
                        enkm1.group_descriptors_[i].chanel_descriptor[j].relative_adaptiv_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["relAdaptivAlg"].Value);
                        enkm1.group_descriptors_[i].chanel_descriptor[j].limit_adaptiv_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["descriptor"].Attributes["limAdaptivAlg"].Value);
                        enkm1.group_descriptors_[i].chanel_descriptor[j].periodic_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[j]["config"]["periodicAlg"].Attributes["enabled"].Value);
                        enkm1.group_descriptors_[i].chanel_descriptor[j].background_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[j]["config"]["backgndAlg"].Attributes["enabled"].Value);
                        enkm1.group_descriptors_[i].chanel_descriptor[j].request_100_101_enabled = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[j]["config"]["request_100_101"].Attributes["enabled"].Value);
                        // The TI codes, deltas, bounds and transmit time are group-wide and read
                        // from channel 0 only. Every pass of `j` writes the same values, so
                        // channel 0's config must hold them all.
                        enkm1.group[i].TI[0] = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["backgndAlg"].Attributes["TI"].Value);
                        enkm1.group[i].TI[1] = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["adaptivAlg"].Attributes["TI"].Value);
                        enkm1.group[i].TI[2] = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["periodicAlg"].Attributes["TI"].Value);
                        enkm1.group[i].TI[3] = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"].Attributes["queryTI"].Value);
                        enkm1.group[i].TI[4] = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["request_100_101"].Attributes["TI"].Value);
                        enkm1.group[i].delta_absolut = Convert.ToUInt16(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["adaptivAlg"].Attributes["deltaAbs"].Value);
                        enkm1.group[i].delta_relative = Convert.ToUInt16(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["adaptivAlg"].Attributes["deltaRel"].Value);
                        enkm1.group[i].upper_bound = Convert.ToUInt16(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["adaptivAlg"]["bounds"].Attributes["upper"].Value);
                        enkm1.group[i].lower_bound = Convert.ToUInt16(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["adaptivAlg"]["bounds"].Attributes["lower"].Value);
                        enkm1.group[i].time_transmit.minute = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value);
                        enkm1.group[i].time_transmit.shift = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[0]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value);

                        // A group whose adaptive algorithm is on for channel j joins that
                        // channel's adaptive list as its `groupNo` plus one, written as text:
                        // groupNo "0" is listed as "1". The periodic and background lists follow
                        // the same rule.
                        if (Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[j]["config"]["adaptivAlg"].Attributes["enabled"].Value)))
                            adpts[j].Add((Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value) + 1).ToString());
                        if (Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[j]["config"]["periodicAlg"].Attributes["enabled"].Value)))
                            peridc[j].Add((Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value) + 1).ToString());
                        if (Convert.ToBoolean(Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i]["channels"].ChildNodes[j]["config"]["backgndAlg"].Attributes["enabled"].Value)))
                            background[j].Add((Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[i].Attributes["groupNo"].Value) + 1).ToString());
                    }
                }
                for (int i = 0; i < doc["enkmConfig"]["channels"].ChildNodes.Count; i++)
                {
                    // Each channel's header flags and address are copied into `head_chanel` at the
                    // same index as the channel node.
                    enkm1.head_chanel[i].enable.enable_TU = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value);
                    enkm1.head_chanel[i].enable.enable_programming = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value);
                    enkm1.head_chanel[i].enable.enable_synh_time = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value);
                    enkm1.head_chanel[i].enable.enable_sverhadaptive = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value);
                    enkm1.head_chanel[i].enable.NT = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value);
                    enkm1.head_chanel[i].enable.IV = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value);
                    enkm1.head_chanel[i].chanel_address = Convert.ToUInt16(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value);
                    // `addrVar` and `groupVar` are 1-based in the XML and stored 0-based: "1"
                    // becomes 0. A value of "0" gives -1, which fails the conversion and aborts
                    // the build.
                    enkm1.head_chanel[i].enable.adr = Convert.ToUInt16(Convert.ToUInt16(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value) - 1);
                    enkm1.head_chanel[i].enable.group = Convert.ToUInt16(Convert.ToUInt16(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["groupVar"].Value) - 1);
                }
                for (int i = 0; i < doc["enkmConfig"]["channels"].ChildNodes.Count; i++)
                {
                    // Each composition stores the list itself plus its count as a byte, so one
                    // channel can hold up to 255 groups per mode.
                    enkm1.transmit_element[i].adaptive_composition.amount = Convert.ToByte(adpts[i].Count);
                    enkm1.transmit_element[i].adaptive_composition.member = adpts[i];
                    enkm1.transmit_element[i].background_composition.amount = Convert.ToByte(background[i].Count);
                    enkm1.transmit_element[i].background_composition.member = background[i];
                    enkm1.transmit_element[i].periodic_composition.amount = Convert.ToByte(peridc[i].Count);
                    enkm1.transmit_element[i].periodic_composition.member = peridc[i];

                    // One extra pass is added because pass 0 builds the common composition. With
                    // `amount100` = 2, pass 0 fills `common100_composition`, pass 1 fills
                    // `group_100[0]` and pass 2 fills `group_100[1]`.
                    enkm1.transmit_element[i].amount_100_group = Convert.ToUInt16(Convert.ToUInt16(doc["enkmConfig"]["channels"].ChildNodes[i].Attributes["amount100"].Value) + 1);
                    for (int j = 0; j < enkm1.transmit_element[i].amount_100_group; j++)
                    {
                        System.Collections.ArrayList list_aqt100 = new System.Collections.ArrayList();
                        for (byte k = 0; k < doc["enkmConfig"]["groups"].ChildNodes.Count; k++)
                        {
                            // A group joins the list for pass j when any entry in its `query100`
                            // list for this channel has a `groupNo` equal to j, compared as text.
                            // The break adds each group at most once per pass.
                            for (int l = 0; l < doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["query100"].ChildNodes.Count; l++)
                            {
                                if (doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["query100"].ChildNodes[l].Attributes["groupNo"].Value.ToString() == j.ToString())
                                {
                                    list_aqt100.Add((Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k].Attributes["groupNo"].Value) + 1).ToString());
                                    break;
                                }
                            }
                        }
                        // Pass 0 fills the common composition, and later passes shift down by one
                        // into `group_100`.
                        if (j == 0)
                        {
                            enkm1.transmit_element[i].common100_composition.amount = Convert.ToByte(list_aqt100.Count);
                            enkm1.transmit_element[i].common100_composition.member = list_aqt100;
                        }
                        else
                        {
                            enkm1.transmit_element[i].group_100[j - 1].amount = Convert.ToByte(list_aqt100.Count);
                            enkm1.transmit_element[i].group_100[j - 1].member = list_aqt100;
                        }

                    }

                    // Unlike the 100 queries, there is no common slot here, so `amount101` is used
                    // as-is and pass j maps directly to `group_101[j]`.
                    enkm1.transmit_element[i].amount_101_group = Convert.ToUInt16(doc["enkmConfig"]["channels"].ChildNodes[i].Attributes["amount101"].Value);
                    for (int j = 0; j < enkm1.transmit_element[i].amount_101_group; j++)
                    {
                        System.Collections.ArrayList list_aqt101 = new System.Collections.ArrayList();
                        for (byte k = 0; k < doc["enkmConfig"]["groups"].ChildNodes.Count; k++)
                        {
                            // Same matching as for the 100 queries, against each group's
                            // `query101` entries for this channel. Again, a group is added at most
                            // once per pass.
                            for (int l = 0; l < doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["query101"].ChildNodes.Count; l++)
                            {
                                if (doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["query101"].ChildNodes[l].Attributes["groupNo"].Value.ToString() == j.ToString())
                                {
                                    list_aqt101.Add((Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k].Attributes["groupNo"].Value) + 1).ToString());
                                    break;
                                }
                            }
                        }
                        enkm1.transmit_element[i].group_101[j].amount = Convert.ToByte(list_aqt101.Count);
                        enkm1.transmit_element[i].group_101[j].member = list_aqt101;
                    }
                }
            }
            catch (Exception)
            {
                // Any missing node or attribute, bad number or index overrun ends here. The arrow
                // cursor is restored, a message box is shown, and no binary is returned.
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(this, "При формировании bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // The device object is serialized only after every section has been filled without
            // error.
            return enkm1.GetBin();
        }
    }
}
