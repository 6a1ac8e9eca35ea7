/*
 * Converts a device configuration between the in-memory fields and the flat byte image that GetBin
 * builds and ReadBin parses, with a checksum word at the end. Init fixes the capacities and block
 * sizes held in defines and allocates every slot array. It must run whenever the version changes,
 * because the version selects the password length, the port-device block size and whether a ping
 * block is present. GetBin joins one section list per area in a fixed order, appends flash_CRC and
 * checks the total length against lenProsh; ReadBin checks checksum and length, then the Set
 * methods consume the same sections from the front of the list in the same order, so each Get
 * method and its Set twin must produce and consume identical byte counts. Multi-byte numbers are
 * little-endian except the address fields handled by the withoutReverse overloads.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

using System.Windows.Forms;

using Enkms.Structurs;

namespace Enkms.Devices
{
    /// <summary>
    /// Holds every field of one configuration image; all section methods share these fields and
    /// read their loop bounds and padding sizes from defines.
    /// </summary>
    class Enkm3V25_2_3 
    {
        protected string[] name = new string[] { "ЭНКМ-3-A" ,"ЭНКМ-3-4/0/2-AT","ЭНКМ-3-4/0/2-A"};

        /// <summary>
        /// Version word packed in decimal digits; GetVersion splits it into the fields of version.
        /// </summary>
        public uint ver_proshivka;
        public uint data_proshivka;
        public uint TCP_without_receive_Timeout;
        /// <summary>
        /// Decoded version; Init, GetBin and ReadBin branch on its id_device, subver_microprogramms
        /// and ver_proshivka.
        /// </summary>
        public EnkmStructur.Version version = new EnkmStructur.Version();
        public EnkmStructur.Tcsd_gprs3_3 csd_gprs;
        /// <summary>
        /// Expected image lengths including the 4 checksum bytes, indexed by version.ver_proshivka
        /// in CheckBin, so only revisions 0, 1 and 2 have an entry. 15296 is 8 bytes more than
        /// 15288, the size of the ping block; 15360 is 64 more than 15296, which is 32 port-device
        /// slots each growing from 130 to 132 bytes.
        /// </summary>
        protected int[] lenProsh = new int[] { 15288,15296,15360 };
        public byte Reserv1;
        public string string_of_location;
        public string user_name_string;
        public string password_string;
        public EnkmStructur.THardware_config Hardware_config;
        public byte repeat_answer;
        public byte reset_command_;
        public uint BaudRateGSM;
        public uint BaudRate485;
        public uint BaudRate485_2;
        public uint TIMEOUT_TCP_MODBUS;
        /// <summary>
        /// Number of leading Answer slots written with content; this and the two counts below work
        /// the same way for Command and Message_, whose remaining slots are zero-filled on write
        /// and skipped on read.
        /// </summary>
        public ushort numb_of_answer;
        public ushort numb_of_command;
        public ushort numb_of_message;
        public uint MyIP_Eth;
        /// <summary>
        /// Written as two's complement, low byte first: -180 is 65356 = 0xFF4C, stored as 4C FF,
        /// and reading casts 65356 back to -180.
        /// </summary>
        public short shift_from_UTC;
        public EnkmStructur.TPing Ping;

        public byte RING_timeout;
        public byte NO_CARRIER_answer_;
        public uint TU_wait_ring_modem;
        public EnkmStructur.Tprogramming_Wismo_3_3 programming_Wismo;
        public EnkmStructur.TAnswer_3_3[] Answer;
        public EnkmStructur.TCommand_3_3[] Command;
        public EnkmStructur.TMessage_3_3[] Message_;
            public uint TIMER1;
            public uint TIMER2;
            public uint TIMER3;
        public ushort EPHEMERAL_PORT_START;
        public ushort EPHEMERAL_PORT_END;
            public byte max_numbr_of_message;
            public byte numbr_of_uncon_message;
            public EnkmStructur.Ttime_refresh_3_3 time_refresh;
        /// <summary>
        /// Number of leading port_devices slots that carry data; the count itself is stored just
        /// ahead of the 32 slots.
        /// </summary>
        public ushort amount_;
        public EnkmStructur.Theading_device3_3[] port_devices;
        /// <summary>
        /// Number of leading slots used in both group_descriptors_ and group; GetGroupDescriptor
        /// and GetGroupSetting both test against it.
        /// </summary>
        public ushort amount_of_group;
        public EnkmStructur.Tgroup_descriptor3_3[] group_descriptors_;
        public EnkmStructur.Thead_chanel_3_3[] head_chanel;
        public EnkmStructur.Tgroup[] group;
        public EnkmStructur.Tadj_tx_element[] transmit_element;

        /// <summary>
        /// Capacities and block sizes for the current version; Init fills it, and the section
        /// methods take their loop bounds and padding lengths from it.
        /// </summary>
        public TDefine defines = new TDefine();
        /// <summary>
        /// Sizes are bytes so they pass straight to AddBinEmpty and ReadBinEmpty, whose length
        /// parameter is a byte; a derived size above 255 would wrap when Init casts it.
        /// </summary>
        public struct TDefine
        {
            public byte string_of_location_length;
            public byte user_name_string_length;
            public byte password_string_length;
            public byte answer_struct_length;
            public byte new_status_struct_length;
            public byte select_state_sokets_length;
            public byte command_struct_length;
            public byte message_struct_length;
            public byte theading_device_struct_length;
            public byte group_descriptors_struct_length;
            public byte group_struct_length;
            public byte standart_group_composition_member;
            public byte transmit_element_count;

            public byte password;
            public byte member;
            public byte standart_group_composition_group_100;
            public byte standart_group_composition_group_101;
            public byte TI;

            public byte max_sokets;
            public byte max_answer;
            public byte max_command;
            public byte max_message;
            public byte max_state_of_soket;
            public byte max_len_of_answer;
            public byte max_len_of_command;
            public byte max_number_of_responses;
            public byte max_device_parameters;
            public byte max_support_device;
            public byte max_enable_group;
            public byte port_number;
            public byte chanel_101_number;
        };

        #region Methods of construction

        /// <summary>
        /// Code page 1251, one byte per character, used for every string written or read.
        /// </summary>
        protected Encoding encoding = Encoding.GetEncoding(1251);

        /// <summary>
        /// Init runs with whatever version the field initializer produced.
        /// </summary>
        public Enkm3V25_2_3()
        {
            Init();
        }
        /// <summary>
        /// GetVersion must run before Init, since Init picks sizes from the decoded version.
        /// </summary>
        public Enkm3V25_2_3(uint ver_prosh)
        {
            ver_proshivka = ver_prosh;
            version = GetVersion();
            Init();
        }
        /// <summary>
        /// Takes a ready version; ver_proshivka keeps its default, and GetBin writes that value as
        /// the first word.
        /// </summary>
        public Enkm3V25_2_3(EnkmStructur.Version ver_prosh)
        {
            version = ver_prosh;
            Init();
        }

        /// <summary>
        /// Resets all capacities and derived sizes, then replaces every array with fresh ones,
        /// discarding any loaded contents. It runs from every constructor, from ReadBin before the
        /// checksum check and again from SetBinCommon after the version word is read.
        /// </summary>
        public virtual void Init()
        {
            defines.max_sokets = 9;
            defines.max_answer = 32;
            defines.max_len_of_answer = 50;
            defines.max_command = 20;
            defines.max_len_of_command = 57;
            defines.max_message = 16;
            defines.max_state_of_soket = 32;
            defines.max_number_of_responses = 10;
            defines.max_support_device = 32;
            defines.max_device_parameters = 60;
            defines.max_enable_group = 62;
            defines.port_number = 2;
            defines.chanel_101_number = 4;

            defines.password = 6;
            // Version 25 with subversion 3 or later and revision 2 or later uses 8-byte device
            // passwords; the same test below widens each port-device block by the same 2 bytes.
            if(version.id_device==25 && version.subver_microprogramms>=3 && version.ver_proshivka >= 2)
                defines.password = 8;
            defines.member = 15;
            defines.TI = 5;
            defines.standart_group_composition_group_100 = 16;
            defines.standart_group_composition_group_101 = 5;
            defines.string_of_location_length = 128;
            defines.user_name_string_length = 128;
            defines.password_string_length = 128;
            // Derived sizes: an answer slot is one length field plus 50 text bytes = 51, a command
            // slot is 5 + 57 + 6 × 10 = 122, and a message slot is 51 + 3 = 54.
            defines.answer_struct_length = (byte)(1 + defines.max_len_of_answer);
            defines.select_state_sokets_length = 6;
            defines.command_struct_length = (byte)(5 + defines.max_len_of_command + (defines.select_state_sokets_length) * 10);
            defines.message_struct_length = (byte)(defines.answer_struct_length + 3);
            // 130 and 132 differ by the 2 extra password bytes chosen above, so a used slot and an
            // empty slot keep the same size for either password length.
            defines.theading_device_struct_length = 130;
            if (version.id_device == 25 && version.subver_microprogramms >= 3 && version.ver_proshivka >= 2)
                defines.theading_device_struct_length = 132;

            // A used group-descriptor slot is a 2-byte common descriptor, 4 channel bytes and a
            // 32-byte name: 38 bytes.
            defines.group_descriptors_struct_length = 38;
            // Must equal what GetGroupSetting writes for a used group, since unused groups are
            // written and skipped at this size.
            defines.group_struct_length = 14;
            defines.standart_group_composition_member = 15;

            Ping = new EnkmStructur.TPing();

            programming_Wismo = new EnkmStructur.Tprogramming_Wismo_3_3();
            // Each slot's nested arrays are created here and the section methods index them
            // without checking for null, so Init must run before any Get or Set method.
            programming_Wismo.command_doing = new byte[defines.max_state_of_soket];
            Answer = new EnkmStructur.TAnswer_3_3[defines.max_answer];
            Command = new EnkmStructur.TCommand_3_3[defines.max_command];
            for (int i = 0; i < defines.max_command; i++)
            {
                Command[i].select_next_state = new EnkmStructur.Tselect_state_sokets_3_3[defines.max_number_of_responses];
            }
            Message_ = new EnkmStructur.TMessage_3_3[defines.max_message];

            port_devices = new EnkmStructur.Theading_device3_3[defines.max_support_device];
            for (int i = 0; i < defines.max_support_device; i++)
            {
                // Each device gets a password of defines.password bytes, 6 or 8 depending on
                // version, and 60 conversion-table entries.
                port_devices[i].password = new byte[defines.password];
                port_devices[i].convert_table = new EnkmStructur.Tadress[defines.max_device_parameters];
            }

            group_descriptors_ = new EnkmStructur.Tgroup_descriptor3_3[defines.max_enable_group];
            for (int i = 0; i < defines.max_enable_group; i++)
            {
                group_descriptors_[i].chanel_descriptor = new EnkmStructur.Tchanel_descriptor[4];
            }
            // Four head channels and four transmit elements are fixed counts, used as literal loop
            // bounds in GetChannelSetting, GetGroupComposition and their Set twins.
            head_chanel = new EnkmStructur.Thead_chanel_3_3[4];
            group = new EnkmStructur.Tgroup[defines.max_enable_group];
            for (int i = 0; i < defines.max_enable_group; i++)
            {
                group[i].TI = new byte[defines.TI];
            }
            transmit_element = new EnkmStructur.Tadj_tx_element[4];
            for (int i = 0; i < 4; i++)
            {
                transmit_element[i].group_100 = new EnkmStructur.Tstandart_group_composition[defines.standart_group_composition_group_100];
                transmit_element[i].group_101 = new EnkmStructur.Tstandart_group_composition[defines.standart_group_composition_group_101];
            }
           


        }

        #endregion

        #region Get and Set methods

        /// <summary>
        /// Builds the whole image from the sections in the order listed, then a 4-byte checksum
        /// over all preceding bytes. A length mismatch only shows a warning box; the image is still
        /// returned.
        /// </summary>
        public ArrayList GetBin()
        {
            ArrayList bin = new ArrayList();
            bin.AddRange(GetBinCommon());
            bin.AddRange(GetBinGsmAndPorts());
            // Must use the same test as ReadBin; otherwise every later offset shifts by the 8 ping
            // bytes.
            if (version.id_device == 25 && version.subver_microprogramms >= 3 && version.ver_proshivka >= 1)
                bin.AddRange(GetPing());
            bin.AddRange(GetBinWismoSettings());
            bin.AddRange(GetBinAnswers());
            bin.AddRange(GetBinCommands());
            bin.AddRange(GetBinMessages());
            bin.AddRange(Get104Settings());
            bin.AddRange(GetPortDevices());
            bin.AddRange(GetGroupDescriptor());
            bin.AddRange(GetChannelSetting());
            bin.AddRange(GetGroupSetting());
            bin.AddRange(GetGroupComposition());
            // flash_CRC covers everything added so far, so the checksum sits last and is excluded
            // from its own sum.
            AddBin(bin, flash_CRC(bin));
            // The compared length includes the checksum bytes; version.ver_proshivka picks the
            // expected total from lenProsh.
            if (!CheckBin(bin, (byte)version.ver_proshivka))
            {
                System.Windows.Forms.MessageBox.Show("HEX файл создан не до конца", "Предупреждение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }

            return bin;
        }

        /// <summary>
        /// Parses an image in place. The list must hold boxed byte values, since every reader
        /// unboxes with a (byte) cast, and the caller's list is modified because each Set method
        /// removes the bytes it consumes; after a successful parse only the 4 checksum bytes
        /// remain. Returns false without parsing when the checksum or the length fails.
        /// </summary>
        public bool ReadBin(ArrayList bin)
        {
            // Resets all arrays first, so slots beyond the counts in the image end up as fresh
            // defaults rather than earlier values.
            Init();
            if (CheckCRC(bin))
            {
                // The length check uses the version already held by the object, not the version
                // word inside the image, so the object must be set to the image's revision before
                // this call.
                if (!CheckBin(bin, (byte)version.ver_proshivka))
                {
                    System.Windows.Forms.MessageBox.Show("HEX файл не разобран до конца", "Предупреждение", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }

                // Order matters: SetBinCommon reads the version word, and the counts read in
                // SetBinGsmAndPorts decide which answer, command and message slots carry data.
                SetBinCommon(ref bin);
                SetBinGsmAndPorts(ref bin);
                // Same condition as in GetBin; both sides must agree for later offsets to line up.
                if (version.id_device == 25 && version.subver_microprogramms >= 3 && version.ver_proshivka >= 1)
                    SetBinPing(ref bin);
                SetBinWismoSettings(ref bin);
                SetBinAnswers(ref bin);
                SetBinCommands(ref bin);
                SetBinMessages(ref bin);
                Set104Settings(ref bin);
                SetPortDevices(ref bin);
                SetGroupDescriptor(ref bin);
                SetChannelSetting(ref bin);
                SetGroupSetting(ref bin);
                SetGroupComposition(ref bin);
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("HEX файл имеет неверную сумму CRC", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Splits the decimal-packed word as ID|MMM|SS|RRR: 2503003002 gives id_device 25,
        /// ver_microprogramms 30, subver_microprogramms 3 and ver_proshivka 2. Updates version in
        /// place and returns it.
        /// </summary>
        public EnkmStructur.Version GetVersion()
        {
            version.id_device = ver_proshivka / 100000000;
            version.ver_microprogramms = (ver_proshivka / 100000) % 1000;
            version.subver_microprogramms = (ver_proshivka / 1000) % 100;
            version.ver_proshivka = ver_proshivka % 1000;
            return version;
        }

        #region Get

        /// <summary>
        /// Packs flags into bits 0, 1, 3, 4 and 5, and bit 2 stays zero; select0506_skvoznoi 1 with
        /// enable_104 1 gives 0x03. Each flag is masked to one bit first, so larger values cannot
        /// spill into other bits.
        /// </summary>
        private byte GetTcsd_gprs()
        {
            return Convert.ToByte(((csd_gprs.select0506_skvoznoi & 1) + (csd_gprs.enable_104 & 1) * 2 +
                 (csd_gprs.enable_directGSM_485 & 1) * 8 + (csd_gprs.enable_log_ppp_packets & 1) * 16 +
                 (csd_gprs.enable_log_IPppp_packets & 1) * 32));
        }
        /// <summary>
        /// Port number in bits 0–1, commercial_synh in bit 4, disable_opros in bit 6, disable_synh
        /// in bit 7; port 2 with disable_synh set gives 0x82.
        /// </summary>
        private byte GetTDevice(EnkmStructur.TDevice3_3 port)
        {
            return Convert.ToByte((port.port & 3) + (port.commercial_synh & 1) * 16 +
                 (port.disable_opros & 1) * 64 + (port.disable_synh & 1) * 128);
        }
        /// <summary>
        /// 12-bit refresh time in the low bits and 4-bit res above: time_refresh 300 with res 1
        /// gives 300 + 4096 = 4396.
        /// </summary>
        private ushort GetTtime_refresh()
        {
            return Convert.ToUInt16((time_refresh.time_refresh & 4095) + (time_refresh.res & 15) * 4096);
        }
        /// <summary>
        /// 10-bit parameter number and 6-bit group: parameters 5 in group 2 give 5 + 2048 = 2053,
        /// written as bytes 05 08. A result of 0 marks an unused entry in GetPortDevices.
        /// </summary>
        private ushort GetTadress(EnkmStructur.Tadress a)
        {
            return Convert.ToUInt16((a.parameters & 1023) + (a.group & 63) * 1024);
        }
        /// <summary>
        /// amount_parameters in bits 0–11, type in bits 12–13, sign in bit 14; bit 15 stays zero.
        /// </summary>
        private ushort GetTgroup_common_descriptor(EnkmStructur.Tgroup_common_descriptor gcd)
        {
            return Convert.ToUInt16((gcd.amount_parameters & 4095) + (gcd.type & 3) * 4096 +
                 (gcd.sign & 1) * 16384);
        }
        /// <summary>
        /// Six one-bit algorithm flags in bits 0 to 5, in the order the matching ReadBin overload
        /// unpacks them.
        /// </summary>
        private byte GetTchanel_descriptor(EnkmStructur.Tchanel_descriptor cd)
        {
            return Convert.ToByte((cd.absolut_adaptiv_algoritm & 1) + (cd.relative_adaptiv_algoritm & 1) * 2 +
                 (cd.limit_adaptiv_algoritm & 1) * 4 + (cd.periodic_algoritm & 1) * 8 + (cd.request_100_101_enabled & 1) * 16 + (cd.background_algoritm & 1) * 32);
        }
        /// <summary>
        /// Bits 0–7 hold one-bit flags, adr takes bits 8–11, group bits 12–15, select_protocol bits
        /// 16–18 and the last five flags bits 19–23; the top byte is zero. Example: adr 3 and
        /// select_protocol 2 give 768 + 131072 = 131840.
        /// </summary>
        private uint GetTEnableDisable(EnkmStructur.TEnableDisable3_3 ed)
        {
            return Convert.ToUInt32((ed.enable_TU & 1) + (ed.enable_programming & 1) * 2 +
                 (ed.enable_synh_time & 1) * 4 + (ed.enable_sverhadaptive & 1) * 8 +
                 (ed.overwrite_default_port & 1) * 16 + (ed.active_socket & 1) * 32 +
                 (ed.NT & 1) * 64 + (ed.IV & 1) * 128 +
                 (ed.adr & 15) * 256 + (ed.group & 15) * 4096 + (ed.select_protocol & 7) * 65536 +
                 (ed.disable_socket & 1) * 524288 + (ed.compress_adress & 1) * 1048576 + (ed.Select_eth_port & 1) * 2097152 + (ed.close_afte10min_of_silence & 1) * 4194304 + (ed.send_Busy & 1) * 8388608);
        }
        /// <summary>
        /// minute in bits 0–5 and shift in bits 6–7: minute 30 with shift 1 gives 94.
        /// </summary>
        private byte GetTtime_transmit(EnkmStructur.Ttime_transmit tt)
        {
            return Convert.ToByte((tt.minute & 63) + (tt.shift & 3) * 64);
        }
        /// <summary>
        /// One bit from iic and six bits from ctr shifted left by one: iic 1 with ctr 5 gives 11.
        /// </summary>
        private byte GetCommandSetting(byte iic, byte ctr)
        {
            return Convert.ToByte((iic & 1) + (ctr & 63) * 2);
        }
        /// <summary>
        /// Nine hardware flags in bits 0–8 of a 16-bit word, from set_GPS in bit 0 to
        /// set_two_current in bit 8.
        /// </summary>
        private ushort GetTHardware_config()
        {
            return Convert.ToUInt16((Hardware_config.set_GPS & 1) + (Hardware_config.set_RTC_and_FRAM & 1) * 2 + (Hardware_config.set_ethernet & 1) * 4 +
                (Hardware_config.set_PLC & 1) * 8 + (Hardware_config.set_RF433 & 1) * 16 + (Hardware_config.set_485_second & 1) * 32 +
                (Hardware_config.set_TC & 1) * 64 + (Hardware_config.set_current & 1) * 128 + (Hardware_config.set_two_current & 1) * 256);
        }

        #region Get Вin

        /// <summary>
        /// 400 bytes: three 4-byte words, the flag byte, one zero byte, three 128-byte strings and
        /// the 2-byte hardware word.
        /// </summary>
        private ArrayList GetBinCommon()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, ver_proshivka);
            AddBin(bin, data_proshivka);
            AddBin(bin, TCP_without_receive_Timeout);
            AddBin(bin, GetTcsd_gprs());
            AddBinEmpty(bin, 1);
            // Strings longer than 128 bytes are cut and shorter ones zero-padded by the string
            // overload of AddBin.
            AddBin(bin, string_of_location, defines.string_of_location_length);
            AddBin(bin, user_name_string, defines.user_name_string_length);
            AddBin(bin, password_string, defines.password_string_length);
            AddBin(bin, GetTHardware_config());
            return bin;
        }
        /// <summary>
        /// 28 bytes: two single bytes, two zero bytes, four 4-byte words, three 2-byte counts and
        /// the 2-byte UTC offset.
        /// </summary>
        private ArrayList GetBinGsmAndPorts()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, repeat_answer);
            AddBin(bin, reset_command_);
            AddBinEmpty(bin, 1);
            AddBinEmpty(bin, 1);
            AddBin(bin, BaudRateGSM);
            AddBin(bin, BaudRate485);
            AddBin(bin, BaudRate485_2);
            AddBin(bin, TIMEOUT_TCP_MODBUS);
            AddBin(bin, numb_of_answer);
            AddBin(bin, numb_of_command);
            AddBin(bin, numb_of_message);
            AddBin(bin, shift_from_UTC);
            return bin;
        }
        /// <summary>
        /// 8 bytes: a packed word followed by the address, most significant byte first. Word
        /// layout: enable_PING bit 0, ping_time bits 1–7, ping_wait_time bits 8–12, unanswer_ping
        /// bits 13–15, progressive_reset bit 16, reset_time bits 17–23. The shifted values are
        /// added without masking, so each must already fit its field for the reader to get it back.
        /// </summary>
        private ArrayList GetPing()
        {
            ArrayList bin = new ArrayList();
            uint res = 0;
            res += Convert.ToByte(Ping.enable_PING);
            res += (uint)Convert.ToByte(Ping.ping_time) << 1;
            res += (uint)Convert.ToByte(Ping.ping_wait_time) << 8;
            res += (uint)Convert.ToByte(Ping.unanswer_ping) << 13;
            res += (uint)Convert.ToByte(Ping.progressive_reset) << 16;
            res += (uint)Convert.ToByte(Ping.reset_time) << 17;
            // BitConverter.GetBytes follows the machine byte order, little-endian on the usual
            // platforms, which matches the uint reader used when the word is parsed.
            bin.AddRange(BitConverter.GetBytes(res));
            AddBin(bin, Ping.PING_adr, true);

            return bin;
        }

        /// <summary>
        /// Two reserved bytes follow the two single bytes, ahead of the 4-byte TU_wait_ring_modem;
        /// then five state values and 32 command_doing bytes, one per socket state.
        /// </summary>
        private ArrayList GetBinWismoSettings()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, RING_timeout);
            AddBin(bin, NO_CARRIER_answer_);
            AddBinEmpty(bin, 1);
            AddBinEmpty(bin, 1);
            AddBin(bin, TU_wait_ring_modem);
            AddBin(bin, programming_Wismo.PPP_state);
            AddBin(bin, programming_Wismo.RING_state);
            AddBin(bin, programming_Wismo.close_soket);
            AddBin(bin, programming_Wismo.wait_Ring_state);
            AddBin(bin, programming_Wismo.timeout_min);
            for (int soket = 0; soket < defines.max_state_of_soket; soket++)
            {
                AddBin(bin, programming_Wismo.command_doing[soket]);
            }
            return bin;
        }
        /// <summary>
        /// Writes all 32 slots: the first numb_of_answer carry the stored length and a 50-byte text
        /// field, the rest are 51 zero bytes. A filled slot must also total 51 bytes for the
        /// following sections to start where the reader expects.
        /// </summary>
        private ArrayList GetBinAnswers()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < Answer.Length; i++)
            {
                // A count above 32 just fills every slot; a count of 0 leaves the whole section
                // zero.
                if (numb_of_answer > i)
                {
                    AddBin(bin, Answer[i].answer_length);
                    AddBin(bin, Answer[i].answer_rec, defines.max_len_of_answer);
                }
                else AddBinEmpty(bin, defines.answer_struct_length);
            }
            return bin;
        }
        /// <summary>
        /// A used slot holds the header fields with one zero byte before command_timeout, then 10
        /// response entries each carrying two zero bytes; unused slots are 122 zero bytes, so a
        /// used slot must also total 122.
        /// </summary>
        private ArrayList GetBinCommands()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    AddBin(bin, Command[i].command_length);
                    AddBin(bin, Command[i].command_send, defines.max_len_of_command);
                    AddBin(bin, Command[i].count_to_reset);
                    AddBinEmpty(bin, 1);
                    AddBin(bin, Command[i].command_timeout);
                    for (int next = 0; next < defines.max_number_of_responses;next++)
                    {
                        AddBin(bin, Command[i].select_next_state[next].num_answer);
                        AddBin(bin, Command[i].select_next_state[next].time_to_next_command);
                        AddBinEmpty(bin, 1);
                        AddBin(bin, Command[i].select_next_state[next].new_status);
                        AddBinEmpty(bin, 1);
                    }
                }
                else AddBinEmpty(bin, defines.command_struct_length);
            }
            return bin;    
        }
        /// <summary>
        /// A used slot reuses the answer layout (length plus 50 text bytes) followed by new_status
        /// and message_timeout; unused slots are 54 zero bytes. Two zero bytes follow the 16 slots.
        /// </summary>
        private ArrayList GetBinMessages()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < Message_.Length; i++)
            {
                if (numb_of_message > i)
                {
                    AddBin(bin, Message_[i].Mess.answer_length);
                    AddBin(bin, Message_[i].Mess.answer_rec, defines.max_len_of_answer);
                    AddBin(bin, Message_[i].new_status);
                    AddBin(bin, Message_[i].message_timeout);
                }
                else AddBinEmpty(bin, defines.message_struct_length);
            }
            AddBinEmpty(bin, 2);
            return bin;
        }
        /// <summary>
        /// 50 bytes: three timer words, the port range, two counts, the Ethernet address, then 26
        /// zero bytes before the packed refresh word.
        /// </summary>
        private ArrayList Get104Settings()
        {
            ArrayList bin = new ArrayList();
             AddBin(bin, TIMER1);
            AddBin(bin, TIMER2);
            AddBin(bin, TIMER3);
            AddBin(bin, EPHEMERAL_PORT_START);
            AddBin(bin, EPHEMERAL_PORT_END);
            AddBin(bin, max_numbr_of_message);
            AddBin(bin, numbr_of_uncon_message);
            // The address is written most significant byte first, unlike the other multi-byte
            // numbers.
            AddBin(bin, MyIP_Eth, true);
            AddBinEmpty(bin, 24);
            AddBinEmpty(bin, 2);
            AddBin(bin, GetTtime_refresh());
            return bin;
        }
        /// <summary>
        /// Writes the 2-byte device count and then all 32 slots; a used slot carries the packed
        /// port byte, type, address, password and 60 conversion entries, an unused slot is
        /// theading_device_struct_length zero bytes.
        /// </summary>
        private ArrayList GetPortDevices()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, amount_);
            for (int i = 0; i < defines.max_support_device; i++)
            {
                if (amount_ > i)
                {
                    AddBin(bin, GetTDevice(port_devices[i].port));
                    AddBin(bin, port_devices[i].type_device);
                    AddBin(bin, port_devices[i].address_device);
                    // The password is written at the array's own length, which Init and
                    // SetPortDevices set to defines.password; any other length would shift
                    // everything after it.
                    AddBin(bin, port_devices[i].password);
                    for (int j = 0; j < defines.max_device_parameters; j++)
                    {
                        // An entry whose packed value is 0 is written as FF FF rather than zeros;
                        // SetPortDevices treats both 00 00 and FF FF as empty.
                        if (GetTadress(port_devices[i].convert_table[j]) != 0)
                            AddBin(bin, GetTadress(port_devices[i].convert_table[j]));
                        else AddBinEmptyFF(bin, 2);
                    }
                }
                else AddBinEmpty(bin, defines.theading_device_struct_length);
            }
            return bin;
        }
        /// <summary>
        /// The 2-byte group count, then 62 slots of 38 bytes each, then 2 zero bytes.
        /// </summary>
        private ArrayList GetGroupDescriptor()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, amount_of_group);

            for (int i = 0; i < defines.max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    AddBin(bin, GetTgroup_common_descriptor(group_descriptors_[i].common_descriptor));
                    for(int j = 0; j < 4; j++)
                    {
                        AddBin(bin, GetTchanel_descriptor(group_descriptors_[i].chanel_descriptor[j]));
                    }
                    // The name is written at its own length and padded to 32 bytes, so it must be
                    // at most 32 characters; code page 1251 gives one byte per character.
                    AddBin(bin, group_descriptors_[i].GroupName, (byte)group_descriptors_[i].GroupName.Length);
                    AddBinEmpty(bin, (byte)(32 - group_descriptors_[i].GroupName.Length));
                }
                else AddBinEmpty(bin, defines.group_descriptors_struct_length);
            }
            AddBinEmpty(bin, 2);
            
            return bin;
        }
        /// <summary>
        /// Four fixed channel records: the address most significant byte first, the port, the
        /// channel address and the packed 4-byte flag word.
        /// </summary>
        private ArrayList GetChannelSetting()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < 4; i++)
            {
                AddBin(bin, head_chanel[i].enable_IP, true);
                AddBin(bin, head_chanel[i].port);
                AddBin(bin, head_chanel[i].chanel_address);
                AddBin(bin, GetTEnableDisable(head_chanel[i].enable));
            }
            return bin;
        }
        /// <summary>
        /// Used groups carry the two deltas, two bounds, the packed transmit-time byte and 5 TI
        /// bytes; unused groups are 14 zero bytes.
        /// </summary>
        private ArrayList GetGroupSetting()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < defines.max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    AddBin(bin, group[i].delta_absolut);
                    AddBin(bin, group[i].delta_relative);
                    AddBin(bin, group[i].upper_bound);
                    AddBin(bin, group[i].lower_bound);
                    AddBin(bin, GetTtime_transmit(group[i].time_transmit));
                    for(int j = 0; j < defines.TI; j++)
                    {
                        AddBin(bin, group[i].TI[j]);
                    }
                }
                else AddBinEmpty(bin, defines.group_struct_length);
            }
            return bin;
        }
        /// <summary>
        /// Four transmit elements, each with four compositions, 16 group-100 slots and 5 group-101
        /// slots. A composition is its amount followed by its members and zero padding, so members
        /// and padding together fill 63 bytes; a group slot is the amount plus 15 bytes.
        /// SetGroupComposition skips by these fixed block sizes, not by member counts.
        /// </summary>
        private ArrayList GetGroupComposition()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < 4; i++)
            {

                
                AddBin(bin, transmit_element[i].adaptive_composition.amount);
                AddBin(bin, transmit_element[i].adaptive_composition.member);
                // Padding is 63 minus the member count, so a composition can hold at most 63
                // members for Convert.ToByte to accept the value.
                AddBinEmpty(bin, Convert.ToByte((defines.max_enable_group + 1) - transmit_element[i].adaptive_composition.member.Count));

                AddBin(bin, transmit_element[i].background_composition.amount);
                AddBin(bin, transmit_element[i].background_composition.member);
                AddBinEmpty(bin, Convert.ToByte((defines.max_enable_group + 1) - transmit_element[i].background_composition.member.Count));

                AddBin(bin, transmit_element[i].periodic_composition.amount);
                AddBin(bin, transmit_element[i].periodic_composition.member);
                AddBinEmpty(bin, Convert.ToByte((defines.max_enable_group + 1) - transmit_element[i].periodic_composition.member.Count));

                // amount_100_group precedes the common group-100 composition and sets how many of
                // the 16 slots below are filled.
                AddBin(bin, transmit_element[i].amount_100_group);
                AddBin(bin, transmit_element[i].common100_composition.amount);
                AddBin(bin, transmit_element[i].common100_composition.member);
                AddBinEmpty(bin, Convert.ToByte((defines.max_enable_group + 1) - transmit_element[i].common100_composition.member.Count));
                
                for (int k = 0; k < defines.standart_group_composition_group_100; k++ )
                {
                    // A slot is filled only while k is below amount_100_group minus one: with 3,
                    // slots 0 and 1 are written and slots 2 to 15 are 16 zero bytes each.
                    // SetGroupComposition uses the same test.
                    if (transmit_element[i].amount_100_group - 1 > k)
                    {
                        AddBin(bin, transmit_element[i].group_100[k].amount);
                        AddBin(bin, transmit_element[i].group_100[k].member);
                        AddBinEmpty(bin, Convert.ToByte((defines.member) - transmit_element[i].group_100[k].member.Count));
                    }
                    else AddBinEmpty(bin, Convert.ToByte((defines.member + 1)));
                }

                AddBin(bin, transmit_element[i].amount_101_group);
                for (int k = 0; k < defines.standart_group_composition_group_101; k++)
                {
                    // The first amount_101_group slots are filled here: with 2, slots 0 and 1
                    // carry members and slots 2 to 4 are 16 zero bytes each.
                    if (transmit_element[i].amount_101_group > k)
                    {
                        AddBin(bin, transmit_element[i].group_101[k].amount);
                        AddBin(bin, transmit_element[i].group_101[k].member);
                        // Members plus padding fill 15 bytes after the amount, matching the
                        // 16-byte size of an unused slot.
                        AddBinEmpty(bin, Convert.ToByte((defines.member) - transmit_element[i].group_101[k].member.Count));
                    }
                    else AddBinEmpty(bin, Convert.ToByte((defines.member + 1)));
                }
            }
            
            return bin;
        }

        #endregion
        #region Check Bin

        /// <summary>
        /// The last 4 bytes are the stored checksum; it is recomputed over everything before them
        /// and compared byte by byte.
        /// </summary>
        private Boolean CheckCRC(ArrayList bin)
        {
            ArrayList crc1 = bin.GetRange(bin.Count-4, 4);
            ArrayList crc2 = flash_CRC(bin.GetRange(0, bin.Count - 4));
            Boolean check = compare_CRC(crc1, crc2);
            return check;
        }
        /// <summary>
        /// index is version.ver_proshivka narrowed to a byte; lenProsh has entries only for 0 to 2.
        /// </summary>
        private Boolean CheckBin(ArrayList bin, byte index)
        {
            return bin.Count == lenProsh[index];
        }

        #endregion
        #region Set

        #region Set Bin

        /// <summary>
        /// The version word comes first; Init then reallocates all arrays and GetVersion decodes
        /// the word. Init sees version as it stands before GetVersion updates it from the word just
        /// read.
        /// </summary>
        private void SetBinCommon(ref ArrayList bin)
        {
            ReadBin(ref bin, ref ver_proshivka);
            Init();
            GetVersion();
            ReadBin(ref bin, ref data_proshivka);
            ReadBin(ref bin, ref TCP_without_receive_Timeout);
            // One flag byte is unpacked; the zero byte that follows it is skipped below.
            ReadBin(ref bin, ref csd_gprs);
            ReadBinEmpty(ref bin, 1);
            ReadBin(ref bin, ref string_of_location, defines.string_of_location_length);
            ReadBin(ref bin, ref user_name_string, defines.user_name_string_length);
            ReadBin(ref bin, ref password_string, defines.password_string_length);
            ReadBin(ref bin, ref Hardware_config);
        }
        /// <summary>
        /// Mirrors GetBinGsmAndPorts byte for byte; the counts read here drive the slot loops of
        /// the next sections.
        /// </summary>
        private void SetBinGsmAndPorts(ref ArrayList bin)
        {
            ReadBin(ref bin, ref repeat_answer);
            ReadBin(ref bin, ref reset_command_);
            ReadBinEmpty(ref bin, 1);
            ReadBinEmpty(ref bin, 1);
            ReadBin(ref bin, ref BaudRateGSM);
            ReadBin(ref bin, ref BaudRate485);
            ReadBin(ref bin, ref BaudRate485_2);
            ReadBin(ref bin, ref TIMEOUT_TCP_MODBUS);
            ReadBin(ref bin, ref numb_of_answer);
            ReadBin(ref bin, ref numb_of_command);
            ReadBin(ref bin, ref numb_of_message);
            ReadBin(ref bin, ref shift_from_UTC);
        }
        /// <summary>
        /// Called only under the same version test as in GetBin.
        /// </summary>
        private void SetBinPing(ref ArrayList bin)
        {
            ReadBin(ref bin, ref Ping);
        }
        /// <summary>
        /// Mirrors GetBinWismoSettings, including the two reserved bytes.
        /// </summary>
        private void SetBinWismoSettings(ref ArrayList bin)
        {
            ReadBin(ref bin, ref RING_timeout);
            ReadBin(ref bin, ref NO_CARRIER_answer_);
            ReadBinEmpty(ref bin, 1);
            ReadBinEmpty(ref bin, 1);
            ReadBin(ref bin, ref TU_wait_ring_modem);
            ReadBin(ref bin, ref programming_Wismo.PPP_state);
            ReadBin(ref bin, ref programming_Wismo.RING_state);
            ReadBin(ref bin, ref programming_Wismo.close_soket);
            ReadBin(ref bin, ref programming_Wismo.wait_Ring_state);
            ReadBin(ref bin, ref programming_Wismo.timeout_min);
            for (int soket = 0; soket < defines.max_state_of_soket; soket++)
            {
                ReadBin(ref bin, ref programming_Wismo.command_doing[soket]);
            }
        }
        /// <summary>
        /// Slots past numb_of_answer are skipped as 51-byte blocks and keep the values Init gave
        /// them.
        /// </summary>
        private void SetBinAnswers(ref ArrayList bin)
        {
            for (int i = 0; i < Answer.Length; i++)
            {
                if (numb_of_answer > i)
                {
                    ReadBin(ref bin, ref Answer[i].answer_length);
                    ReadBin(ref bin, ref Answer[i].answer_rec, defines.max_len_of_answer);
                }
                else ReadBinEmpty(ref bin, defines.answer_struct_length);
            }
        }
        /// <summary>
        /// Used slots are read field by field with the same reserved bytes as GetBinCommands;
        /// unused slots are skipped as 122 bytes.
        /// </summary>
        private void SetBinCommands(ref ArrayList bin)
        {
            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    ReadBin(ref bin, ref Command[i].command_length);
                    ReadBin(ref bin, ref Command[i].command_send, defines.max_len_of_command);
                    ReadBin(ref bin, ref Command[i].count_to_reset);
                    ReadBinEmpty(ref bin, 1);
                    ReadBin(ref bin, ref Command[i].command_timeout);
                    for (int next = 0; next < defines.max_number_of_responses; next++)
                    {
                        ReadBin(ref bin, ref Command[i].select_next_state[next].num_answer);
                        ReadBin(ref bin, ref Command[i].select_next_state[next].time_to_next_command);
                        ReadBinEmpty(ref bin, 1);
                        ReadBin(ref bin, ref Command[i].select_next_state[next].new_status);
                        ReadBinEmpty(ref bin, 1);
                    }
                }
                else ReadBinEmpty(ref bin, defines.command_struct_length);
            }
        }
        /// <summary>
        /// Same slot rule as the answers, then the 2 trailing zero bytes are skipped.
        /// </summary>
        private void SetBinMessages(ref ArrayList bin)
        {
            for (int i = 0; i < Message_.Length; i++)
            {
                if (numb_of_message > i)
                {
                    ReadBin(ref bin, ref Message_[i].Mess.answer_length);
                    ReadBin(ref bin, ref Message_[i].Mess.answer_rec, defines.max_len_of_answer);
                    ReadBin(ref bin, ref Message_[i].new_status);
                    ReadBin(ref bin, ref Message_[i].message_timeout);
                }
                else
                {
                    ReadBinEmpty(ref bin, defines.message_struct_length);
                }
            }
            ReadBinEmpty(ref bin, 2);
        }
        /// <summary>
        /// Mirrors Get104Settings: the Ethernet address is read most significant byte first and 26
        /// reserved bytes are skipped before the refresh word.
        /// </summary>
        private void Set104Settings(ref ArrayList bin)
        {
            ReadBin(ref bin, ref TIMER1);
            ReadBin(ref bin, ref TIMER2);
            ReadBin(ref bin, ref TIMER3);
            ReadBin(ref bin, ref EPHEMERAL_PORT_START);
            ReadBin(ref bin, ref EPHEMERAL_PORT_END);
            ReadBin(ref bin, ref max_numbr_of_message);
            ReadBin(ref bin, ref numbr_of_uncon_message);
            ReadBin(ref bin, ref MyIP_Eth, true);
            ReadBinEmpty(ref bin, 24);
            ReadBinEmpty(ref bin, 2);
            ReadBin(ref bin, ref time_refresh);
        }
        /// <summary>
        /// A used slot reads the packed port byte, type, address and a password of defines.password
        /// bytes, then 60 conversion entries.
        /// </summary>
        private void SetPortDevices(ref ArrayList bin)
        {
            ReadBin(ref bin, ref amount_);
            for (int i = 0; i < defines.max_support_device; i++)
            {
                if (amount_ > i)
                {
                    ReadBin(ref bin, ref port_devices[i].port);
                    ReadBin(ref bin, ref port_devices[i].type_device);
                    ReadBin(ref bin, ref port_devices[i].address_device);
                    ReadBin(ref bin, ref port_devices[i].password, defines.password);
                    for (int j = 0; j < defines.max_device_parameters; j++)
                    {
                        // Peeks at the next two bytes: 00 00 or FF FF is skipped as an empty entry
                        // and leaves the table slot as Init created it; any other pair, such as 05
                        // 08, is unpacked into parameters 5, group 2.
                        if (((byte)bin[0] != 0 || (byte)bin[1] != 0) && ((byte)bin[0] != 255 || (byte)bin[1] != 255))
                            ReadBin(ref bin, ref port_devices[i].convert_table[j]);
                        else ReadBinEmpty(ref bin, 2);
                    }
                }
                else ReadBinEmpty(ref bin, defines.theading_device_struct_length);
            }
        }
        /// <summary>
        /// Reads the count and the 62 slots, then skips the trailing 2 bytes.
        /// </summary>
        private void SetGroupDescriptor(ref ArrayList bin)
        {
            ReadBin(ref bin, ref amount_of_group);

            for (int i = 0; i < defines.max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    ReadBin(ref bin, ref group_descriptors_[i].common_descriptor);
                    for (int j = 0; j < 4; j++)
                    {
                        ReadBin(ref bin, ref group_descriptors_[i].chanel_descriptor[j]);
                    }
                    // The name is reset and then decoded from the full 32-byte field, with zero
                    // padding removed by the string reader.
                    group_descriptors_[i].GroupName = "";
                    ReadBin(ref bin, ref group_descriptors_[i].GroupName, 32);
                }
                else ReadBinEmpty(ref bin, defines.group_descriptors_struct_length);
            }
            ReadBinEmpty(ref bin, 2);
            
        }
        /// <summary>
        /// Four fixed channel records, with the address read most significant byte first.
        /// </summary>
        private void SetChannelSetting(ref ArrayList bin)
        {
            for (int i = 0; i < 4; i++)
            {
                ReadBin(ref bin, ref head_chanel[i].enable_IP, true);
                ReadBin(ref bin, ref head_chanel[i].port);
                ReadBin(ref bin, ref head_chanel[i].chanel_address);
                ReadBin(ref bin, ref head_chanel[i].enable);
            }
        }
        /// <summary>
        /// Mirrors GetGroupSetting; unused groups are skipped as 14 bytes.
        /// </summary>
        private void SetGroupSetting(ref ArrayList bin)
        {
            for (int i = 0; i < defines.max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    ReadBin(ref bin, ref group[i].delta_absolut);
                    ReadBin(ref bin, ref group[i].delta_relative);
                    ReadBin(ref bin, ref group[i].upper_bound);
                    ReadBin(ref bin, ref group[i].lower_bound);
                    ReadBin(ref bin, ref group[i].time_transmit);
                    for (int j = 0; j < defines.TI; j++)
                    {
                        ReadBin(ref bin, ref group[i].TI[j]);
                    }
                }
                else ReadBinEmpty(ref bin, defines.group_struct_length);
            }
        }
        /// <summary>
        /// Each composition's members are copied without being consumed, and the skip that follows
        /// removes the whole fixed block after the amount: 63 bytes for a composition, 15 for a
        /// used group slot, 16 for an unused one. The bytes consumed per block do not depend on how
        /// many members are stored.
        /// </summary>
        private void SetGroupComposition(ref ArrayList bin)
        {
            for (int i = 0; i < 4; i++)
            {
                ReadBin(ref bin, ref transmit_element[i].adaptive_composition.amount);
                // Example: an amount of 4 copies the next 4 bytes as members, then all 63 bytes,
                // members included, are skipped.
                ReadBin(ref bin, ref transmit_element[i].adaptive_composition.member, transmit_element[i].adaptive_composition.amount);
                ReadBinEmpty(ref bin, Convert.ToByte(defines.max_enable_group + 1));

                ReadBin(ref bin, ref transmit_element[i].background_composition.amount);
                ReadBin(ref bin, ref transmit_element[i].background_composition.member, transmit_element[i].background_composition.amount);
                ReadBinEmpty(ref bin, Convert.ToByte(defines.max_enable_group + 1));

                ReadBin(ref bin, ref transmit_element[i].periodic_composition.amount);
                ReadBin(ref bin, ref transmit_element[i].periodic_composition.member, transmit_element[i].periodic_composition.amount);
                ReadBinEmpty(ref bin, Convert.ToByte(defines.max_enable_group + 1));

                ReadBin(ref bin, ref transmit_element[i].amount_100_group);
                ReadBin(ref bin, ref transmit_element[i].common100_composition.amount);
                ReadBin(ref bin, ref transmit_element[i].common100_composition.member, transmit_element[i].common100_composition.amount);
                ReadBinEmpty(ref bin, Convert.ToByte(defines.max_enable_group + 1));
                
                
                for (int k = 0; k < defines.standart_group_composition_group_100; k++)
                {
                    // Same filled-slot test as GetGroupComposition: only slots below
                    // amount_100_group minus one.
                    if (transmit_element[i].amount_100_group - 1 > k)
                    {
                        ReadBin(ref bin, ref transmit_element[i].group_100[k].amount);
                        ReadBin(ref bin, ref transmit_element[i].group_100[k].member, transmit_element[i].group_100[k].amount);
                        ReadBinEmpty(ref bin, Convert.ToByte((defines.member)));
                    }
                    else ReadBinEmpty(ref bin, Convert.ToByte((defines.member + 1)));
                }

                ReadBin(ref bin, ref transmit_element[i].amount_101_group);
                for (int k = 0; k < defines.standart_group_composition_group_101; k++)
                {
                    if (transmit_element[i].amount_101_group > k)
                    {
                        ReadBin(ref bin, ref transmit_element[i].group_101[k].amount);
                        ReadBin(ref bin, ref transmit_element[i].group_101[k].member, transmit_element[i].group_101[k].amount);
                        ReadBinEmpty(ref bin, Convert.ToByte((defines.member)));
                    }
                    else ReadBinEmpty(ref bin, Convert.ToByte((defines.member + 1)));
                }
            }
            
        }

        #endregion
        #region Add Bin

        /// <summary>
        /// Append helpers: each returns the same list it was given.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, ArrayList bin_)
        {
            bin.AddRange(bin_);
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, byte number)
        {
            // The byte is appended boxed as a byte, which the (byte) casts in the readers expect.
            bin.Add(Convert.ToByte(number & 255));
            return bin;
        }
        /// <summary>
        /// Little-endian: 0x1234 becomes 34 12.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, ushort number)
        {
            bin.AddRange(new byte[] { Convert.ToByte((number & 255)), Convert.ToByte((number & 65280) / 256) });
            return bin;
        }
        /// <summary>
        /// Low byte first; the mask and divide keep the low 16 bits of the sign-extended value, so
        /// -1 gives FF FF.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, short number)
        {
            bin.AddRange(new byte[] { Convert.ToByte((number & 255)), Convert.ToByte((number & 65280) / 256) });
            return bin;
        }
        /// <summary>
        /// Little-endian: 0x0A0B0C0D becomes 0D 0C 0B 0A.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, uint number)
        {
            bin.AddRange(new byte[] { Convert.ToByte((number & 255)), Convert.ToByte((number & 65280) / 256), Convert.ToByte((number & 16711680) / 65536), Convert.ToByte((number & 4278190080) / 16777216) });
            return bin;
        }

        /// <summary>
        /// Most significant byte first: 0x0A0B0C0D becomes 0A 0B 0C 0D. The Boolean only selects
        /// this overload; its value is not read.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, uint number, Boolean withoutReverse)
        {
            bin.AddRange(new byte[] { Convert.ToByte((number & 4278190080) / 16777216), Convert.ToByte((number & 16711680) / 65536), Convert.ToByte((number & 65280) / 256), Convert.ToByte((number & 255)) });
            return bin;
        }

        /// <summary>
        /// Appends the array as is, at its own length.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, byte[] number)
        {
            bin.AddRange(number);
            return bin;
        }

        /// <summary>
        /// Encodes in Windows-1251 after turning single quotes into double quotes, then zero-pads
        /// up to length. A longer string is cut to length.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, string str, byte length)
        {
            byte[] a = new byte[length];
            str = str.Replace("'", "\"");
            byte[] s = encoding.GetBytes(str);
            Array.Copy(s, a, Math.Min(s.Length, (int)length));
            bin.AddRange(a);
            return bin;
        }

        /// <summary>
        /// Parses a comma-separated list of decimal byte values into a zero-filled field of length
        /// bytes: "1,,3" gives 01 00 03 followed by zeros. Items past length are dropped, and a
        /// value outside 0 to 255 makes Convert.ToByte throw.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, string str, byte length, Boolean isEnum)
        {
            byte[] a = new byte[length];
            string[] s = str.Split(',');
            for (int i = 0; i < length && i < s.Length; i++)
            {
                if (s[i] != "") a[i] = Convert.ToByte(s[i]);
            }
            bin.AddRange(a);
            return bin;
        }

        /// <summary>
        /// Appends length zero bytes, boxed as byte.
        /// </summary>
        private ArrayList AddBinEmpty(ArrayList bin, byte length)
        {
            byte[] a = new byte[length];
            bin.AddRange(a);
            return bin;
        }

        /// <summary>
        /// Appends 255 length times as boxed ints rather than bytes; flash_CRC reads through
        /// Convert.ToByte and accepts them.
        /// </summary>
        private ArrayList AddBinEmptyFF(ArrayList bin, byte length)
        {
            for (int i = 0; i < length;i++ )
            {
                bin.Add(255);
            }
            return bin;
        }

        #endregion
        #region Read Bin

        /// <summary>
        /// Reader helpers: each takes its value from the front of the list and removes the bytes it
        /// used, so the list always starts at the next unread field.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref byte number)
        {
            number = (byte)bin[0];
            bin.RemoveAt(0);

        }
        private void ReadBin(ref ArrayList bin, ref ushort number)
        {
            // Little-endian: 34 12 gives 0x1234.
            number = (ushort)((byte)bin[0] + (byte)bin[1] * 256);
            bin.RemoveRange(0, 2);
        }
        private void ReadBin(ref ArrayList bin, ref short number)
        {
            // The sum is at most 65535 and the cast to short wraps in the default unchecked
            // context: FF FF gives -1.
            number = (short)((byte)bin[0] + (byte)bin[1] * 256);
            bin.RemoveRange(0, 2);
        }
        private void ReadBin(ref ArrayList bin, ref uint number)
        {
            number = (uint)((byte)bin[0] + (byte)bin[1] * 256 + (byte)bin[2] * 65536 + (byte)bin[3] * 16777216);
            bin.RemoveRange(0, 4);
        }
        /// <summary>
        /// Most significant byte first, the inverse of the matching AddBin overload.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref uint number, Boolean withoutReverse)
        {
            number = (uint)((byte)bin[3] + (byte)bin[2] * 256 + (byte)bin[1] * 65536 + (byte)bin[0] * 16777216);
            bin.RemoveRange(0, 4);
        }

        /// <summary>
        /// Replaces the array with a new one of length bytes, so an existing array of another
        /// length is discarded.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref byte[] number, byte length)
        {
            number = new byte[length];
            for (int i = 0; i < length; i++)
            {
                number[i] = (byte)bin[i];
            }
            bin.RemoveRange(0, number.Length);
        }

        /// <summary>
        /// Copies amount elements from the front but leaves them in the list; the caller removes
        /// the whole block afterwards with ReadBinEmpty.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref ArrayList bin_, byte amount)
        {
            bin_ = new ArrayList();
            bin_.AddRange(bin.GetRange(0, amount));
        }

        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tcsd_gprs3_3 csd_gprs)
        {
            // Inverse of GetTcsd_gprs: bits 0, 1, 3, 4 and 5 are unpacked and bit 2 is ignored;
            // one byte is consumed below.
            csd_gprs.select0506_skvoznoi = Convert.ToByte((byte)bin[0] & 1);
            csd_gprs.enable_104 = Convert.ToByte(((byte)bin[0] >> 1) & 1);
            csd_gprs.enable_directGSM_485 = Convert.ToByte(((byte)bin[0] >> 3) & 1);
            csd_gprs.enable_log_ppp_packets = Convert.ToByte(((byte)bin[0] >> 4) & 1);
            csd_gprs.enable_log_IPppp_packets = Convert.ToByte(((byte)bin[0] >> 5) & 1);
            bin.RemoveAt(0);
        }
        /// <summary>
        /// Reads the 4-byte packed word and unpacks it with the field widths listed in GetPing,
        /// then reads the 4-byte address most significant byte first: 8 bytes in all.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.TPing ping)
        {
            uint res = 0;
            ReadBin(ref bin, ref res);
            ping.enable_PING = Convert.ToByte((res >> 0) & 1);
            ping.ping_time = Convert.ToByte((res >> 1) & 127);
            ping.ping_wait_time = Convert.ToByte((res >> 8) & 31);
            ping.unanswer_ping = Convert.ToByte((res >> 13) & 7);
            ping.progressive_reset = Convert.ToByte((res >> 16) & 1);
            ping.reset_time = Convert.ToByte((res >> 17) & 127);
            ReadBin(ref bin, ref ping.PING_adr, true);



        }
        /// <summary>
        /// Consumes 2 bytes and unpacks the nine flags in bits 0 to 8; higher bits are ignored.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.THardware_config hc)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            hc.set_GPS = Convert.ToUInt16((res >> 0) & 1);
            hc.set_RTC_and_FRAM = Convert.ToUInt16((res >> 1) & 1);
            hc.set_ethernet = Convert.ToUInt16((res >> 2) & 1);
            hc.set_PLC = Convert.ToUInt16((res >> 3) & 1);
            hc.set_RF433 = Convert.ToUInt16((res >> 4) & 1);
            hc.set_485_second = Convert.ToUInt16((res >> 5) & 1);
            hc.set_TC = Convert.ToUInt16((res >> 6) & 1);
            hc.set_current = Convert.ToUInt16((res >> 7) & 1);
            hc.set_two_current = Convert.ToUInt16((res >> 8) & 1);
        }

        /// <summary>
        /// Decodes exactly length bytes and removes every NUL character, not only trailing ones, so
        /// a 128-byte field holding "ABC" and 125 zeros yields "ABC".
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref string str, byte length)
        {
            str = "";
            byte[] s = new byte[length];
            for (int i = 0; i < length; i++)
            {
                s[i] = (byte)bin[i];
            }
            str += encoding.GetString(s, 0, length);
            str = str.Replace("\0", "");
            bin.RemoveRange(0, length);

            char[] test = str.ToCharArray();
        }

        /// <summary>
        /// Inverse of the comma-list writer: the first n elements are joined with commas, so 1, 0,
        /// 3 gives "1,0,3", then the whole field of length bytes is removed.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref string str,ref byte n, byte length, Boolean isEnum)
        {
            str = "";
            for (int i = 0; i < n; i++)
            {
                str += bin[i].ToString();
                if (i + 1 != n) str += ",";
            }
            bin.RemoveRange(0, length);
        }

        /// <summary>
        /// Inverse of GetTDevice; bits 2, 3 and 5 of the port byte are ignored.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.TDevice3_3 device)
        {
            byte res = 0;
            ReadBin(ref bin, ref res);
            device.port = Convert.ToByte((res >> 0) & 3);
            device.commercial_synh = Convert.ToByte((res >> 4) & 1);
            device.disable_opros = Convert.ToByte((res >> 6) & 1);
            device.disable_synh = Convert.ToByte((res >> 7) & 1);

        }
        /// <summary>
        /// Inverse of GetTtime_refresh: 4396 gives time_refresh 300 and res 1.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Ttime_refresh_3_3 time_refresh)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            time_refresh.time_refresh = Convert.ToUInt16((res >> 0) & 4095);
            time_refresh.res = Convert.ToUInt16((res >> 12) & 15);
        }
        /// <summary>
        /// Inverse of GetTgroup_common_descriptor; bit 15 is ignored.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tgroup_common_descriptor gcd)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            gcd.amount_parameters = Convert.ToUInt16((res >> 0) & 4095);
            gcd.type = Convert.ToByte((res >> 12) & 3);
            gcd.sign = Convert.ToByte((res >> 14) & 1);
        }
        /// <summary>
        /// Inverse of GetTchanel_descriptor; bits 6 and 7 are ignored.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tchanel_descriptor cd)
        {
            byte res = 0;
            ReadBin(ref bin, ref res);
            cd.absolut_adaptiv_algoritm = Convert.ToByte((res >> 0) & 1);
            cd.relative_adaptiv_algoritm = Convert.ToByte((res >> 1) & 1);
            cd.limit_adaptiv_algoritm = Convert.ToByte((res >> 2) & 1);
            cd.periodic_algoritm = Convert.ToByte((res >> 3) & 1);
            cd.request_100_101_enabled = Convert.ToByte((res >> 4) & 1);
            cd.background_algoritm = Convert.ToByte((res >> 5) & 1);
        }
        /// <summary>
        /// Unpacks the layout of GetTEnableDisable from 4 bytes; the top byte of the word is
        /// ignored.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.TEnableDisable3_3 ed)
        {
            uint res = 0;
            ReadBin(ref bin, ref res);
            ed.enable_TU = Convert.ToByte((res >> 0) & 1);
            ed.enable_programming = Convert.ToByte((res >> 1) & 1);
            ed.enable_synh_time = Convert.ToByte((res >> 2) & 1);
            ed.enable_sverhadaptive = Convert.ToByte((res >> 3) & 1);
            ed.overwrite_default_port = Convert.ToByte((res >> 4) & 1);
            ed.active_socket = Convert.ToByte((res >> 5) & 1);
            ed.NT = Convert.ToByte((res >> 6) & 1);
            ed.IV = Convert.ToByte((res >> 7) & 1);

            ed.adr = Convert.ToByte((res >> 8) & 15);
            ed.group = Convert.ToByte((res >> 12) & 15);
            ed.select_protocol = Convert.ToByte((res >> 16) & 7);
            ed.disable_socket = Convert.ToByte((res >> 19) & 1);
            ed.compress_adress = Convert.ToByte((res >> 20) & 1);
            ed.Select_eth_port = Convert.ToByte((res >> 21) & 1);
            ed.close_afte10min_of_silence = Convert.ToByte((res >> 22) & 1);
            ed.send_Busy = Convert.ToByte((res >> 23) & 1);
        }

        /// <summary>
        /// minute from bits 0–5 and shift from bits 6–7: 94 gives minute 30 and shift 1.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Ttime_transmit tt)
        {
            byte res = 0;
            ReadBin(ref bin, ref res);
            tt.minute = Convert.ToByte((res >> 0) & 63);
            tt.shift = Convert.ToByte((res >> 6) & 3);
        }

        /// <summary>
        /// Inverse of GetTadress: 2053 gives parameters 5 and group 2.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tadress a)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            a.parameters = Convert.ToUInt16((res >> 0) & 1023);
            a.group = Convert.ToUInt16((res >> 10) & 63);
        }

        /// <summary>
        /// Discards length bytes from the front without looking at them.
        /// </summary>
        private void ReadBinEmpty(ref ArrayList bin, byte length)
        {
            bin.RemoveRange(0, length);
        }

        #endregion
        #endregion

        #endregion

        #endregion
        #region CRC

        /// <summary>
        /// Sums the data as little-endian 16-bit words, wrapping modulo 2^32, and returns the one's
        /// complement of the sum as 4 little-endian bytes. Example: 01 02 03 04 gives 0x0201 +
        /// 0x0403 = 0x0604, complemented to 0xFFFFF9FB and returned as FB F9 FF FF.
        /// </summary>
        public ArrayList flash_CRC(ArrayList bin)
        {
            ArrayList crc = new ArrayList();
            int[] CRC_bin;
            uint data_crc = 0;
            byte[] x = new byte[4];
            int i = 0;

            // The data must have an even number of bytes, because each step reads bin[i + 1].
            CRC_bin = new int[bin.Count / 2];
            for (i = 0; i < bin.Count; i += 2)
                CRC_bin[i / 2] = (Convert.ToByte(bin[i + 1])) * 256 + Convert.ToByte(bin[i]);
            // The sum is formed as a 64-bit value and the & 0xffffffff keeps the running total
            // within 32 bits.
            for (i = 0; i < CRC_bin.Length; i++) data_crc = Convert.ToUInt32((data_crc + CRC_bin[i]) & 0xffffffff);
            data_crc = Convert.ToUInt32(0xffffffff ^ data_crc);
            data_crc = Convert.ToUInt32(data_crc & 0xffffffff);
            AddBin(crc, data_crc);
            return crc;
        }


        /// <summary>
        /// True only when all four bytes match; both lists must hold at least 4 boxed bytes.
        /// </summary>
        private Boolean compare_CRC(ArrayList crc1, ArrayList crc2)
        {
            Boolean resCompare = true;
            for (int i = 0; i < 4; i++)
            {
                if ((byte)crc1[i] != (byte)crc2[i]) resCompare = false;
            }
            return resCompare;
        }

        #endregion
    }
}
