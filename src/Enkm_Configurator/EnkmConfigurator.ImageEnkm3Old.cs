/*
 * Turns the XML project held in doc into an Enkm3_old device image. One method reads attributes in
 * a fixed order: the firmware version and build date, then the modem and common settings, ports
 * with their meters and parameter tables, answers and commands, protocol104 timers, per-group
 * descriptors and timings, channel headers, and finally the group compositions built from lists of
 * group numbers. Every value goes into the single enkm object, and enkm.GetBin() is called only
 * after all steps finish. Zero meters, zero groups or a group with no parameters only raise a
 * warning box, and building goes on.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Enkms.Devices;


namespace Enkm_Configurator
{
	public partial class EnkmConfigurator : System.Windows.Forms.Form {
		#region Создание бинарников
		/// <summary>
		/// Builds the device image from the loaded XML project. It fills an Enkm3_old object step
		/// by step and returns its GetBin() result, or null when a step fails.
		/// </summary>
		private System.Collections.ArrayList CreateBinaryEnkm3_old()
		{
             // Created outside the try block so that the return after the catch can still reach it
             // once every step has succeeded.
             Enkms.Devices.Enkm3_old enkm = new Enkms.Devices.Enkm3_old();
            
			// Any exception thrown inside this block, such as a missing node, a missing attribute,
			// a bad number or an index out of range, ends in the catch at the bottom, which
			// returns null.
			try
			{
				// предварительные расчёты
				UInt16 amount = 0;
				// These three lists collect group numbers (groupNo plus one, stored as strings)
				// for the adaptive, periodic and background compositions assigned near the end.
				ArrayList groups_common_adaptiv = new ArrayList();
				ArrayList groups_common_periodic = new ArrayList();
				ArrayList groups_common_back = new ArrayList();
				char[] seps = {'.'};
				// The version must have at least four dot-separated numeric parts; with fewer,
				// subver[3] throws and the method returns null.
				string[] subver = doc.SelectSingleNode("enkmConfig").Attributes[ "enkmVersion" ].Value.Split(seps);
				enkm.ver_proshivka = Convert.ToUInt32(subver[0]) * 100000000 + Convert.ToUInt32(subver[1])*100000 + Convert.ToUInt32(subver[2])*1000 + Convert.ToUInt32(subver[3]);
				// Build date as day, month, year digits: day 5 and month 7 give 5070000 plus the
				// four-digit year.
				enkm.data_proshivka = Convert.ToUInt32(DateTime.Now.Day * 1000000 + DateTime.Now.Month * 10000 + DateTime.Now.Year);
				// Init runs after the version and date are set and before any other field is
				// filled.
				enkm.Init();

				enkm.string_of_location = doc ["enkmConfig"].Attributes[ "commentEnkm" ].Value.ToString();
				enkm.long_timeout = Convert.ToUInt32(doc [ "enkmConfig" ][ "common" ].Attributes["timeout" ].Value);
                // FindString returns the index of the first combo item starting with the type
                // text, or -1 when none matches; the mask keeps only the low bit, so index 2 gives
                // 0, index 3 gives 1, and -1 gives 1.
                enkm.csd_gprs.csd_gprs = Convert.ToByte(cmbTypeEnkm2.FindString(doc["enkmConfig"]["common"].Attributes["type"].Value.ToString()) & 0b00000001);
                    // These four enables are always written as 1, whatever the XML holds.
                    enkm.csd_gprs.enable_skvRez_or_104 = Convert.ToByte(0b00000001);
                    enkm.csd_gprs.enable_GSM_to_485 = Convert.ToByte(0b00000001);
                    enkm.csd_gprs.enable_directGSM_485 = Convert.ToByte(0b00000001);
                    enkm.csd_gprs.enable_Flash_progamming_from_GSM = Convert.ToByte(0b00000001);
				// The GSM baud rate comes from the first channel node only.
				enkm.BaudRateGSM = Convert.ToUInt32(doc [ "enkmConfig" ][ "channels" ].ChildNodes[0].Attributes["baudrate" ].Value);
				enkm.repeat_answer = Convert.ToByte(doc [ "enkmConfig" ][ "modem" ].Attributes[ "repeatAnswer" ].Value);
				enkm.reset_command_ = Convert.ToByte(doc [ "enkmConfig" ][ "modem" ].Attributes[ "resetCommand" ].Value);
                enkm.TIMEOUT_TCP_MODBUS = Convert.ToUInt32(doc ["enkmConfig"] ["modem"].Attributes["timeoutTcpModbus" ].Value);

				enkm.numb_of_answer = Convert.ToUInt16(doc ["enkmConfig"]["answers" ].Attributes["amount" ].Value);
                enkm.numb_of_command = Convert.ToUInt16(doc["enkmConfig"]["commands"].Attributes["amount"].Value);
				enkm.RING_answer = Convert.ToByte(doc [ "enkmConfig" ][ "modem" ].Attributes["RING_answer" ].Value);
				enkm.RING_timeout = Convert.ToByte(doc [ "enkmConfig" ][ "modem" ].Attributes[ "RING_timeout" ].Value);
				enkm.NO_CARRIER_answer = Convert.ToByte(doc [ "enkmConfig" ][ "modem" ].Attributes[ "NO_CARRIER_answer" ].Value);
				enkm.RING_wait_timeout = Convert.ToByte(doc [ "enkmConfig" ][ "modem" ].Attributes[ "RING_wait_timeout" ].Value);
				enkm.TU_reset_modem = Convert.ToUInt32(doc["enkmConfig"]["modem"].Attributes["TU_reset_modem"].Value);

				// Must follow the reads of RING_answer and NO_CARRIER_answer above, since it
				// zeroes both when ring_enable is 0.
				if (Convert.ToUInt32(doc [ "enkmConfig" ][ "modem" ].Attributes[ "ring_enable" ].Value) == 0)
                {
					enkm.RING_answer = 0;
					enkm.NO_CARRIER_answer = 0;
				}
				// Each port node adds its meters; only the first two ports set a baud rate
				// (BaudRate485 and BaudRate485_2), and later ports only contribute meters.
				for (int i=0; i<doc["enkmConfig"]["ports" ].ChildNodes.Count; i++)
				{
					if (i == 0) enkm.BaudRate485 = Convert.ToUInt32(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i].Attributes[ "baudrate" ].Value);
					else if (i == 1) enkm.BaudRate485_2 = Convert.ToUInt32(doc ["enkmConfig"] ["ports"].ChildNodes[i].Attributes["baudrate" ].Value);
 					// по протоколам

					UInt16 dev_index = amount;
					// amount is the running meter total; dev_index keeps the value from before
					// this port's meters are added, so a port with 3 meters followed by one with 2
					// gives the second port's meters slots 3 and 4.
					amount += Convert.ToUInt16(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i]["devices" ].ChildNodes.Count);

					// The node index j restarts at 0 for every port; d is the meter slot across all ports.
					for (byte j=0; j<doc ["enkmConfig"][ "ports" ].ChildNodes[i][ "devices" ].ChildNodes.Count; j++)
					{
						int d = dev_index + j;
						// Ports are numbered from 1 in the image, so port node 0 becomes port 1.
						enkm.theading_device[d].port = Convert.ToByte(i+1);
						enkm.theading_device[d].type_device = Convert.ToByte(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].Attributes[ "deviceId" ].Value);

						// The meter address is parsed as hexadecimal, for example "1A" gives 26.
						enkm.theading_device[d].address_device = Convert.ToUInt16(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].Attributes[ "devAddress" ].Value, 16);
                        
						// new byte[6] starts zero-filled, so a meter with an empty password
						// attribute gets six zero bytes.
						byte[] pass = new byte [6];
                        
						if (doc ["enkmConfig"] [ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].Attributes[ "password" ].Value.ToString() == "")
						{
							for (int k=0; k<6; k++)
								pass[i] = 0x00;
						}
						else
						{
							char[] pass_char;
							pass_char = doc ["enkmConfig"] [ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].Attributes[ "password" ].Value.ToCharArray();

							for (int k=0; k<6; k++)
							{
								// Every two characters form a decimal string converted to one
								// byte, for example "123456789012" gives 12, 34, 56, 78, 90, 12. A
								// password shorter than 12 characters makes the index throw, and a
								// pair above 255 makes ToByte throw; both end in the catch and a
								// null result.
								pass[k] = Convert.ToByte(Convert.ToString(pass_char[(k*2)].ToString() + pass_char[(k*2)+1].ToString()));
							}
						}
						enkm.theading_device[d].password = pass;

						// For any meter type other than 4 and 5, the first two password bytes are
						// then overwritten with the port-level volt_curr_cut and freq_filtr flags.
						if ((enkm.theading_device[d].type_device != 4)&&(enkm.theading_device[d].type_device != 5))
						{
							// This try/catch pattern repeats for every flag below.
							// Convert.ToBoolean accepts "True"/"False"; here "True" sets 1 and
							// "False" sets 0. A numeric string such as "1"
							// makes ToBoolean throw FormatException, and the catch then reads the
							// value as a byte instead.
							try
							{
								enkm.theading_device[d].password[0] = Convert.ToBoolean(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes[ "volt_curr_cut" ].Value) ? (byte)0x01 : (byte)0x00;
							}
							catch
							{
								enkm.theading_device[d].password[0] = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes[ "volt_curr_cut" ].Value);
							}
							try
							{
								enkm.theading_device[d].password[1] = Convert.ToBoolean(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes[ "freq_filtr" ].Value) ? (byte)0x01 : (byte)0x00;
							}
							catch
							{
								enkm.theading_device[d].password[1] = Convert.ToByte(doc["enkmConfig"]["ports"].ChildNodes[i].Attributes[ "freq_filtr" ].Value);
							}
						}
						// Each child node of a meter is one parameter mapped to a group and
						// parameter address.
						for (byte k=0; k<doc ["enkmConfig"][ "ports" ].ChildNodes[i][ "devices" ].ChildNodes[j].ChildNodes.Count; k++)
						{
							// paramId is 1-based, so paramId 1 fills convert_table[0]; a paramId
							// of 0 gives index -1 and ends in the catch.
							enkm.theading_device[d].convert_table[Convert.ToUInt16(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].ChildNodes[k].Attributes[ "paramId" ].Value)-1].group = Convert.ToUInt16(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].ChildNodes[k]["encsAddress" ].Attributes[ "group" ].Value);
							enkm.theading_device[d].convert_table[Convert.ToUInt16(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].ChildNodes[k].Attributes[ "paramId" ].Value)-1].parameters = Convert.ToUInt16(doc [ "enkmConfig" ][ "ports" ].ChildNodes[i]["devices" ].ChildNodes[j].ChildNodes[k]["encsAddress" ].Attributes[ "parameter" ].Value);
							// param_number counts the parameter nodes of this meter, one per loop
							// pass.
							enkm.theading_device[d].param_number++;
						}
					}
				}
				// счётчик ответов и команд
				for (int i=0; i<doc ["enkmConfig"]["answers" ].ChildNodes.Count; i++)
				{
					try
					{
						// Unlike the meter flags, "False" here sets nothing, so absolut_answer
						// keeps the value it had before this step; only "True" or a numeric string
						// writes it.
						if(Convert.ToBoolean(doc ["enkmConfig"] [ "answers"].ChildNodes[i].Attributes["absolut" ].Value) == true) enkm.Answer[i].absolut_answer=1;
					}
					catch
					{
						enkm.Answer[i].absolut_answer = Convert.ToByte(doc["enkmConfig"]["answers" ].ChildNodes[i].Attributes[ "absolut" ].Value);
					}
					// Answer slots are filled by node position i, matching the order of the
					// answers nodes.
					enkm.Answer[i].answer_numb = Convert.ToByte(doc ["enkmConfig"] [ "answers" ].ChildNodes[i].Attributes[ "numb" ].Value);
					enkm.Answer[i].answer_command = doc ["enkmConfig"]["answers" ].ChildNodes[i].Attributes["command" ].Value;
					enkm.Answer[i].answer_timeout = Convert.ToUInt32(doc ["enkmConfig"]["answers" ].ChildNodes[i].Attributes[ "time" ].Value);
					enkm.Answer[i].answer_length = Convert.ToByte(doc ["enkmConfig"]["answers" ].ChildNodes[i].Attributes[ "length" ].Value);
					enkm.Answer[i].answer_rec = doc ["enkmConfig"]["answers" ].ChildNodes[i].Attributes["note" ].Value;
				}

				for (int i=0; i<doc ["enkmConfig"]["commands" ].ChildNodes.Count; i++)
				{
					// Command slots follow the order of the commands nodes; each takes its
					// timeout, length and text.
					enkm.Command[i].command_timeout = Convert.ToUInt32(doc ["enkmConfig"]["commands" ].ChildNodes[i].Attributes[ "time" ].Value);
					enkm.Command[i].command_length = Convert.ToByte(doc ["enkmConfig"]["commands" ].ChildNodes[i].Attributes[ "length" ].Value);
					enkm.Command[i].command_send = doc ["enkmConfig"]["commands" ].ChildNodes[i].Attributes[ "note" ].Value;
				}
                //для квитанции 104!!!
                enkm.TIMER1 = Convert.ToUInt32(doc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["timer1"].Value);   
                // All protocol104 timers and message limits are read from the first channel node.
                enkm.TIMER2 = Convert.ToUInt32(doc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["timer2"].Value);
                enkm.TIMER3 = Convert.ToUInt32(doc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["timer3"].Value);
                enkm.connection_answer = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["connectionAnswer"].Value);
                enkm.spisok_TCP_CLOSE = Convert.ToByte(doc["enkmConfig"]["modem"].Attributes["spisokTcpClose"].Value);
                enkm.max_numbr_of_message = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["maxNumbrOfMessage"].Value);
                enkm.numbr_of_uncon_message = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[0]["protocol104"].Attributes["numbrOfUnconMessage"].Value);
                
                try
                {
                    // As with the answer flag, "True" sets 1, "False" leaves main unchanged, and a
                    // numeric string is stored as a byte.
                    if (Convert.ToBoolean(doc["enkmConfig"]["common"].Attributes["main"].Value) == true) enkm.time_refresh.main = 0x01;
                }
                catch
                {
                    enkm.time_refresh.main = Convert.ToByte(doc["enkmConfig"]["common"].Attributes["main"].Value);
                }

                try
                {
                    // The same pattern applies to daylight: "True" sets 1, "False" leaves it
                    // unchanged, and a numeric string is stored as a byte.
                    if (Convert.ToBoolean(doc["enkmConfig"]["common"].Attributes["dayLight"].Value) == true) enkm.time_refresh.daylight = 0x01;
                }
                catch
                {
                    enkm.time_refresh.daylight = Convert.ToByte(doc["enkmConfig"]["common"].Attributes["dayLight"].Value);
                }
                enkm.time_refresh.time_refresh = Convert.ToUInt16(doc["enkmConfig"]["common"].Attributes["timeRefresh"].Value);
				
				// This is only a warning; the zero count is still stored and building continues.
				if (amount == 0)
				{
					MessageBox.Show("Количество счётчиков на портах не должно быть равным нулю", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				// The total number of meters across all ports, as summed in the port loop.
				enkm.amount_ = amount;

				UInt16 number_of_group;
				number_of_group = Convert.ToUInt16(doc ["enkmConfig"]["groups" ].ChildNodes.Count);
				
				// This is also only a warning; with no group nodes the group loop below simply
				// does not run.
				if (number_of_group == 0)
				{
					MessageBox.Show("Количество групп не должно быть равным нулю", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}

				for (int k=0; k<doc ["enkmConfig"]["groups" ].ChildNodes.Count; k++)
				{
					// Written once per group with the same value, the number of group nodes.
					enkm.amount_of_group = Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes.Count);
					// Counts how many meter parameters, on all ports, point to this group.
					UInt16 track_amount = 0;
					for (int k1 = 0; k1<doc ["enkmConfig"]["ports" ].ChildNodes.Count; k1++)
					{
						for (int k2=0; k2<doc ["enkmConfig"]["ports" ].ChildNodes[k1]["devices" ].ChildNodes.Count; k2++)
						{
							for (int k3=0; k3<doc ["enkmConfig"]["ports" ].ChildNodes[k1]["devices" ].ChildNodes[k2].ChildNodes.Count; k3++)
							{
								// The comparison is between raw strings, so "01" and "1" count as
								// different groups.
								if (doc ["enkmConfig"]["groups" ].ChildNodes[k].Attributes[ "groupNo" ].Value == doc ["enkmConfig"]["ports" ].ChildNodes[k1]["devices" ].ChildNodes[k2].ChildNodes[k3]["encsAddress" ].Attributes[ "group" ].Value) track_amount++;
							}
						}
					}
					// An empty group is reported by its note, and its descriptor is still written
					// with zero parameters.
					if (track_amount == 0)
					{
						MessageBox.Show("Количество параметров в группе " + doc ["enkmConfig"]["groups" ].ChildNodes[k].Attributes[ "note" ].Value + " равно нулю");
					}
					// конфигурация группы - начало
					// заголовок
					enkm.group_descriptors_[k].common_descriptor.amount_parameters = track_amount;
					// Descriptor slot k follows the position of the group node, not its groupNo.
					enkm.group_descriptors_[k].common_descriptor.type = Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k]["descriptor" ].Attributes[ "type" ].Value);
					try
					{
						if(Convert.ToBoolean(doc ["enkmConfig"] [ "groups" ].ChildNodes[k]["descriptor" ].Attributes[ "sign" ].Value) == true) enkm.group_descriptors_[k].common_descriptor.sign=0x01;
					}
					catch
					{
						enkm.group_descriptors_[k].common_descriptor.sign = Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k]["descriptor" ].Attributes[ "sign" ].Value);
					}
                    
					// One channel descriptor is written per channel node.
					for (int i=0; i<doc ["enkmConfig"]["channels" ].ChildNodes.Count; i++)
					{
                        try
                        {
                            // The adaptive flags come from the group-level descriptor, so every
                            // channel gets the same values; periodic and background come from that
                            // channel's own config.
                            if (Convert.ToBoolean(doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["absAdaptivAlg"].Value) == true) enkm.group_descriptors_[k].chanel_descriptor[i].absolut_adaptiv_algoritm = 0x01;
                        }
                        catch
                        {
                            enkm.group_descriptors_[k].chanel_descriptor[i].absolut_adaptiv_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["absAdaptivAlg"].Value);    
                        }

                        try
                        {
                            if (Convert.ToBoolean(doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["relAdaptivAlg"].Value) == true) enkm.group_descriptors_[k].chanel_descriptor[i].relative_adaptiv_algoritm = 0x01;
                        }
                        catch
                        {
                            enkm.group_descriptors_[k].chanel_descriptor[i].relative_adaptiv_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["relAdaptivAlg"].Value);
                        }

                        try
                        {
                            if (Convert.ToBoolean(doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["limAdaptivAlg"].Value) == true) enkm.group_descriptors_[k].chanel_descriptor[i].limit_adaptiv_algoritm = 0x01;
                        }
                        catch
                        {
                            enkm.group_descriptors_[k].chanel_descriptor[i].limit_adaptiv_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["descriptor"].Attributes["limAdaptivAlg"].Value);
                        }
						// периодика
                        try
                        {
                            // Reads the config of channel i inside group k, so each group needs a
                            // channels child for every top-level channel or the lookup throws.
                            if (Convert.ToBoolean(doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["config"]["periodicAlg"].Attributes[ "enabled" ].Value) == true) enkm.group_descriptors_[k].chanel_descriptor[i].periodic_algoritm = 0x01;
                        }
                        catch
                        {
                            enkm.group_descriptors_[k].chanel_descriptor[i].periodic_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["config"]["periodicAlg"].Attributes[ "enabled" ].Value);
                        }
                        // фоновый приоритет
                        try
                        {
                            if (Convert.ToBoolean(doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["config"]["backgndAlg"].Attributes["enabled"].Value) == true) enkm.group_descriptors_[k].chanel_descriptor[i].background_algoritm = 0x01;
                        }
                        catch
                        {
                            enkm.group_descriptors_[k].chanel_descriptor[i].background_algoritm = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[i]["config"]["backgndAlg"].Attributes["enabled"].Value);    
                        }
						// разрешение проноса квалификации
                        enkm.group_descriptors_[k].chanel_descriptor[i].request_100_101_enabled = 0x01;
                    
					}
					// After the loop, channel slot 1 is replaced by channel slot 0, so both slots
					// carry channel 0's descriptor even when a second channel node exists.
					enkm.group_descriptors_[k].chanel_descriptor[1] = enkm.group_descriptors_[k].chanel_descriptor[0];
				// конфигурация каналов
				// время из калибровочной группы
				enkm.group[k].TI[0] = Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["backgndAlg" ].Attributes[ "TI" ].Value);
				enkm.group[k].TI[1] = Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["adaptivAlg" ].Attributes[ "TI" ].Value);
				enkm.group[k].TI[2] = Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["periodicAlg" ].Attributes[ "TI" ].Value);
				enkm.group[k].TI[3] = Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ].Attributes[ "queryTI" ].Value);

                // The fifth TI slot holds the query100101TI value, next to the four slots above.
                enkm.group[k].TI[4] = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[0]["config"].Attributes["query100101TI"].Value);
                
				enkm.group[k].delta_absolut = Convert.ToUInt16(doc [ "enkmConfig" ][ "groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["adaptivAlg" ].Attributes[ "deltaAbs" ].Value);
				enkm.group[k].delta_relative = Convert.ToUInt16(doc [ "enkmConfig" ][ "groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["adaptivAlg" ].Attributes[ "deltaRel" ].Value);
				enkm.group[k].upper_bound = Convert.ToUInt16(doc [ "enkmConfig" ][ "groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["adaptivAlg" ][ "bounds" ].Attributes[ "upper" ].Value);
				enkm.group[k].lower_bound = Convert.ToUInt16(doc ["enkmConfig"]["groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["adaptivAlg" ][ "bounds" ].Attributes[ "lower" ].Value);
                
				// Both the minute and the shift come from the timeTransmit child of periodicAlg.
				enkm.group[k].time_transmit.minute = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[0]["config"]["periodicAlg"]["timeTransmit"].Attributes["minute"].Value);
                enkm.group[k].time_transmit.shift = Convert.ToByte(doc["enkmConfig"]["groups"].ChildNodes[k]["channels"].ChildNodes[0]["config"]["periodicAlg"]["timeTransmit"].Attributes["shift"].Value);
				// формирование состава группы
				if(Convert.ToBoolean(doc ["enkmConfig"] [ "groups"].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["adaptivAlg"].Attributes[ "enabled" ].Value) == true) groups_common_adaptiv.Add((Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k].Attributes[ "groupNo" ].Value)+1).ToString());
				if(Convert.ToBoolean(doc ["enkmConfig"] [ "groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["periodicAlg"].Attributes[ "enabled" ].Value) == true) groups_common_periodic.Add((Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k].Attributes[ "groupNo" ].Value)+1).ToString());
				if(Convert.ToBoolean(doc ["enkmConfig"] [ "groups" ].ChildNodes[k]["channels" ].ChildNodes[0]["config" ]["backgndAlg"].Attributes[ "enabled" ].Value) == true) groups_common_back.Add((Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[k].Attributes[ "groupNo" ].Value)+1).ToString());
			}
			// Channel headers are indexed by channel node position; each enable flag follows the
			// True/False-or-byte pattern.
			for (int i=0; i<doc [ "enkmConfig" ][ "channels" ].ChildNodes.Count; i++)
			{
				try
				{
					if(Convert.ToBoolean(doc ["enkmConfig"] [ "channels" ].ChildNodes[i][ "header" ].Attributes["enableTU" ].Value) == true) enkm.head_chanel[i].enable.enable_TU = 0x01;
				}
				catch
				{
					enkm.head_chanel[i].enable.enable_TU = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header" ].Attributes["enableTU" ].Value);
				}
				try
				{
					if(Convert.ToBoolean(doc ["enkmConfig"] [ "channels" ].ChildNodes[i]["header" ].Attributes[ "enableProg" ].Value) == true) enkm.head_chanel[i].enable.enable_programming = 0x01;
				}
				catch
				{
					enkm.head_chanel[i].enable.enable_programming = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header" ].Attributes["enableProg" ].Value);
				}
				try
				{
					if(Convert.ToBoolean(doc ["enkmConfig"] [ "channels" ].ChildNodes[i]["header" ].Attributes["enableTimesync" ].Value) == true) enkm.head_chanel[i].enable.enable_synh_time = 0x01;
				}
				catch
				{
					enkm.head_chanel[i].enable.enable_synh_time = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header" ].Attributes["enableTimesync" ].Value);
				}
				try
				{
					if(Convert.ToBoolean(doc ["enkmConfig"] [ "channels" ].ChildNodes[i]["header" ].Attributes["enableSuperAdaptiv" ].Value) == true) enkm.head_chanel[i].enable.enable_sverhadaptive = 0x01;
				}
				catch
				{
					enkm.head_chanel[i].enable.enable_sverhadaptive = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header" ].Attributes["enableSuperAdaptiv" ].Value);
				}
				try
				{
					if(Convert.ToBoolean(doc ["enkmConfig"] [ "channels" ].ChildNodes[i]["header" ].Attributes["NT"].Value) == true) enkm.head_chanel[i].enable.NT = 0x01;
				}
				catch
				{
					enkm.head_chanel[i].enable.NT = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header" ].Attributes["NT" ].Value);
				}
				try
				{
					if(Convert.ToBoolean(doc ["enkmConfig"] [ "channels" ].ChildNodes[i]["header" ].Attributes["IV"].Value) == true) enkm.head_chanel[i].enable.IV = 0x01;
				}
				catch
				{
					enkm.head_chanel[i].enable.IV = Convert.ToByte(doc["enkmConfig"]["channels"].ChildNodes[i]["header" ].Attributes["IV" ].Value);
				}
				// The channel address is stored as read, with no offset applied.
				enkm.head_chanel[i].chanel_address = Convert.ToUInt16(doc ["enkmConfig"]["channels" ].ChildNodes[i]["header" ].Attributes[ "chanAddress" ].Value);
				// addrVar and groupVar are 1-based in the XML and stored 0-based, so "1" becomes
				// 0; a value of "0" gives -1, which ToUInt16 rejects, and the build returns null.
				enkm.head_chanel[i].enable.adr = Convert.ToUInt16(Convert.ToUInt16(doc ["enkmConfig"]["channels" ].ChildNodes[i]["header" ].Attributes[ "addrVar" ].Value)-1);
				enkm.head_chanel[i].enable.group = Convert.ToUInt16(Convert.ToUInt16(doc ["enkmConfig"]["channels" ].ChildNodes[i]["header" ].Attributes[ "groupVar" ].Value)-1);
			}
				// As with the descriptors, header slot 1 is replaced by header slot 0 after the
				// loop.
				enkm.head_chanel[1] = enkm.head_chanel[0];
			// формирование составов
			//Adaptive
			enkm.adaptive_composition1.amount = Convert.ToByte(groups_common_adaptiv.Count);
			// The lists themselves become the composition members, and each amount equals the list
			// count.
			enkm.adaptive_composition1.member = groups_common_adaptiv;
			//background
			enkm.background_composition1.amount = Convert.ToByte(groups_common_back.Count);
			enkm.background_composition1.member = groups_common_back;
			//Periodic
			enkm.periodic_composition1.amount = Convert.ToByte(groups_common_periodic.Count);
			enkm.periodic_composition1.member = groups_common_periodic;
			// 100
			enkm.amount_100_group1 = Convert.ToUInt16(Convert.ToUInt16(doc ["enkmConfig"]["channels" ].ChildNodes[0]["query" ].Attributes[ "amount100" ].Value)+1);
			// Each pass gathers the groups whose query100 children name list i.
			for (int i=0; i<enkm.amount_100_group1; i++)
			{
				System.Collections.ArrayList groups_100 = new System.Collections.ArrayList();
				for (byte j=0; j<doc ["enkmConfig"]["groups" ].ChildNodes.Count; j++)
				{
					// проверка наличия групп
					for (int k=0; k<doc ["enkmConfig"]["groups" ].ChildNodes[j]["channels" ].ChildNodes[0]["query100" ].ChildNodes.Count; k++)
					{
						// The break stops at the first matching child, so a group is added to list
						// i at most once even if it names i twice.
						if (doc ["enkmConfig"]["groups" ].ChildNodes[j]["channels" ].ChildNodes[0]["query100" ].ChildNodes[k].Attributes[ "groupNo" ].Value.ToString() == i.ToString())
						{
							groups_100.Add((Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[j].Attributes[ "groupNo" ].Value)+1).ToString());
							break;
						}
					}
				}

				// Pass 0 fills the common 100 composition; every later pass is shifted down by one
				// into group1_100.
				if(i == 0)
				{
					enkm.common100_composition1.amount = Convert.ToByte(groups_100.Count);
					enkm.common100_composition1.member = groups_100;
				}
				else
				{
					enkm.group1_100[i-1].amount = Convert.ToByte(groups_100.Count);
					enkm.group1_100[i-1].member = groups_100;
				}
			}
			// 101
			enkm.amount_101_group1 = Convert.ToUInt16(doc ["enkmConfig"]["channels" ].ChildNodes[0]["query" ].Attributes[ "amount101" ].Value);
			for (int i=0; i<enkm.amount_101_group1; i++)
			{
				System.Collections.ArrayList groups_101 = new System.Collections.ArrayList();
				for (byte j=0; j<doc ["enkmConfig"]["groups" ].ChildNodes.Count; j++)
				{
					// проверка наличия групп
					for (int k=0; k<doc ["enkmConfig"]["groups" ].ChildNodes[j]["channels" ].ChildNodes[0]["query101" ].ChildNodes.Count; k++)
					{
						// This is a string comparison with i, so the XML must use plain decimal
						// numbers such as "1", not "01".
						if (doc ["enkmConfig"]["groups" ].ChildNodes[j]["channels" ].ChildNodes[0]["query101" ].ChildNodes[k].Attributes[ "groupNo" ].Value.ToString() == i.ToString())
						{
							groups_101.Add((Convert.ToByte(doc ["enkmConfig"]["groups" ].ChildNodes[j].Attributes[ "groupNo" ].Value)+1).ToString());
							break;
						}
					}
				}
				// The amount equals the number of groups found for list i, which may be zero.
				enkm.group1_101[i].amount = Convert.ToByte(groups_101.Count);
				enkm.group1_101[i].member = groups_101;
			}
        	
		}
		catch(Exception)
		{
			// The cursor is set back to the arrow before the error box is shown, and the partly
			// filled enkm is discarded.
			this.Cursor = Cursors.Arrow;
			MessageBox.Show(this,"При формировании bin-файла произошла ошибка", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			return null;
		}
        
		// Reached only when every step above has succeeded; the result of GetBin is returned as
		// is.
		return enkm.GetBin();
        
		}
		#endregion

	}
	
	
}
