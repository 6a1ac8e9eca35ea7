/*
 * Builds the configuration binary for the Enkm26_3_1 device from the XML held in the form's doc,
 * and routes a binary that has been read back to the reader that matches its firmware revision.
 * CreateBinaryEnkm26_3_1 fills a device object section by section from enkmConfig (common, modem,
 * ping, programming_Wismo, answers, commands, messages, protocol104, ports, internal_measurement,
 * channels) and returns what GetBin produces. If any step throws, the whole build is abandoned
 * with an error box and null. Some fields are read only when EnkmVersion.ver_proshivka reaches a
 * threshold, and a few optional attributes fall back to zero when they are absent.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using Enkms.Structurs;


namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// Needs doc to be loaded with an enkmConfig root before it is called. It returns the
        /// GetBin result on success. On any exception from the outer try it returns null, so
        /// callers must check for null before writing a file.
        /// </summary>
        private ArrayList CreateBinaryEnkm26_3_1()
        {
            Enkms.Devices.Enkm26_3_1 Enkm26_3 = new Enkms.Devices.Enkm26_3_1();
            try
            {
                ushort num_dev = 0;
                ArrayList[] numbr_reg_dev = new ArrayList[doc["enkmConfig"]["channels"].ChildNodes.Count];
                ArrayList[] name_reg_dev = new ArrayList[doc["enkmConfig"]["channels"].ChildNodes.Count];
                ArrayList[] kf_reg_dev = new ArrayList[doc["enkmConfig"]["channels"].ChildNodes.Count];
                // The enkmVersion attribute must have at least four dot-separated parts. With
                // fewer parts, indexing throws, and the outer catch turns the build into null.
                string[] buf_array_enkm_ver = doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.');
                Enkm26_3.ver_proshivka = (Convert.ToUInt32(buf_array_enkm_ver[0]) * 100000000) + (Convert.ToUInt32(buf_array_enkm_ver[1]) * 100000) + (Convert.ToUInt32(buf_array_enkm_ver[2]) * 1000) + Convert.ToUInt32(buf_array_enkm_ver[3]);
                Enkm26_3.version = Enkm26_3.GetVersion();
                // Stamps the build with the local date as decimal digits DDMMYYYY. The day is not
                // zero-padded, so day 5, month 3 gives 5 followed by 03 and the year.
                Enkm26_3.data_proshivka = Convert.ToUInt32(DateTime.Now.Day * 1000000 + DateTime.Now.Month * 10000 + DateTime.Now.Year);
                // ver_proshivka, version and data_proshivka are set before Init, and every other
                // field is assigned after it.
                Enkm26_3.Init();
                Enkm26_3.TCP_without_receive_Timeout = Convert.ToUInt32((doc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value).ToString());
                // Masking with 0x1 keeps only the low bit, so "3" is stored as 1 and "2" as 0.
                // Values above 255 still throw in Convert.ToByte before the mask applies.
                Enkm26_3.csd_gprs.select0506_skvoznoi = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["select0506_skvoznoi"].Value) & 0x1);
                Enkm26_3.csd_gprs.enable_104 = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_104"].Value) & 0x1);
                Enkm26_3.csd_gprs.enable_directGSM_485 = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value) & 0x1);
                Enkm26_3.csd_gprs.enable_log_ppp_packets = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_log_ppp_packets"].Value) & 0x1);
                Enkm26_3.csd_gprs.enable_log_IPppp_packets = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["common"].Attributes["enable_log_IPppp_packets"].Value) & 0x1);
                Enkm26_3.string_of_location = doc["enkmConfig"].Attributes["commentEnkm"].Value.ToString();
                Enkm26_3.user_name_string = doc["enkmConfig"]["common"].Attributes["user_name_string"].Value.ToString();
                Enkm26_3.password_string = doc["enkmConfig"]["common"].Attributes["password_string"].Value.ToString();
                Enkm26_3.repeat_answer = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value);
                Enkm26_3.reset_command_ = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value);
                Enkm26_3.BaudRateGSM = Convert.ToUInt32(doc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value);
                Enkm26_3.repeat_answer = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value);
                Enkm26_3.reset_command_ = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value);
                Enkm26_3.TIMEOUT_TCP_MODBUS = Convert.ToUInt32(doc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value);
                // These counts come straight from the number of XML child nodes, and the loops
                // below use the same counts to index the Answer, Command and Message_ arrays.
                Enkm26_3.numb_of_answer = Convert.ToUInt16(doc["enkmConfig"]["answers"].ChildNodes.Count);
                Enkm26_3.numb_of_command = Convert.ToUInt16(doc["enkmConfig"]["commands"].ChildNodes.Count);
                Enkm26_3.numb_of_message = Convert.ToUInt16(doc["enkmConfig"]["messages"].ChildNodes.Count);
                Enkm26_3.shift_from_UTC = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value);

                // This tests the separate EnkmVersion object, not Enkm26_3. Ping settings are
                // written only when its firmware revision is at least 2.
                if (EnkmVersion.ver_proshivka >= 2)
                {
                    // Failures in the ping section are swallowed. Fields assigned before the
                    // failing line keep their new values, and the rest keep whatever they held
                    // before, so the build continues.
                    try
                    {
                        Enkm26_3.Ping.enable_PING = Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["enable_PING"].Value);
                        // ping_time, ping_wait_time, unanswer_ping and reset_time are stored minus
                        // fixed offsets of 1, 5, 3 and 1. For example, a wait time of 10 is stored
                        // as 5. The subtraction is done in int and cast to byte, so a value below
                        // its offset wraps, e.g. 4 - 5 gives 255.
                        Enkm26_3.Ping.ping_time = (byte)(Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["ping_time"].Value) - 1);
                        Enkm26_3.Ping.ping_wait_time = (byte)(Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["ping_wait_time"].Value) - 5);
                        Enkm26_3.Ping.unanswer_ping = (byte)(Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["unanswer_ping"].Value) - 3);
                        Enkm26_3.Ping.progressive_reset = Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["progressive_reset"].Value);
                        Enkm26_3.Ping.reset_time = (byte)(Convert.ToByte(doc["enkmConfig"]["ping"].Attributes["reset_time"].Value) - 1);
                        string[] parse_ip_ping = doc["enkmConfig"]["ping"].Attributes["PING_adr"].Value.ToString().Split('.');
                        uint PING_adr_buf = 0;
                        // With fewer than four dotted parts the ping address stays 0 and no
                        // exception is raised.
                        if (parse_ip_ping.Length > 3)
                            PING_adr_buf = Convert.ToUInt32((Convert.ToByte(parse_ip_ping[0]) << 24 & 0xFF000000) + (Convert.ToByte(parse_ip_ping[1]) << 16 & 0x00FF0000) + (Convert.ToByte(parse_ip_ping[2]) << 8 & 0x0000FF00) + (Convert.ToByte(parse_ip_ping[3]) & 0x000000FF));
                        Enkm26_3.Ping.PING_adr = PING_adr_buf;
                    }
                    catch
                    { }
                }


                Enkm26_3.RING_timeout = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value);
                Enkm26_3.NO_CARRIER_answer_ = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value);
                Enkm26_3.TU_wait_ring_modem = Convert.ToUInt32(doc["enkmConfig"]["modem"].Attributes["TU_wait_ring_modem"].Value);
                Enkm26_3.programming_Wismo.PPP_state = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["PPP_state"].Value);
                Enkm26_3.programming_Wismo.RING_state = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["RING_state"].Value);
                Enkm26_3.programming_Wismo.close_soket = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["close_soket"].Value);
                Enkm26_3.programming_Wismo.wait_Ring_state = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["wait_Ring_state"].Value);
                Enkm26_3.programming_Wismo.timeout_min = Convert.ToUInt16(doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["timeout_min"].Value);
                // Copies CommandNo from the socket's children until either the command_doing array
                // or the child list runs out. Extra XML entries are ignored, and slots without an
                // entry keep their prior value.
                for (int i = 0; i < Enkm26_3.programming_Wismo.command_doing.Length; i++)
                {
                    if (doc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes.Count <= i) break;
                    Enkm26_3.programming_Wismo.command_doing[i] = Convert.ToByte(doc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes[i].Attributes["CommandNo"].Value);
                }

                for (int i = 0; i < doc["enkmConfig"]["answers"].ChildNodes.Count; i++)
                {
                    // Answer strings are stored with their length as a byte. A note longer than
                    // 255 characters makes Convert.ToByte throw, which aborts the whole build.
                    Enkm26_3.Answer[i].answer_rec = doc["enkmConfig"]["answers"].ChildNodes[i].Attributes["note"].Value;
                    Enkm26_3.Answer[i].answer_length = Convert.ToByte(Enkm26_3.Answer[i].answer_rec.Length);
                }

                for (int i = 0; i < doc["enkmConfig"]["commands"].ChildNodes.Count; i++)
                {
                    Enkm26_3.Command[i].command_send = doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["note"].Value;
                    // Unlike answers, the command length is truncated by the cast rather than
                    // checked, so a 300-character note gets length 44.
                    Enkm26_3.Command[i].command_length = (byte)Enkm26_3.Command[i].command_send.Length;
                    Enkm26_3.Command[i].count_to_reset = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["count_to_reset"].Value);
                    Enkm26_3.Command[i].command_timeout = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i].Attributes["time"].Value);

                    // Each state_sockets child j fills transition j of this command: which answer
                    // number it matches, the delay before the next command, and the status to
                    // switch to.
                    for (int j = 0; j < doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes.Count; j++)
                    {
                        Enkm26_3.Command[i].select_next_state[j].num_answer = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["num_answer"].Value);
                        Enkm26_3.Command[i].select_next_state[j].time_to_next_command = Convert.ToUInt16(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["time_to_next_command"].Value);
                        Enkm26_3.Command[i].select_next_state[j].new_status = Convert.ToByte(doc["enkmConfig"]["commands"].ChildNodes[i]["state_sockets"].ChildNodes[j].Attributes["new_status"].Value);
                    }

                }

                for (int i = 0; i < doc["enkmConfig"]["messages"].ChildNodes.Count; i++)
                {
                    Enkm26_3.Message_[i].Mess.answer_rec = doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["note"].Value;
                    Enkm26_3.Message_[i].Mess.answer_length = Convert.ToByte(Enkm26_3.Message_[i].Mess.answer_rec.Length);
                    // The new_status value is first parsed as sbyte. "-1" is stored as 255, and
                    // 0..127 are stored as is. Any other negative value passes the sbyte parse but
                    // fails ToByte, and values from 128 up fail the sbyte parse, so either aborts
                    // the build.
                    Enkm26_3.Message_[i].new_status = Convert.ToSByte(doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["new_status"].Value)==Convert.ToSByte(-1)?Convert.ToByte(255):Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["new_status"].Value);
                    Enkm26_3.Message_[i].message_timeout = Convert.ToByte(doc["enkmConfig"]["messages"].ChildNodes[i].Attributes["message_timeout"].Value);
                }

                Enkm26_3.TIMER1 = Convert.ToUInt32(doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value);
                Enkm26_3.TIMER2 = Convert.ToUInt32(doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value);
                Enkm26_3.TIMER3 = Convert.ToUInt32(doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value);
                Enkm26_3.EPHEMERAL_PORT_START = Convert.ToUInt16(doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value);
                Enkm26_3.EPHEMERAL_PORT_END = Convert.ToUInt16(doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value);
                Enkm26_3.max_numbr_of_message = Convert.ToByte(doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value);
                Enkm26_3.numbr_of_uncon_message = Convert.ToByte(doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value);
                // Unlike the ping address there is no length check here, so a MyIP_Eth with fewer
                // than four parts throws and the build returns null. The octets are packed the
                // same way as the ping address.
                string[] parse_ip = doc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value.ToString().Split('.');
                uint local_port_Eth_buf = Convert.ToUInt32((Convert.ToByte(parse_ip[0]) << 24 & 0xFF000000) + (Convert.ToByte(parse_ip[1]) << 16 & 0x00FF0000) + (Convert.ToByte(parse_ip[2]) << 8 & 0x0000FF00) + (Convert.ToByte(parse_ip[3]) & 0x000000FF));
                Enkm26_3.MyIP_Eth = local_port_Eth_buf;

                //Параметры синхронизации
                if (EnkmVersion.ver_proshivka >= 1)
                    Enkm26_3.time_refresh.enable_synh_without_GPS = Convert.ToUInt16(doc["enkmConfig"]["common"].Attributes["enable_synh_without_GPS"].Value);

                // Only the first two ports carry baud rate and parity settings (indices 0 and 1).
                // Further ports contribute devices only.
                for (int i = 0; i < doc["enkmConfig"]["ports"].ChildNodes.Count; i++)
                {
                    if (i == 0)
                    {
                        Enkm26_3.BaudRate485 = Convert.ToUInt32(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value);
                        Enkm26_3.time_refresh.Uart1_485_even = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["Uart_485_even"].Value);
                        if (EnkmVersion.ver_proshivka >= 1)
                            Enkm26_3.time_refresh.send_synh_on_port1 = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["send_synh_on_port"].Value);
                    }
                    else if (i == 1)
                    {
                        Enkm26_3.BaudRate485_2 = Convert.ToUInt32(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["baudrate"].Value);
                        Enkm26_3.time_refresh.Uart2_485_even = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["Uart_485_even"].Value);
                        if (EnkmVersion.ver_proshivka >= 1)
                            Enkm26_3.time_refresh.send_synh_on_port2 = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes["send_synh_on_port"].Value);
                    }

                    // Devices of all ports go into one flat port_devices array, starting at
                    // num_dev. For example, if port 1 has 3 devices in slots 0..2, the first
                    // device of port 2 lands in slot 3. The stored port number is one-based (i +
                    // 1).
                    for (byte j = 0; j < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count; j++)
                    {
                        Enkm26_3.port_devices[num_dev + j].port.port = Convert.ToByte(i + 1);
                        Enkm26_3.port_devices[num_dev + j].port.disable_opros = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["disable_opros"].Value);
                        Enkm26_3.port_devices[num_dev + j].port.disable_synh = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["disable_synh"].Value);
                        // devAddress is parsed as hexadecimal, so "1A" is stored as 26.
                        Enkm26_3.port_devices[num_dev + j].address_device = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["devAddress"].Value, 16);
                        Enkm26_3.port_devices[num_dev + j].TC_start_adr = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["startAddressTS"].Value);
                        Enkm26_3.port_devices[num_dev + j].TI_start_adr = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["startAddressTI"].Value);
                        Enkm26_3.port_devices[num_dev + j].TU_start_adr = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["startAddressTU"].Value);

                        // For a nonzero firmware revision, a missing timeout_after_receive
                        // attribute throws on .Value, and the catch stores 0 instead of aborting.
                        if (EnkmVersion.ver_proshivka != 0)
                        {
                            try
                            {
                                Enkm26_3.port_devices[num_dev + j].port.timeout_after_receive = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j].Attributes["timeout_after_receive"].Value);
                            }
                            catch
                            {
                                Enkm26_3.port_devices[num_dev + j].port.timeout_after_receive = 0;
                            }
                        }

                        // Every slot of the conversion table, sized MAX_ENIP_TII + MAX_ENIP_TC,
                        // starts as 0xFFFF. This marks it unmapped before the device's parameters
                        // overwrite the chosen slots.
                        for (int k = 0; k < Enkm26_3.defines.MAX_ENIP_TII + Enkm26_3.defines.MAX_ENIP_TC; k++)
                        {
                            Enkm26_3.port_devices[num_dev + j].convert_table[k] = 0xFFFF;
                        }


                        for (int k = 0; k < doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j]["parameters"].ChildNodes.Count; k++)
                        {
                            // The numb attribute is the table index. A duplicate numb overwrites
                            // the earlier value, and an index past the table end throws and aborts
                            // the build.
                            Enkm26_3.port_devices[num_dev + j].convert_table[Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j]["parameters"].ChildNodes[k].Attributes["numb"].Value)] = Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes[j]["parameters"].ChildNodes[k].Attributes["value"].Value);
                        }
                    }
                    // Advances the flat device offset so the next port's devices follow this
                    // port's last slot.
                    num_dev += Convert.ToUInt16(doc["enkmConfig"]["ports"].ChildNodes[i]["devices"].ChildNodes.Count);

                }

                // Zero devices only triggers a warning. The build continues and stores amount_ as
                // 0.
                if (num_dev == 0)
                {
                    MessageBox.Show("Количество счётчиков на портах не должно быть равным нулю", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Enkm26_3.amount_ = num_dev;
                Enkm26_3.Internal_measurement.retransmit_time_TC = Convert.ToUInt16(doc["enkmConfig"]["internal_measurement"]["ts"].Attributes["retransmit_time_TS"].Value);
                for (int i = 0; i < doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes.Count; i++)
                {
                    // Addresses fill adr_internalTC by XML position. More entries than the array
                    // holds throws.
                    Enkm26_3.Internal_measurement.adr_internalTC[i] = Convert.ToUInt16(doc["enkmConfig"]["internal_measurement"]["ts"]["addresses"].ChildNodes[i].Attributes["value"].Value);
                }
                Enkm26_3.Internal_measurement.TI_current = Convert.ToByte(doc["enkmConfig"]["internal_measurement"]["current"].Attributes["TI"].Value);
                Enkm26_3.Internal_measurement.retransmit_time_TI = Convert.ToUInt16(doc["enkmConfig"]["internal_measurement"]["current"].Attributes["retransmit_time_TI"].Value);
                Enkm26_3.Internal_measurement.relative_delta = Convert.ToByte(doc["enkmConfig"]["internal_measurement"]["current"].Attributes["relative_delta"].Value);
                Enkm26_3.Internal_measurement.absolut_delta = Convert.ToUInt16(doc["enkmConfig"]["internal_measurement"]["current"].Attributes["absolut_delta"].Value);
                for (int i = 0; i < doc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes.Count; i++)
                {
                    Enkm26_3.Internal_measurement.adr_internal_current[i] = Convert.ToUInt16(doc["enkmConfig"]["internal_measurement"]["current"]["addresses"].ChildNodes[i].Attributes["value"].Value);
                }

                for (int i = 0; i < doc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes.Count; i++)
                {
                    // Commas are turned into dots and the text is parsed with the invariant
                    // culture, so "0,5" and "0.5" both give 0.5 whatever the system locale is.
                    Enkm26_3.Internal_measurement.current_koeff[i] = Convert.ToSingle(doc["enkmConfig"]["internal_measurement"]["current"]["coefficients"].ChildNodes[i].Attributes["value"].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
                }

                for (int i = 0; i < doc["enkmConfig"]["channels"].ChildNodes.Count; i++)
                {
                    // Each channel fills head_chanel at the same index as its XML position, from
                    // its header element's attributes.
                    Enkm26_3.head_chanel[i].chanel_address = Convert.ToUInt16(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["chanAddress"].Value);
                    Enkm26_3.head_chanel[i].port = Convert.ToUInt16(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["port"].Value);
                    Enkm26_3.head_chanel[i].enable.enable_TU = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTU"].Value);
                    Enkm26_3.head_chanel[i].enable.enable_programming = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableProg"].Value);
                    Enkm26_3.head_chanel[i].enable.enable_synh_time = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableTimesync"].Value);
                    Enkm26_3.head_chanel[i].enable.enable_sverhadaptive = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enableSuperAdaptiv"].Value);
                    Enkm26_3.head_chanel[i].enable.overwrite_default_port = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["overwrite_default_port"].Value);
                    Enkm26_3.head_chanel[i].enable.active_socket = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["active_socket"].Value);
                    Enkm26_3.head_chanel[i].enable.NT = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["NT"].Value);
                    Enkm26_3.head_chanel[i].enable.IV = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["IV"].Value);
                    // addrVar and groupVar are stored minus one, so "1" becomes 0. A value of "0"
                    // gives -1, which Convert.ToByte rejects with an exception that aborts the
                    // build.
                    Enkm26_3.head_chanel[i].enable.adr = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addrVar"].Value) - 1);
                    Enkm26_3.head_chanel[i].enable.group = Convert.ToByte(Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["groupVar"].Value) - 1);
                    Enkm26_3.head_chanel[i].enable.select_protocol = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["select_protocol"].Value);
                    Enkm26_3.head_chanel[i].enable.disable_socket = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["disable_socket"].Value);
                    Enkm26_3.head_chanel[i].enable.compress_adress = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["addressCompression"].Value);
                    Enkm26_3.head_chanel[i].enable.Select_eth_port = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["Select_eth_port"].Value);
                    Enkm26_3.head_chanel[i].enable.close_afte10min_of_silence = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["close_afte10min_of_silence"].Value);
                    Enkm26_3.head_chanel[i].enable.send_Busy = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["send_Busy"].Value);


                    // disable_background_TI and disable_background_TC are optional. When either is
                    // missing, the catch stores 0 for it.
                    try
                    {
                        Enkm26_3.head_chanel[i].enable.Disable_background_TI = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["disable_background_TI"].Value);
                    }
                    catch
                    {
                        Enkm26_3.head_chanel[i].enable.Disable_background_TI = 0;
                    }

                    try
                    {
                        Enkm26_3.head_chanel[i].enable.Disable_background_TC = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["disable_background_TC"].Value);
                    }
                    catch
                    {
                        Enkm26_3.head_chanel[i].enable.Disable_background_TC = 0;
                    }





                    Enkm26_3.head_chanel[i].enable.send_Busy = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["send_Busy"].Value);
                    // The channel's enable_IP is packed big-endian like MyIP_Eth. It must have
                    // four dotted parts or the build fails.
                    string[] parse_ip_ch = doc["enkmConfig"]["channels"].ChildNodes[i]["header"].Attributes["enable_IP"].Value.ToString().Split('.');
                    uint enable_IP_buf = Convert.ToUInt32((Convert.ToByte(parse_ip_ch[0]) << 24 & 0xFF000000) + (Convert.ToByte(parse_ip_ch[1]) << 16 & 0x00FF0000) + (Convert.ToByte(parse_ip_ch[2]) << 8 & 0x0000FF00) + (Convert.ToByte(parse_ip_ch[3]) & 0x000000FF));
                    Enkm26_3.head_chanel[i].enable_IP = enable_IP_buf;
                }
            }
            catch (Exception)
            {
                // Restores the arrow cursor before showing the error, so the form does not stay in
                // a busy cursor after a failed build.
                Cursor = Cursors.Arrow;
                MessageBox.Show(this, "При формировании bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // Reached only when every assignment above succeeded.
            return Enkm26_3.GetBin();
        }

        /// <summary>
        /// Chooses the binary reader from the firmware version and subversion. Revisions 0 and 1 go
        /// to the old readers only for subversion 1 or 2, revision 2 splits at subversion 3, and
        /// revision 3 always uses the 26_3_1 reader. Any other combination reads nothing.
        /// </summary>
        private void ReadBinaryEnkm(EnkmStructur.Version vers, ArrayList arr)
        {
            #region работа с ревизией микропрограммы
            if (vers.ver_microprogramms == 0x0 || vers.ver_microprogramms == 0x1)
            {
                if (vers.subver_microprogramms == 0x1) ReadBinaryEnkm1_old(arr);
                else if (vers.subver_microprogramms == 0x2) ReadBinaryEnkm3_old(arr);
            }
            else if (vers.ver_microprogramms == 0x2)
            {
                // Subversion 3 and above needs the version record itself as well as the data, so
                // it goes to the reader that takes both.
                if (vers.subver_microprogramms < 0x3) ReadBinaryEnkm3V25_2(arr);
                else if (vers.subver_microprogramms >= 0x3) ReadBinaryEnkm3V25_2_3(vers, arr);
            }
            else if (vers.ver_microprogramms == 0x3)
            {
                // Every subversion of revision 3 is handled by the same reader, which also
                // receives vers.
                ReadBinaryEnkm26_3_1(vers, arr);
            }

            #endregion
        }
    }
}
