/*
 * Builds the binary configuration image for an Enkm3V25_2_3 device out of the XML held in doc and
 * returns what that object's GetBin produces. The method reads the common, modem, ping,
 * programming_Wismo, answers, commands, messages, protocol104, ports, groups and channels nodes in
 * turn and writes their attribute values into the device object's fields, packing versions, IP
 * addresses and hex passwords on the way. The ports pass places every device in one flat
 * port_devices table using a running offset. The groups pass counts each group's parameters and
 * fills three per-channel lists of group numbers, which the final channel pass hands to
 * transmit_element. Any exception shows an error box and yields null; a group with no parameters
 * also yields null.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Enkms.Devices;

namespace Enkm_Configurator
{
    public partial class EnkmConfigurator : Form
    {
        /// <summary>
        /// Returns the serialized image on success, or null when any read or conversion throws or
        /// when some group has no parameters. Callers have to check for null before writing the
        /// result out. Most values are copied straight from XML attributes, so a missing node or
        /// attribute surfaces as an exception caught at the end.
        /// </summary>
        private ArrayList CreateBinaryEnkm3V25_2_3()
        {
            // The device object is filled field by field below and serialized only on the last
            // line, after every pass has finished.
            var enkm = new Enkm3V25_2_3();
            try
            {
                // Running count of devices across all ports; it is the base index into
                // port_devices for the current port and ends up as the total device count.
                ushort num = 0;
                // One list per channel of adaptive-algorithm group numbers; the three arrays are
                // sized by the channel count and get their list objects in a later loop, before
                // the groups pass adds to them.
                var arrayListArray1 = new ArrayList[this.doc["enkmConfig"]["channels"].ChildNodes.Count];
                // Per-channel lists of groups that use the periodic algorithm.
                var arrayListArray2 = new ArrayList[this.doc["enkmConfig"]["channels"].ChildNodes.Count];
                // Per-channel lists of groups that use the background algorithm.
                var arrayListArray3 = new ArrayList[this.doc["enkmConfig"]["channels"].ChildNodes.Count];
                // enkmVersion is expected to hold four dot-separated numbers; fewer parts make the
                // indexing below throw into the outer catch.
                string[] version = this.doc["enkmConfig"].Attributes["enkmVersion"].Value.Split('.');
                enkm.ver_proshivka = Convert.ToUInt32(version[0]) * 100000000U + Convert.ToUInt32(version[1]) * 100000U + Convert.ToUInt32(version[2]) * 1000U + Convert.ToUInt32(version[3]);
                enkm.version = enkm.GetVersion();
                // Stores the current local date as day*1000000 + month*10000 + year, so the year
                // always fills the last four digits and the day leads.
                enkm.data_proshivka = Convert.ToUInt32(DateTime.Now.Day * 1000000 + DateTime.Now.Month * 10000 + DateTime.Now.Year);
                // Every field assigned after this call is written over whatever Init sets up.
                enkm.Init();
                enkm.TCP_without_receive_Timeout = Convert.ToUInt32(this.doc["enkmConfig"]["common"].Attributes["TCPtimeout"].Value);
                // The & 1 keeps only the lowest bit of each flag, so "3" is stored as 1 and "2" as
                // 0; the same masking applies to the next four flags.
                enkm.csd_gprs.select0506_skvoznoi = Convert.ToByte(Convert.ToByte(this.doc["enkmConfig"]["common"].Attributes["select0506_skvoznoi"].Value) & 1);
                enkm.csd_gprs.enable_104 = Convert.ToByte(Convert.ToByte(this.doc["enkmConfig"]["common"].Attributes["enable_104"].Value) & 1);
                enkm.csd_gprs.enable_directGSM_485 = Convert.ToByte(Convert.ToByte(this.doc["enkmConfig"]["common"].Attributes["enable_directGSM_485"].Value) & 1);
                enkm.csd_gprs.enable_log_ppp_packets = Convert.ToByte(Convert.ToByte(this.doc["enkmConfig"]["common"].Attributes["enable_log_ppp_packets"].Value) & 1);
                enkm.csd_gprs.enable_log_IPppp_packets = Convert.ToByte(Convert.ToByte(this.doc["enkmConfig"]["common"].Attributes["enable_log_IPppp_packets"].Value) & 1);
                enkm.string_of_location = this.doc["enkmConfig"].Attributes["commentEnkm"].Value;
                enkm.user_name_string = this.doc["enkmConfig"]["common"].Attributes["user_name_string"].Value;
                enkm.password_string = this.doc["enkmConfig"]["common"].Attributes["password_string"].Value;
                // Every hardware option is switched on unconditionally; none of these come from
                // the XML.
                enkm.Hardware_config.set_GPS = 1;
                enkm.Hardware_config.set_485_second = 1;
                enkm.Hardware_config.set_current = 1;
                enkm.Hardware_config.set_ethernet = 1;
                enkm.Hardware_config.set_PLC = 1;
                enkm.Hardware_config.set_RF433 = 1;
                enkm.Hardware_config.set_RTC_and_FRAM = 1;
                enkm.Hardware_config.set_TC = 1;
                enkm.Hardware_config.set_two_current = 1;
                enkm.repeat_answer = Convert.ToByte(this.doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value);
                enkm.reset_command_ = Convert.ToByte(this.doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value);
                enkm.BaudRateGSM = Convert.ToUInt32(this.doc["enkmConfig"]["modem"].Attributes["baudrateGsm"].Value);
                enkm.repeat_answer = Convert.ToByte(this.doc["enkmConfig"]["modem"].Attributes["repeatAnswer"].Value);
                enkm.reset_command_ = Convert.ToByte(this.doc["enkmConfig"]["modem"].Attributes["resetCommand"].Value);
                enkm.TIMEOUT_TCP_MODBUS = Convert.ToUInt32(this.doc["enkmConfig"]["modem"].Attributes["timeoutTcpModbus"].Value);
                // These counts bound the loops below that fill Answer, Command and Message_, so
                // each XML child gets one slot in order.
                enkm.numb_of_answer = Convert.ToUInt16(this.doc["enkmConfig"]["answers"].ChildNodes.Count);
                enkm.numb_of_command = Convert.ToUInt16(this.doc["enkmConfig"]["commands"].ChildNodes.Count);
                enkm.numb_of_message = Convert.ToUInt16(this.doc["enkmConfig"]["messages"].ChildNodes.Count);
                enkm.shift_from_UTC = Convert.ToByte(this.doc["enkmConfig"]["modem"].Attributes["shift_from_UTC"].Value);
                if (this.EnkmVersion.ver_proshivka >= 1U)
                {
                    try
                    {
                        // The whole ping block sits in an empty catch, so a missing or bad ping
                        // attribute stops the block where it fails: fields set before it keep
                        // their values and the rest keep what Init left.
                        enkm.Ping.enable_PING = Convert.ToByte(this.doc["enkmConfig"]["ping"].Attributes["enable_PING"].Value);
                        // The configured ping_time is stored one lower, so a value of 1 is written
                        // as 0.
                        enkm.Ping.ping_time = (byte)(Convert.ToByte(this.doc["enkmConfig"]["ping"].Attributes["ping_time"].Value) - 1U);
                        // The wait time is stored five lower, so "10" is written as 5.
                        enkm.Ping.ping_wait_time = (byte)(Convert.ToByte(this.doc["enkmConfig"]["ping"].Attributes["ping_wait_time"].Value) - 5U);
                        // The unanswered-ping count is stored three lower, and reset_time below
                        // one lower, matching the same offset scheme.
                        enkm.Ping.unanswer_ping = (byte)(Convert.ToByte(this.doc["enkmConfig"]["ping"].Attributes["unanswer_ping"].Value) - 3U);
                        enkm.Ping.progressive_reset = Convert.ToByte(this.doc["enkmConfig"]["ping"].Attributes["progressive_reset"].Value);
                        enkm.Ping.reset_time = (byte)(Convert.ToByte(this.doc["enkmConfig"]["ping"].Attributes["reset_time"].Value) - 1U);
                        // The ping address is split on dots; with fewer than four parts the
                        // address stays 0.
                        string[] strArray = this.doc["enkmConfig"]["ping"].Attributes["PING_adr"].Value.ToString().Split('.');
                        uint num2 = 0;
                        // Each octet is shifted into its own byte and masked, so octets 1, 2, 3
                        // and 4 pack into 0x01020304.
                        if (strArray.Length > 3)
                            num2 = Convert.ToUInt32(((Convert.ToByte(strArray[0]) <<24) & 0xFF000000)
                                + ((Convert.ToByte(strArray[1]) << 16 ) & 0x00FF0000) + ((Convert.ToByte(strArray[2]) << 8) & 0x0000FF00) + (Convert.ToByte(strArray[3]) & 0x000000FF));
                        enkm.Ping.PING_adr = num2;
                    }
                    catch
                    {
                    }
                }
                enkm.RING_timeout = Convert.ToByte(this.doc["enkmConfig"]["modem"].Attributes["RING_timeout"].Value);
                enkm.NO_CARRIER_answer_ = Convert.ToByte(this.doc["enkmConfig"]["modem"].Attributes["NO_CARRIER_answer"].Value);
                enkm.TU_wait_ring_modem = Convert.ToUInt32(this.doc["enkmConfig"]["modem"].Attributes["TU_wait_ring_modem"].Value);
                enkm.programming_Wismo.PPP_state = Convert.ToByte(this.doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["PPP_state"].Value);
                enkm.programming_Wismo.RING_state = Convert.ToByte(this.doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["RING_state"].Value);
                enkm.programming_Wismo.close_soket = Convert.ToByte(this.doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["close_soket"].Value);
                enkm.programming_Wismo.wait_Ring_state = Convert.ToByte(this.doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["wait_Ring_state"].Value);
                enkm.programming_Wismo.timeout_min = Convert.ToUInt16(this.doc["enkmConfig"]["programming_Wismo"]["socket"].Attributes["timeout_min"].Value);
                // Copies CommandNo values from the socket children into command_doing, stopping at
                // whichever runs out first: surplus XML children are ignored and unfilled entries
                // keep their earlier values.
                for (int index = 0; index < enkm.programming_Wismo.command_doing.Length; ++index)
                {
                    if (this.doc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes.Count <= index)
                        break;
                    enkm.programming_Wismo.command_doing[index] = Convert.ToByte(this.doc["enkmConfig"]["programming_Wismo"]["socket"].ChildNodes[index].Attributes["CommandNo"].Value);
                }
                for (int index = 0; index < this.doc["enkmConfig"]["answers"].ChildNodes.Count; ++index)
                {
                    enkm.Answer[index].answer_rec = this.doc["enkmConfig"]["answers"].ChildNodes[index].Attributes["note"].Value;
                    // The length is the character count of the note; Convert.ToByte throws for
                    // lengths above 255, which ends in the outer catch.
                    enkm.Answer[index].answer_length = Convert.ToByte(enkm.Answer[index].answer_rec.Length);
                }
                for (int index = 0; index < this.doc["enkmConfig"]["commands"].ChildNodes.Count; ++index)
                {
                    enkm.Command[index].command_send = this.doc["enkmConfig"]["commands"].ChildNodes[index].Attributes["note"].Value;
                    // command_length is the number of characters in command_send.
                    enkm.Command[index].command_length = (byte)enkm.Command[index].command_send.Length;
                    enkm.Command[index].count_to_reset = Convert.ToByte(this.doc["enkmConfig"]["commands"].ChildNodes[index].Attributes["count_to_reset"].Value);
                    enkm.Command[index].command_timeout = Convert.ToByte(this.doc["enkmConfig"]["commands"].ChildNodes[index].Attributes["time"].Value);
                    // Each state_sockets child fills one select_next_state entry in order, giving
                    // the answer number, delay and status that follow this command.
                    for (int index1 = 0; index1 < this.doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes.Count; ++index1)
                    {
                        enkm.Command[index].select_next_state[index1].num_answer = Convert.ToByte(this.doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[index1].Attributes["num_answer"].Value);
                        enkm.Command[index].select_next_state[index1].time_to_next_command = Convert.ToUInt16(this.doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[index1].Attributes["time_to_next_command"].Value);
                        enkm.Command[index].select_next_state[index1].new_status = Convert.ToByte(this.doc["enkmConfig"]["commands"].ChildNodes[index]["state_sockets"].ChildNodes[index1].Attributes["new_status"].Value);
                    }
                }
                for (int index = 0; index < this.doc["enkmConfig"]["messages"].ChildNodes.Count; ++index)
                {
                    // Messages reuse the answer record layout for their text and its length.
                    enkm.Message_[index].Mess.answer_rec = this.doc["enkmConfig"]["messages"].ChildNodes[index].Attributes["note"].Value;
                    enkm.Message_[index].Mess.answer_length = Convert.ToByte(enkm.Message_[index].Mess.answer_rec.Length);
                    // A new_status of -1 is stored as 255; any other value is converted as a plain
                    // byte. Values outside the sbyte range make the first conversion throw into
                    // the outer catch.
                    enkm.Message_[index].new_status = Convert.ToSByte(this.doc["enkmConfig"]["messages"].ChildNodes[index].Attributes["new_status"].Value) == (sbyte)-1 ? byte.MaxValue : Convert.ToByte(this.doc["enkmConfig"]["messages"].ChildNodes[index].Attributes["new_status"].Value);
                    enkm.Message_[index].message_timeout = Convert.ToByte(this.doc["enkmConfig"]["messages"].ChildNodes[index].Attributes["message_timeout"].Value);
                }
                enkm.TIMER1 = Convert.ToUInt32(this.doc["enkmConfig"]["protocol104"].Attributes["timer1"].Value);
                enkm.TIMER2 = Convert.ToUInt32(this.doc["enkmConfig"]["protocol104"].Attributes["timer2"].Value);
                enkm.TIMER3 = Convert.ToUInt32(this.doc["enkmConfig"]["protocol104"].Attributes["timer3"].Value);
                enkm.EPHEMERAL_PORT_START = Convert.ToUInt16(this.doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_START"].Value);
                enkm.EPHEMERAL_PORT_END = Convert.ToUInt16(this.doc["enkmConfig"]["protocol104"].Attributes["EPHEMERAL_PORT_END"].Value);
                enkm.max_numbr_of_message = Convert.ToByte(this.doc["enkmConfig"]["protocol104"].Attributes["maxNumbrOfMessage"].Value);
                enkm.numbr_of_uncon_message = Convert.ToByte(this.doc["enkmConfig"]["protocol104"].Attributes["numbrOfUnconMessage"].Value);
                // The Ethernet address needs all four parts; unlike the ping address there is no
                // length check, so a short string throws into the outer catch.
                string[] strArray1 = this.doc["enkmConfig"]["protocol104"].Attributes["MyIP_Eth"].Value.ToString().Split('.');
                uint num3 = Convert.ToUInt32(((Convert.ToByte(strArray1[0]) << 24) & 0xFF000000) 
                    + ((Convert.ToByte(strArray1[1]) << 16) & 0x00FF0000) + ((Convert.ToByte(strArray1[2]) << 8) & 0x0000FF00) + (Convert.ToByte(strArray1[3]) & 0x000000FF));
                enkm.MyIP_Eth = num3;
                enkm.time_refresh.time_refresh = Convert.ToUInt16(this.doc["enkmConfig"]["protocol104"].Attributes["timeRefresh"].Value);
                // Only the first two port nodes carry a baud rate into the image (BaudRate485 and
                // BaudRate485_2); devices are read from every port.
                for (int index = 0; index < this.doc["enkmConfig"]["ports"].ChildNodes.Count; ++index)
                {
                    if (index == 0)
                        enkm.BaudRate485 = Convert.ToUInt32(this.doc["enkmConfig"]["ports"].ChildNodes[index].Attributes["baudrate"].Value);
                    else if (index == 1)
                        enkm.BaudRate485_2 = Convert.ToUInt32(this.doc["enkmConfig"]["ports"].ChildNodes[index].Attributes["baudrate"].Value);
                    // Devices of this port occupy port_devices[num] onward; for example, with
                    // three devices on the first port the second port starts at index 3.
                    for (byte index1 = 0; (int)index1 < this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes.Count; ++index1)
                    {
                        // Port numbers in the image are 1-based: the first port node is stored as
                        // 1.
                        enkm.port_devices[(int)num + (int)index1].port.port = Convert.ToByte(index + 1);
                        enkm.port_devices[(int)num + (int)index1].port.disable_opros = Convert.ToByte(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].Attributes["disable_opros"].Value);
                        enkm.port_devices[(int)num + (int)index1].port.disable_synh = Convert.ToByte(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].Attributes["disable_synh"].Value);
                        // The synch attribute is optional; when it is missing commercial_synh
                        // keeps its earlier value.
                        try
                        {
                            enkm.port_devices[(int)num + (int)index1].port.commercial_synh = Convert.ToByte(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].Attributes["synch"].Value);
                        }
                        catch
                        {
                        }
                        enkm.port_devices[(int)num + (int)index1].type_device = Convert.ToByte(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].Attributes["deviceId"].Value);
                        // devAddress is parsed as hexadecimal, so "1A" gives 26.
                        enkm.port_devices[(int)num + (int)index1].address_device = Convert.ToUInt16(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].Attributes["devAddress"].Value, 16);
                        // A fresh password buffer is made per device, sized by defines.password.
                        byte[] numArray = new byte[enkm.defines.password];
                        if (this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].Attributes["password"].Value.ToString() == "")
                        {
                            for (int index2 = 0; index2 < enkm.defines.password; ++index2)
                                numArray[index] = 0;
                        }
                        else
                        {
                            // A non-empty password is read as hex pairs: "A1B2" gives 0xA1 then
                            // 0xB2, and any byte whose pair lies beyond the string is left 0.
                            char[] charArray = this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].Attributes["password"].Value.ToCharArray();
                            for (int index2 = 0; index2 < enkm.defines.password; ++index2)
                            {
                                if (charArray.Length < index2 * 2 + 2)
                                    numArray[index2] = 0;
                                else
                                    numArray[index2] = Convert.ToByte(Convert.ToString(charArray[index2 * 2].ToString() + charArray[index2 * 2 + 1].ToString()), 16);
                            }
                        }
                        enkm.port_devices[(int)num + (int)index1].password = numArray;
                        // For device types other than 4, 5, 13, 14 and 17, the first two password
                        // bytes are replaced by the port's volt_curr_cut and freq_filtr values,
                        // overriding what was parsed above.
                        if (enkm.port_devices[(int)num + (int)index1].type_device != 4 && enkm.port_devices[(int)num + (int)index1].type_device != 5 && (enkm.port_devices[(int)num + (int)index1].type_device != 13 && enkm.port_devices[(int)num + (int)index1].type_device != 14) && enkm.port_devices[(int)num + (int)index1].type_device != 17)
                        {
                            enkm.port_devices[(int)num + (int)index1].password[0] = Convert.ToByte(this.doc["enkmConfig"]["ports"].ChildNodes[index].Attributes["volt_curr_cut"].Value);
                            enkm.port_devices[(int)num + (int)index1].password[1] = Convert.ToByte(this.doc["enkmConfig"]["ports"].ChildNodes[index].Attributes["freq_filtr"].Value);
                        }
                        // Each parameter child maps to convert_table slot paramId - 1, so paramId
                        // 1 fills slot 0; a paramId of 0 gives index -1 and throws into the outer
                        // catch.
                        for (byte index2 = 0; (int)index2 < this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].ChildNodes.Count; ++index2)
                        {
                            enkm.port_devices[(int)num + (int)index1].convert_table[Convert.ToUInt16(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].ChildNodes[(int)index2].Attributes["paramId"].Value) - 1].group = Convert.ToUInt16(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].ChildNodes[(int)index2]["encsAddress"].Attributes["group"].Value);
                            enkm.port_devices[(int)num + (int)index1].convert_table[Convert.ToUInt16(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].ChildNodes[(int)index2].Attributes["paramId"].Value) - 1].parameters = Convert.ToUInt16(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes[(int)index1].ChildNodes[(int)index2]["encsAddress"].Attributes["parameter"].Value);
                        }
                    }
                    // Advances the base index past this port's devices before the next port is
                    // read.
                    num += Convert.ToUInt16(this.doc["enkmConfig"]["ports"].ChildNodes[index]["devices"].ChildNodes.Count);
                }
                // The error box for zero devices does not stop the build; the count is still
                // stored and the method goes on.
                if ((int)num == 0)
                    MessageBox.Show("Количество счётчиков на портах не должно быть равным нулю", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                enkm.amount_ = num;
                ushort num4 = Convert.ToUInt16(this.doc["enkmConfig"]["groups"].ChildNodes.Count);
                // As with devices, a zero group count is only reported; with no groups the groups
                // loop does nothing.
                if (num4 == (ushort)0)
                    MessageBox.Show("Количество групп не должно быть равным нулю", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Gives each channel its three empty lists before the groups pass adds to them.
                for (int index = 0; index < this.doc["enkmConfig"]["channels"].ChildNodes.Count; ++index)
                {
                    arrayListArray1[index] = new ArrayList();
                    arrayListArray2[index] = new ArrayList();
                    arrayListArray3[index] = new ArrayList();
                }
                // For each group, counts its parameters, fills its descriptor, records which
                // channels use each algorithm, then reads its timing values.
                for (int index1 = 0; index1 < this.doc["enkmConfig"]["groups"].ChildNodes.Count; ++index1)
                {
                    // The same total group count is written on every pass of this loop.
                    enkm.amount_of_group = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes.Count);
                    ushort num1 = 0;
                    // Counts every device parameter on every port whose encsAddress group equals
                    // this group's groupNo; the match is by string, so "01" and "1" do not match.
                    for (int index2 = 0; index2 < this.doc["enkmConfig"]["ports"].ChildNodes.Count; ++index2)
                    {
                        for (int index3 = 0; index3 < this.doc["enkmConfig"]["ports"].ChildNodes[index2]["devices"].ChildNodes.Count; ++index3)
                        {
                            for (int index4 = 0; index4 < this.doc["enkmConfig"]["ports"].ChildNodes[index2]["devices"].ChildNodes[index3].ChildNodes.Count; ++index4)
                            {
                                if (this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["groupNo"].Value == this.doc["enkmConfig"]["ports"].ChildNodes[index2]["devices"].ChildNodes[index3].ChildNodes[index4]["encsAddress"].Attributes["group"].Value)
                                    ++num1;
                            }
                        }
                    }
                    // A group with no parameters aborts the whole build with null, outside the
                    // outer catch, so the cursor is not reset here.
                    if (num1 == (ushort)0)
                    {
                        MessageBox.Show("Количество параметров в группе " + this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["note"].Value + " равно нулю");
                        return null;
                    }
                    enkm.group_descriptors_[index1].GroupName = this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["note"].Value;
                    enkm.group_descriptors_[index1].common_descriptor.amount_parameters = num1;
                    enkm.group_descriptors_[index1].common_descriptor.type = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["descriptor"].Attributes["type"].Value);
                    enkm.group_descriptors_[index1].common_descriptor.sign = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["descriptor"].Attributes["sign"].Value);
                    // Each group must have a channels child for every top-level channel, since
                    // both are walked with the same index.
                    for (int index2 = 0; index2 < this.doc["enkmConfig"]["channels"].ChildNodes.Count; ++index2)
                    {
                        // The three adaptive settings come from the group's descriptor and are
                        // copied into every channel descriptor alike.
                        enkm.group_descriptors_[index1].chanel_descriptor[index2].absolut_adaptiv_algoritm = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["descriptor"].Attributes["absAdaptivAlg"].Value);
                        enkm.group_descriptors_[index1].chanel_descriptor[index2].relative_adaptiv_algoritm = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["descriptor"].Attributes["relAdaptivAlg"].Value);
                        enkm.group_descriptors_[index1].chanel_descriptor[index2].limit_adaptiv_algoritm = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["descriptor"].Attributes["limAdaptivAlg"].Value);
                        enkm.group_descriptors_[index1].chanel_descriptor[index2].request_100_101_enabled = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[index2]["config"]["request_100_101"].Attributes["enabled"].Value);
                        // Lists store groupNo + 1 as a string, so group 0 appears as "1".
                        if (Convert.ToBoolean(Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[index2]["config"]["adaptivAlg"].Attributes["enabled"].Value)))
                            arrayListArray1[index2].Add((Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["groupNo"].Value) + 1).ToString());
                        if (Convert.ToBoolean(Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[index2]["config"]["periodicAlg"].Attributes["enabled"].Value)))
                        {
                            arrayListArray2[index2].Add((Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["groupNo"].Value) + 1).ToString());
                            // The periodic and background flags are written to the descriptor at
                            // the group's groupNo, not at its position in the groups list.
                            enkm.group_descriptors_[(int)Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["groupNo"].Value)].chanel_descriptor[index2].periodic_algoritm = 1;
                        }
                        if (Convert.ToBoolean(Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[index2]["config"]["backgndAlg"].Attributes["enabled"].Value)))
                        {
                            arrayListArray3[index2].Add((Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["groupNo"].Value) + 1).ToString());
                            enkm.group_descriptors_[(int)Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1].Attributes["groupNo"].Value)].chanel_descriptor[index2].background_algoritm = 1;
                        }
                    }
                    // All timing values for a group come from its first channel's config. TI slots
                    // hold, in order, background, adaptive, periodic, query and request_100_101.
                    enkm.group[index1].TI[0] = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["backgndAlg"].Attributes["TI"].Value);
                    enkm.group[index1].TI[1] = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["adaptivAlg"].Attributes["TI"].Value);
                    enkm.group[index1].TI[2] = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["periodicAlg"].Attributes["TI"].Value);
                    enkm.group[index1].TI[3] = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"].Attributes["queryTI"].Value);
                    enkm.group[index1].TI[4] = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["request_100_101"].Attributes["TI"].Value);
                    enkm.group[index1].delta_absolut = Convert.ToUInt16(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["adaptivAlg"].Attributes["deltaAbs"].Value);
                    enkm.group[index1].delta_relative = Convert.ToUInt16(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["adaptivAlg"].Attributes["deltaRel"].Value);
                    enkm.group[index1].upper_bound = Convert.ToUInt16(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["adaptivAlg"]["bounds"].Attributes["upper"].Value);
                    enkm.group[index1].lower_bound = Convert.ToUInt16(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["adaptivAlg"]["bounds"].Attributes["lower"].Value);
                    enkm.group[index1].time_transmit.minute = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value);
                    enkm.group[index1].time_transmit.shift = Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[index1]["channels"].ChildNodes[0]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value);
                }
                // Fills each channel header from its header attributes.
                for (int index1 = 0; index1 < this.doc["enkmConfig"]["channels"].ChildNodes.Count; ++index1)
                {
                    enkm.head_chanel[index1].chanel_address = Convert.ToUInt16(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["chanAddress"].Value);
                    enkm.head_chanel[index1].port = Convert.ToUInt16(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["port"].Value);
                    enkm.head_chanel[index1].enable.enable_TU = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["enableTU"].Value);
                    enkm.head_chanel[index1].enable.enable_programming = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["enableProg"].Value);
                    enkm.head_chanel[index1].enable.enable_synh_time = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["enableTimesync"].Value);
                    enkm.head_chanel[index1].enable.enable_sverhadaptive = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["enableSuperAdaptiv"].Value);
                    enkm.head_chanel[index1].enable.overwrite_default_port = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["overwrite_default_port"].Value);
                    enkm.head_chanel[index1].enable.active_socket = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["active_socket"].Value);
                    enkm.head_chanel[index1].enable.NT = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["NT"].Value);
                    enkm.head_chanel[index1].enable.IV = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["IV"].Value);
                    // addrVar and groupVar are stored one lower, so a configured 1 becomes 0.
                    enkm.head_chanel[index1].enable.adr = Convert.ToByte(Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["addrVar"].Value) - 1U);
                    enkm.head_chanel[index1].enable.group = Convert.ToByte(Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["groupVar"].Value) - 1U);
                    enkm.head_chanel[index1].enable.select_protocol = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["select_protocol"].Value);
                    enkm.head_chanel[index1].enable.disable_socket = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["disable_socket"].Value);
                    enkm.head_chanel[index1].enable.compress_adress = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["addressCompression"].Value);
                    enkm.head_chanel[index1].enable.Select_eth_port = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["Select_eth_port"].Value);
                    enkm.head_chanel[index1].enable.close_afte10min_of_silence = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["close_afte10min_of_silence"].Value);
                    enkm.head_chanel[index1].enable.send_Busy = Convert.ToByte(this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["send_Busy"].Value);
                    // enable_IP must hold four dot-separated octets and is packed the same way as
                    // the other addresses.
                    string[] strArray = this.doc["enkmConfig"]["channels"].ChildNodes[index1]["header"].Attributes["enable_IP"].Value.ToString().Split('.');
                    uint num2 = Convert.ToUInt32(((Convert.ToByte(strArray[0]) << 24) & 0xFF000000) + ((Convert.ToByte(strArray[1]) << 16) & 0x00FF0000) + ((Convert.ToByte(strArray[2]) << 8) & 0x0000FF00) + (Convert.ToByte(strArray[3]) & 0x000000FF));
                    enkm.head_chanel[index1].enable_IP = num2;
                }
                // Hands the lists collected in the groups pass to each channel's transmit element
                // and builds its query-100 and query-101 sets.
                for (int index1 = 0; index1 < this.doc["enkmConfig"]["channels"].ChildNodes.Count; ++index1)
                {
                    // The amounts are the list sizes; a list longer than 255 makes Convert.ToByte
                    // throw.
                    enkm.transmit_element[index1].adaptive_composition.amount = Convert.ToByte(arrayListArray1[index1].Count);
                    enkm.transmit_element[index1].adaptive_composition.member = arrayListArray1[index1];
                    enkm.transmit_element[index1].background_composition.amount = Convert.ToByte(arrayListArray3[index1].Count);
                    enkm.transmit_element[index1].background_composition.member = arrayListArray3[index1];
                    enkm.transmit_element[index1].periodic_composition.amount = Convert.ToByte(arrayListArray2[index1].Count);
                    enkm.transmit_element[index1].periodic_composition.member = arrayListArray2[index1];
                    // amount100 + 1 sets are built: set 0 is the common one and sets 1 upward go
                    // to group_100[set - 1]. With amount100 = 2 there are three passes: common,
                    // group_100[0], group_100[1].
                    enkm.transmit_element[index1].amount_100_group = Convert.ToUInt16(Convert.ToInt16(this.doc["enkmConfig"]["channels"].ChildNodes[index1].Attributes["amount100"].Value) + 1);
                    // Starts the common list empty; it is replaced when set 0 is built.
                    enkm.transmit_element[index1].common100_composition.member = new ArrayList();
                    for (int index2 = 0; index2 < enkm.transmit_element[index1].amount_100_group; ++index2)
                    {
                        ArrayList arrayList = new ArrayList();
                        for (byte index3 = 0; (int)index3 < this.doc["enkmConfig"]["groups"].ChildNodes.Count; ++index3)
                        {
                            // A group joins the set when any of its query100 children names this
                            // set number in groupNo; the break keeps the group from being added
                            // twice to one set.
                            for (int index4 = 0; index4 < this.doc["enkmConfig"]["groups"].ChildNodes[(int)index3]["channels"].ChildNodes[index1]["query100"].ChildNodes.Count; ++index4)
                            {
                                if (this.doc["enkmConfig"]["groups"].ChildNodes[(int)index3]["channels"].ChildNodes[index1]["query100"].ChildNodes[index4].Attributes["groupNo"].Value.ToString() == index2.ToString())
                                {
                                    arrayList.Add((Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[(int)index3].Attributes["groupNo"].Value) + 1).ToString());
                                    break;
                                }
                            }
                        }
                        // Set 0 fills the common composition and later sets shift down by one into
                        // group_100.
                        if (index2 == 0)
                        {
                            enkm.transmit_element[index1].common100_composition.amount = Convert.ToByte(arrayList.Count);
                            enkm.transmit_element[index1].common100_composition.member = arrayList;
                        }
                        else
                        {
                            enkm.transmit_element[index1].group_100[index2 - 1].amount = Convert.ToByte(arrayList.Count);
                            enkm.transmit_element[index1].group_100[index2 - 1].member = arrayList;
                        }
                    }
                    // Unlike amount100, amount101 is used as is and set n goes straight to
                    // group_101[n].
                    enkm.transmit_element[index1].amount_101_group = Convert.ToUInt16(this.doc["enkmConfig"]["channels"].ChildNodes[index1].Attributes["amount101"].Value);
                    for (int index2 = 0; index2 < enkm.transmit_element[index1].amount_101_group; ++index2)
                    {
                        ArrayList arrayList = new ArrayList();
                        for (byte index3 = 0; (int)index3 < this.doc["enkmConfig"]["groups"].ChildNodes.Count; ++index3)
                        {
                            for (int index4 = 0; index4 < this.doc["enkmConfig"]["groups"].ChildNodes[(int)index3]["channels"].ChildNodes[index1]["query101"].ChildNodes.Count; ++index4)
                            {
                                // Same membership rule as for query100: any query101 child naming
                                // this set number adds the group once.
                                if (this.doc["enkmConfig"]["groups"].ChildNodes[(int)index3]["channels"].ChildNodes[index1]["query101"].ChildNodes[index4].Attributes["groupNo"].Value.ToString() == index2.ToString())
                                {
                                    arrayList.Add((Convert.ToByte(this.doc["enkmConfig"]["groups"].ChildNodes[(int)index3].Attributes["groupNo"].Value) + 1).ToString());
                                    break;
                                }
                            }
                        }
                        enkm.transmit_element[index1].group_101[index2].amount = Convert.ToByte(arrayList.Count);
                        enkm.transmit_element[index1].group_101[index2].member = arrayList;
                    }
                }
            }
            catch (Exception)
            {
                // On any failure the cursor is reset and an error box is shown, then null tells
                // the caller no image was built.
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(this, "При формировании bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            // Reached only when every pass finished without an exception or an early return.
            return enkm.GetBin();
        }
    }
}
