/*
 * Turns the public fields into a flat list of image bytes and back again. GetBin asks each Get
 * section method for its own ArrayList in firmware order and joins them. ReadBin instead passes
 * one shrinking ArrayList by reference through the Set section methods, and each of them removes
 * its bytes from the front. Both sides share the table sizes and arrays that Init sets up. Counts
 * read early (numb_of_answer, numb_of_command, numb_of_message, amount_, amount_of_group and the
 * composition amounts) decide, slot by slot, whether a record is parsed or skipped as padding, so
 * a field moved in a Get method must move in its Set method too.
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
    /// Builds and parses the configuration image of firmware 25.2.1 and 25.2.2. The common, port,
    /// 104, group and composition sections follow Enkm3V25_2_3; answers, commands, messages, the
    /// Wismo states, devices, group descriptors and channel headers use the older structures of
    /// EnkmStructur, with Enkm3_old's order where it has the same block. Every writer has a
    /// matching reader that consumes exactly the same number of bytes in the same order.
    /// </summary>
    class Enkm3V25_2
    {
        /// <summary>
        /// Decimal version word and the first 4 bytes of the image. GetVersion splits it into
        /// version. SetBinCommon splits it again right after reading it, so version always
        /// describes the image just read.
        /// </summary>
        public uint ver_proshivka;
        /// <summary>
        /// Written and read as 4 little-endian bytes right after ver_proshivka. The code here
        /// carries it through without interpreting it.
        /// </summary>
        public uint data_proshivka;
        /// <summary>
        /// Third 4-byte word of the common section, before the csd_gprs flags byte.
        /// </summary>
        public uint long_timeout;
        /// <summary>
        /// Recomputed from ver_proshivka by GetVersion. Init's call on a new object leaves all four
        /// parts at 0, because ver_proshivka starts at 0.
        /// </summary>
        public EnkmStructur.Version version = new EnkmStructur.Version();
        /// <summary>
        /// Six one-bit flags packed into a single byte by GetTcsd_gprs. Only bit 0 of each field is
        /// kept, so a field set to 2 is written as 0.
        /// </summary>
        public EnkmStructur.Tcsd_gprs csd_gprs;
        /// <summary>
        /// Kept in a field of string_of_location_length (128) bytes. A null text is written as 128
        /// zero bytes.
        /// </summary>
        public string string_of_location;
        /// <summary>
        /// Nine flags packed into the low 9 bits of a 16-bit word by GetTHardware_config. Bits 9-15
        /// are written as 0 and ignored when reading.
        /// </summary>
        public EnkmStructur.THardware_config Hardware_config;

        /// <summary>
        /// The first two bytes of the GSM and port section, followed by two zero bytes that both
        /// sides skip.
        /// </summary>
        public byte repeat_answer;
        public byte reset_command_;
        /// <summary>
        /// The three baud rates and TIMEOUT_TCP_MODBUS are each stored as a 4-byte little-endian
        /// word.
        /// </summary>
        public uint BaudRateGSM;
        public uint BaudRate485;
        public uint BaudRate485_2;
        public uint TIMEOUT_TCP_MODBUS;
        /// <summary>
        /// Counts of used answer, command and message slots. Only slots below each count are
        /// written or parsed, and the rest are zero bytes. They are read in SetBinGsmAndPorts,
        /// which runs before the tables, so that the table readers see the right counts. A count
        /// above the table size (32, 40, 16) simply uses every slot.
        /// </summary>
        public ushort numb_of_answer;
        public ushort numb_of_command;
        public ushort numb_of_message;
        /// <summary>
        /// Signed offset stored in two bytes as two's complement. ReadBin(short) restores the sign
        /// through its cast.
        /// </summary>
        public short shift_from_UTC;

        /// <summary>
        /// Five modem state bytes that open the Wismo section. Three zero bytes follow them before
        /// the state-machine entries.
        /// </summary>
        public byte Socket_connect_state;
        public byte Data_ready_state;
        public byte Data_transmit_state;
        public byte command_data_to_AT;
        public byte reserv_connect_state;
        /// <summary>
        /// One entry per state machine, max_sokets (9) entries in all. Each command_doing array is
        /// max_state_of_soket (16) bytes; Init allocates it and reading replaces it.
        /// </summary>
        public EnkmStructur.Tprogramming_Wismo[] programming_Wismo;
        /// <summary>
        /// Fixed tables of 32, 40 and 16 entries that are always written in full. Only the first
        /// numb_of_answer, numb_of_command and numb_of_message entries carry data.
        /// </summary>
        public EnkmStructur.TAnswer[] Answer;
        public EnkmStructur.TCommand[] Command;
        public EnkmStructur.TMessage[] Message_;

        /// <summary>
        /// TIMER1 to TIMER3 open the 104 section as three 4-byte words.
        /// </summary>
        public uint TIMER1;
        public uint TIMER2;
        public uint TIMER3;
        /// <summary>
        /// Single bytes placed after two zero bytes that follow the timers.
        /// </summary>
        public byte max_numbr_of_message;
        public byte numbr_of_uncon_message;
        /// <summary>
        /// Packed into one 16-bit word, the last field of the 104 section.
        /// </summary>
        public EnkmStructur.Ttime_refresh time_refresh;

        /// <summary>
        /// Number of used device records. It is written as a 2-byte count ahead of all 32 device
        /// slots.
        /// </summary>
        public ushort amount_;
        public EnkmStructur.Theading_device[] theading_device;
        /// <summary>
        /// Used group count. It governs both group_descriptors_ and group, so both sections use the
        /// same leading slots.
        /// </summary>
        public ushort amount_of_group;
        public EnkmStructur.Tgroup_descriptor[] group_descriptors_;
        /// <summary>
        /// One header per channel, chanel_101_number (4) of them. They are written in full, with no
        /// count.
        /// </summary>
        public EnkmStructur.Thead_chanel[] head_chanel;
        public EnkmStructur.Tgroup[] group;
        /// <summary>
        /// Four transmit elements, each holding the composition lists that GetGroupComposition
        /// writes.
        /// </summary>
        public EnkmStructur.Tadj_tx_element[] transmit_element;

        /// <summary>
        /// Whole image length, CRC included (see the 25.2.x limits in EnkmConfigurator.Flasher.cs).
        /// </summary>
        private int lenProsh = 17676;

        /// <summary>
        /// Table sizes and record lengths fixed by Init. The Get and Set methods use them as loop
        /// bounds and as the byte count of each zero-filled slot. Changing one moves every later
        /// section, and the sections plus reserv_tail plus the checksum must still add up to
        /// lenProsh.
        /// </summary>
        private byte string_of_location_length;
        private byte max_sokets;
        private byte max_state_of_soket;
        private byte max_answer;
        private byte max_len_of_answer;
        private byte answer_struct_length;
        private byte new_status_struct_length;
        private byte select_state_sokets_length;
        private byte max_command;
        private byte max_len_of_command;
        private byte max_number_of_responses;
        private byte command_struct_length;
        private byte max_message;
        private byte message_struct_length;
        private byte reserv_104;
        private byte max_support_device;
        private byte max_device_parameters;
        /// <summary>
        /// Byte length of each device password, used as an array size and a write length. It is not
        /// a password value.
        /// </summary>
        private byte password;
        private byte theading_device_struct_length;
        private byte max_enable_group;
        private byte chanel_101_number;
        private byte group_descriptors_struct_length;
        private byte group_struct_length;
        /// <summary>
        /// Number of TI bytes in each group record (5). It serves as both the array size and the
        /// loop bound.
        /// </summary>
        private byte TI;
        /// <summary>
        /// Length of the member area of a standard group composition slot. With its count byte,
        /// each slot takes 16 bytes.
        /// </summary>
        private byte member;
        private byte standart_group_composition_group_100;
        private byte standart_group_composition_group_101;
        private byte reserv_tail;

        /// <summary>
        /// Windows-1251 for the location text, so Cyrillic fits in one byte per character.
        /// </summary>
        private Encoding encoding = Encoding.GetEncoding(1251);
        /// <summary>
        /// One byte per character (ISO-8859-1) for the modem texts of answers, commands and
        /// messages. They carry the socket selector as character 1 followed by a character whose
        /// code is the socket bit mask (0-255); 1251 would turn most codes above 127 into '?'.
        /// </summary>
        private Encoding encoding_modem = Encoding.GetEncoding(28591);

        /// <summary>
        /// Runs Init, so every array exists before the public fields are filled or GetBin runs.
        /// </summary>
        public Enkm3V25_2()
        {
            Init();
        }

        /// <summary>
        /// Sets the fixed table sizes, allocates every array the image walks over and works out
        /// version from ver_proshivka. ReadBin calls it before parsing, so a read never mixes with
        /// values of an earlier image.
        /// </summary>
        public void Init()
        {
            // Runs first, on the current ver_proshivka. When ReadBin calls Init, this still splits
            // the previous image's word; SetBinCommon then overwrites it.
            GetVersion();

            // Must match the byte length passed to both the string writer and the string reader
            // for the location.
            string_of_location_length = 128;
            // The GPRS state and the 8 sockets of the relay board (socket masks are 8 bits).
            max_sokets = 9;
            // States are numbered 0-15 on this firmware; each Wismo entry gives a command per
            // state.
            max_state_of_soket = 16;
            max_answer = 32;
            max_len_of_answer = 50;
            // Length, text and index_in_answer: 1 + 50 + 1 = 52.
            answer_struct_length = (byte)(1 + max_len_of_answer + 1);
            // The seven Tnew_status fields, one byte each.
            new_status_struct_length = 7;
            // num_answer, time_to_next_command, time_soket_stop (2) and the new status: 11.
            select_state_sokets_length = (byte)(4 + new_status_struct_length);
            max_command = 40;
            max_len_of_command = 57;
            max_number_of_responses = 10;
            // Length, text, setting byte (index_in_command and count_to_reset), timeout and 10
            // responses: 1 + 57 + 1 + 1 + 110 = 170.
            command_struct_length = (byte)(3 + max_len_of_command + select_state_sokets_length * max_number_of_responses);
            max_message = 16;
            // An answer record, the new status and a one-byte timeout: 52 + 7 + 1 = 60.
            message_struct_length = (byte)(answer_struct_length + new_status_struct_length + 1);
            // Same 104 section size as Enkm3_old version 2, which has no RING block either.
            reserv_104 = 28;
            // Up to 32 devices, each with up to 60 two-byte parameter addresses.
            max_support_device = 32;
            max_device_parameters = 60;
            password = 6;
            // Port, type, address (2), password (6) and 60 two-byte table entries: 130.
            theading_device_struct_length = (byte)(4 + password + max_device_parameters * 2);
            // 62 groups and 4 channels. These two sizes shape the descriptor, group and
            // composition sections.
            max_enable_group = 62;
            chanel_101_number = 4;
            // Two-byte common descriptor and one byte per channel: 2 + 4 = 6.
            group_descriptors_struct_length = (byte)(2 + chanel_101_number);
            // Size of an unused group record when zero-filled. A used record is written field by
            // field and must add up to the same 14 bytes.
            group_struct_length = 14;
            TI = 5;
            member = 15;
            // 16 group_100 slots and 5 group_101 slots per transmit element, each 1 + member
            // bytes.
            standart_group_composition_group_100 = 16;
            standart_group_composition_group_101 = 5;
            // Zero bytes between the last section and the checksum, filling the image up to
            // lenProsh: 17676 - 4 - 17636 = 36.
            reserv_tail = 36;

            // New objects and arrays drop every value of an earlier image.
            csd_gprs = new EnkmStructur.Tcsd_gprs();
            // The entries are assigned in place without being created, so they are structs. Only
            // their inner arrays need allocating here.
            programming_Wismo = new EnkmStructur.Tprogramming_Wismo[max_sokets];
            for (int i = 0; i < max_sokets; i++)
            {
                programming_Wismo[i].command_doing = new byte[max_state_of_soket];
            }
            // Answers have no inner array. Their text starts null and is written as zero bytes.
            Answer = new EnkmStructur.TAnswer[max_answer];
            Command = new EnkmStructur.TCommand[max_command];
            for (int i = 0; i < max_command; i++)
            {
                // Every command gets all 10 response records, whether or not they are used.
                Command[i].select_next_state = new EnkmStructur.Tselect_state_sokets[max_number_of_responses];
            }
            Message_ = new EnkmStructur.TMessage[max_message];

            // Each device gets a 6-byte password array and a 60-entry address table. All entries
            // start zeroed and are written as FF FF.
            theading_device = new EnkmStructur.Theading_device[max_support_device];
            for (int i = 0; i < max_support_device; i++)
            {
                theading_device[i].password = new byte[password];
                theading_device[i].convert_table = new EnkmStructur.Tadress[max_device_parameters];
            }

            // One channel descriptor per channel for each of the 62 groups.
            group_descriptors_ = new EnkmStructur.Tgroup_descriptor[max_enable_group];
            for (int i = 0; i < max_enable_group; i++)
            {
                group_descriptors_[i].chanel_descriptor = new EnkmStructur.Tchanel_descriptor[chanel_101_number];
            }
            head_chanel = new EnkmStructur.Thead_chanel[chanel_101_number];
            group = new EnkmStructur.Tgroup[max_enable_group];
            for (int i = 0; i < max_enable_group; i++)
            {
                group[i].TI = new byte[TI];
            }
            // Only the standard group arrays are allocated. The composition member lists stay null
            // until set or read, and a null list is written as zeros.
            transmit_element = new EnkmStructur.Tadj_tx_element[chanel_101_number];
            for (int i = 0; i < chanel_101_number; i++)
            {
                transmit_element[i].group_100 = new EnkmStructur.Tstandart_group_composition[standart_group_composition_group_100];
                transmit_element[i].group_101 = new EnkmStructur.Tstandart_group_composition[standart_group_composition_group_101];
            }
        }

        /// <summary>
        /// Writes the sections in the fixed firmware order, pads up to the image length and
        /// appends a 4-byte checksum over everything before it.
        /// </summary>
        public ArrayList GetBin()
        {
            // Each section builds its own list. The order below is the firmware layout, and
            // ReadBin's Set calls must follow it exactly.
            ArrayList bin = new ArrayList();
            bin.AddRange(GetBinCommon());
            bin.AddRange(GetBinGsmAndPorts());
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
            // Pads the 17636 section bytes to 17672, so the checksum lands in the last four bytes.
            AddBinEmpty(bin, reserv_tail);
            // The checksum covers all 17672 bytes before it. That count is even, as flash_CRC
            // needs.
            AddBin(bin, flash_CRC(bin));
            // A size mismatch only warns. The list is returned either way.
            if (!CheckBin(bin))
            {
                MessageBox.Show("HEX файл создан не до конца", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bin;
        }

        /// <summary>
        /// Destroys its input: every reader removes what it parses from the front of bin, so
        /// after a successful parse only the reserve and the 4 checksum bytes remain. Returns
        /// false, with the code's warning, if the length or the checksum is wrong.
        /// </summary>
        public bool ReadBin(ArrayList bin)
        {
            // Resets sizes and arrays first, so counts or lists of a previous image never carry
            // over into this one.
            Init();
            // The length goes first: the checksum needs an even count of at least 4 bytes.
            if (!CheckBin(bin))
            {
                MessageBox.Show("HEX файл не разобран до конца", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Checked before any Set method runs, so a rejected image leaves only Init's freshly
            // reset state.
            if (CheckCRC(bin))
            {
                // Each call removes its bytes from bin. The next call therefore starts at the next
                // section, and a wrong length in one reader shifts every later one.
                SetBinCommon(ref bin);
                SetBinGsmAndPorts(ref bin);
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
                MessageBox.Show("HEX файл имеет неверную сумму CRC", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// Splits the decimal version word. Example: 2500201003 gives id_device 25,
        /// ver_microprogramms 2, subver_microprogramms 1 and ver_proshivka 3.
        /// </summary>
        private EnkmStructur.Version GetVersion()
        {
            // Integer division and remainders give each part a fixed digit range: the digits above
            // the eighth for id_device, three digits for the major version, two for the minor
            // version and three for the build.
            version.id_device = ver_proshivka / 100000000;
            version.ver_microprogramms = (ver_proshivka / 100000) % 1000;
            version.subver_microprogramms = (ver_proshivka / 1000) % 100;
            version.ver_proshivka = ver_proshivka % 1000;
            return version;
        }

        #region Get

        /// <summary>
        /// Bits 0-4 as Enkm3_old packs them, bit 5 the transparent 485-GSM mode.
        /// </summary>
        private byte GetTcsd_gprs()
        {
            // Example: csd_gprs 1 and transparent_mode_485_GSM 1 give 1 + 32 = 33. Bits 6 and 7
            // are always 0.
            return Convert.ToByte((csd_gprs.csd_gprs & 1) + (csd_gprs.enable_skvRez_or_104 & 1) * 2 +
                 (csd_gprs.enable_GSM_to_485 & 1) * 4 + (csd_gprs.enable_directGSM_485 & 1) * 8 +
                 (csd_gprs.enable_Flash_progamming_from_GSM & 1) * 16 + (csd_gprs.transparent_mode_485_GSM & 1) * 32);
        }
        private ushort GetTHardware_config()
        {
            // Example: GPS and second 485 set give 1 + 32 = 33, stored as bytes 21 00.
            return Convert.ToUInt16((Hardware_config.set_GPS & 1) + (Hardware_config.set_RTC_and_FRAM & 1) * 2 + (Hardware_config.set_ethernet & 1) * 4 +
                (Hardware_config.set_PLC & 1) * 8 + (Hardware_config.set_RF433 & 1) * 16 + (Hardware_config.set_485_second & 1) * 32 +
                (Hardware_config.set_TC & 1) * 64 + (Hardware_config.set_current & 1) * 128 + (Hardware_config.set_two_current & 1) * 256);
        }
        /// <summary>
        /// Bit 0 index_in_command, bits 1-6 count_to_reset (0-63).
        /// </summary>
        private byte GetCommandSetting(byte iic, byte ctr)
        {
            // Example: index_in_command 1 and count_to_reset 5 give 1 + 10 = 11. A count of 64 or
            // more wraps modulo 64, since only 6 bits are kept.
            return Convert.ToByte((iic & 1) + (ctr & 63) * 2);
        }
        /// <summary>
        /// Bits 0-11 time, 12-13 res, 14 main, 15 daylight, as Enkm3_old.
        /// </summary>
        private ushort GetTtime_refresh()
        {
            // Example: time_refresh 300 with main 1 gives 300 + 16384 = 16684. A time above 4095
            // loses its high bits.
            return Convert.ToUInt16((time_refresh.time_refresh & 0xFFF) + ((time_refresh.res & 0x3) << 12) + ((time_refresh.main & 0x1) << 14) + ((time_refresh.daylight & 0x1) << 15));
        }
        /// <summary>
        /// Bits 0-9 parameter, bits 10-15 group. Example: group 2, parameter 5 gives 2053.
        /// </summary>
        private ushort GetTadress(EnkmStructur.Tadress a)
        {
            // A parameter above 1023 or a group above 63 loses its high bits, so it can collide
            // with another address.
            return Convert.ToUInt16((a.parameters & 0x3FF) + ((a.group & 0x3F) << 10));
        }
        private ushort GetTgroup_common_descriptor(EnkmStructur.Tgroup_common_descriptor gcd)
        {
            // Bits 0-11 hold amount_parameters, 12-13 type and 14 sign; bit 15 stays 0. Example:
            // 10 parameters of type 1 give 10 + 4096 = 4106.
            return Convert.ToUInt16((gcd.amount_parameters & 0xFFF) + ((gcd.type & 0x3) << 12) + ((gcd.sign & 0x1) << 14));
        }
        private byte GetTchanel_descriptor(EnkmStructur.Tchanel_descriptor cd)
        {
            // Six algorithm flags in bits 0-5. Bits 6 and 7 are written as 0.
            return Convert.ToByte((cd.absolut_adaptiv_algoritm & 1) + (cd.relative_adaptiv_algoritm & 1) * 2 +
                 (cd.limit_adaptiv_algoritm & 1) * 4 + (cd.periodic_algoritm & 1) * 8 + (cd.request_100_101_enabled & 1) * 16 + (cd.background_algoritm & 1) * 32);
        }
        /// <summary>
        /// Bits 0-3 and 6-7 are flags, bits 8-11 adr and bits 12-15 group, as Enkm3_old.
        /// </summary>
        private ushort GetTEnableDisable(EnkmStructur.TEnableDisable ed)
        {
            // Bits 4 and 5 stay 0. Example: enable_TU with adr 3 gives 1 + 768 = 769.
            return Convert.ToUInt16((ed.enable_TU & 0x1) + ((ed.enable_programming & 0x1) << 1) + ((ed.enable_synh_time & 0x1) << 2) + ((ed.enable_sverhadaptive & 0x1) << 3) + ((ed.NT & 0x1) << 6) + ((ed.IV & 0x1) << 7) + ((ed.adr & 0xF) << 8) + ((ed.group & 0xF) << 12));
        }
        private byte GetTtime_transmit(EnkmStructur.Ttime_transmit tt)
        {
            // Bits 0-5 hold the minute and bits 6-7 the shift. Example: minute 30 with shift 2
            // gives 30 + 128 = 158.
            return Convert.ToByte((tt.minute & 63) + (tt.shift & 3) * 64);
        }

        #region Get Bin

        private ArrayList GetBinCommon()
        {
            // Section size is 4 + 4 + 4 + 1 + 1 + 128 + 2 = 144 bytes.
            ArrayList bin = new ArrayList();
            AddBin(bin, ver_proshivka);
            AddBin(bin, data_proshivka);
            AddBin(bin, long_timeout);
            AddBin(bin, GetTcsd_gprs());
            // One zero byte after the flags byte; SetBinCommon skips it.
            AddBinEmpty(bin, 1);
            AddBin(bin, string_of_location, string_of_location_length, encoding);
            AddBin(bin, GetTHardware_config());
            return bin;
        }
        private ArrayList GetBinGsmAndPorts()
        {
            // Section size is four single bytes, four 4-byte words and four 2-byte words: 4 + 16 +
            // 8 = 28.
            ArrayList bin = new ArrayList();
            AddBin(bin, repeat_answer);
            AddBin(bin, reset_command_);
            // Two zero bytes, matched by the two ReadBinEmpty calls in SetBinGsmAndPorts.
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
        /// Five modem state bytes and three spare, then one entry per GPRS/socket state machine:
        /// default state, close state, timeout and the command of each state. All entries are
        /// written whatever they hold, so the block is always 8 + 9 * 20 = 188 bytes.
        /// </summary>
        private ArrayList GetBinWismoSettings()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, Socket_connect_state);
            AddBin(bin, Data_ready_state);
            AddBin(bin, Data_transmit_state);
            AddBin(bin, command_data_to_AT);
            AddBin(bin, reserv_connect_state);
            AddBinEmpty(bin, 3);
            for (int i = 0; i < max_sokets; i++)
            {
                AddBin(bin, programming_Wismo[i].default_state);
                AddBin(bin, programming_Wismo[i].close_soket);
                AddBin(bin, programming_Wismo[i].timeout_hour);
                // command_doing is padded or cut to exactly 16 bytes, so an entry's length does
                // not depend on its array.
                AddBin(bin, programming_Wismo[i].command_doing, max_state_of_soket);
            }
            return bin;
        }
        private ArrayList GetBinAnswers()
        {
            // 32 slots of 52 bytes, 1664 bytes whatever numb_of_answer is.
            ArrayList bin = new ArrayList();
            // Slots past numb_of_answer are zero-filled at full record size, so the section length
            // never depends on the count.
            for (int i = 0; i < Answer.Length; i++)
            {
                if (numb_of_answer > i) AddBin(bin, Answer[i]);
                else AddBinEmpty(bin, answer_struct_length);
            }
            return bin;
        }
        private ArrayList GetBinCommands()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    // The fields of a used command must total command_struct_length (170), the
                    // size of an empty slot; otherwise every later section shifts.
                    AddBin(bin, Command[i].command_length);
                    // Command text in single-byte ISO-8859-1, cut or zero-padded to 57 bytes.
                    // command_length is written on its own and is not derived from the text.
                    AddBin(bin, Command[i].command_send, max_len_of_command, encoding_modem);
                    AddBin(bin, GetCommandSetting(Command[i].index_in_command, Command[i].count_to_reset));
                    AddBin(bin, Command[i].command_timeout);
                    // All 10 response records are written, including the unused ones past the last
                    // real response.
                    for (int next = 0; next < max_number_of_responses; next++)
                    {
                        AddBin(bin, Command[i].select_next_state[next].num_answer);
                        AddBin(bin, Command[i].select_next_state[next].time_to_next_command);
                        AddBin(bin, Command[i].select_next_state[next].time_soket_stop);
                        AddBin(bin, Command[i].select_next_state[next].new_status);
                    }
                }
                else AddBinEmpty(bin, command_struct_length);
            }
            return bin;
        }
        private ArrayList GetBinMessages()
        {
            ArrayList bin = new ArrayList();
            // 16 slots of 60 bytes plus the 2 closing bytes give 962 bytes.
            for (int i = 0; i < Message_.Length; i++)
            {
                if (numb_of_message > i)
                {
                    // Mess goes through the answer-record writer (52 bytes), then the 7 status
                    // bytes and the timeout byte.
                    AddBin(bin, Message_[i].Mess);
                    AddBin(bin, Message_[i].new_status);
                    AddBin(bin, Message_[i].message_timeout);
                }
                else AddBinEmpty(bin, message_struct_length);
            }
            // Two padding bytes close the message section, as in Enkm3V25_2_3.
            AddBinEmpty(bin, 2);
            return bin;
        }
        private ArrayList Get104Settings()
        {
            ArrayList bin = new ArrayList();
            // Section size is 12 + 2 + 1 + 1 + 28 + 2 = 46 bytes.
            AddBin(bin, TIMER1);
            AddBin(bin, TIMER2);
            AddBin(bin, TIMER3);
            // The places of Enkm3_old's connection_answer and spisok_TCP_CLOSE, unused here.
            AddBinEmpty(bin, 2);
            AddBin(bin, max_numbr_of_message);
            AddBin(bin, numbr_of_uncon_message);
            // The 28-byte reserve sits between the message counters and the time word.
            AddBinEmpty(bin, reserv_104);
            AddBin(bin, GetTtime_refresh());
            return bin;
        }
        private ArrayList GetPortDevices()
        {
            ArrayList bin = new ArrayList();
            // The count comes first, then all 32 slots: 2 + 32 * 130 = 4162 bytes.
            AddBin(bin, amount_);
            for (int i = 0; i < max_support_device; i++)
            {
                if (amount_ > i)
                {
                    AddBin(bin, theading_device[i].port);
                    AddBin(bin, theading_device[i].type_device);
                    AddBin(bin, theading_device[i].address_device);
                    // The password is padded or cut to 6 bytes, and a null password becomes 6
                    // zeros.
                    AddBin(bin, theading_device[i].password, password);
                    for (int j = 0; j < max_device_parameters; j++)
                    {
                        // An all-zero entry is written as FF FF, which the reader skips, so an
                        // unused parameter never reads back as group 0, parameter 0.
                        if (GetTadress(theading_device[i].convert_table[j]) != 0)
                            AddBin(bin, GetTadress(theading_device[i].convert_table[j]));
                        else AddBinEmptyFF(bin, 2);
                    }
                }
                else AddBinEmpty(bin, theading_device_struct_length);
            }
            return bin;
        }
        private ArrayList GetGroupDescriptor()
        {
            ArrayList bin = new ArrayList();
            // The count, then 62 slots of 6 bytes: 374 bytes.
            AddBin(bin, amount_of_group);
            for (int i = 0; i < max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    // The common descriptor word, then one flag byte per channel: 2 + 4 bytes,
                    // equal to group_descriptors_struct_length.
                    AddBin(bin, GetTgroup_common_descriptor(group_descriptors_[i].common_descriptor));
                    for (int j = 0; j < chanel_101_number; j++)
                    {
                        AddBin(bin, GetTchanel_descriptor(group_descriptors_[i].chanel_descriptor[j]));
                    }
                }
                else AddBinEmpty(bin, group_descriptors_struct_length);
            }
            return bin;
        }
        private ArrayList GetChannelSetting()
        {
            ArrayList bin = new ArrayList();
            // No count and no skipping: all 4 headers are written, the address and then the enable
            // word.
            for (int i = 0; i < chanel_101_number; i++)
            {
                AddBin(bin, head_chanel[i].chanel_address);
                AddBin(bin, GetTEnableDisable(head_chanel[i].enable));
            }
            return bin;
        }
        private ArrayList GetGroupSetting()
        {
            ArrayList bin = new ArrayList();
            // Uses amount_of_group from the descriptor section, so each group record sits in the
            // same slot as its descriptor.
            for (int i = 0; i < max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    AddBin(bin, group[i].delta_absolut);
                    AddBin(bin, group[i].delta_relative);
                    AddBin(bin, group[i].upper_bound);
                    AddBin(bin, group[i].lower_bound);
                    // time_transmit takes one packed byte, followed by the 5 TI bytes.
                    AddBin(bin, GetTtime_transmit(group[i].time_transmit));
                    for (int j = 0; j < TI; j++)
                    {
                        AddBin(bin, group[i].TI[j]);
                    }
                }
                else AddBinEmpty(bin, group_struct_length);
            }
            return bin;
        }
        /// <summary>
        /// As Enkm3V25_2_3: for each of the 4 transmit elements, each composition list is a count
        /// byte and a member area of max_enable_group + 1 bytes; standard group slots are 1 + 15
        /// bytes. A group_100 slot is used only for k &lt; amount_100_group - 1.
        /// </summary>
        private ArrayList GetGroupComposition()
        {
            ArrayList bin = new ArrayList();
            // Per element, the three plain lists take 3 * 64 = 192 bytes, the 16 group_100 slots
            // 256 and the 5 group_101 slots 80, plus the counts.
            for (int i = 0; i < chanel_101_number; i++)
            {
                AddBin(bin, transmit_element[i].adaptive_composition.amount);
                // The member area is 63 bytes (max_enable_group + 1). amount is written
                // separately, and the bytes past the list are zeros.
                AddBin(bin, transmit_element[i].adaptive_composition.member, (byte)(max_enable_group + 1));
                AddBin(bin, transmit_element[i].background_composition.amount);
                AddBin(bin, transmit_element[i].background_composition.member, (byte)(max_enable_group + 1));
                AddBin(bin, transmit_element[i].periodic_composition.amount);
                AddBin(bin, transmit_element[i].periodic_composition.member, (byte)(max_enable_group + 1));

                AddBin(bin, transmit_element[i].amount_100_group);
                AddBin(bin, transmit_element[i].common100_composition.amount);
                AddBin(bin, transmit_element[i].common100_composition.member, (byte)(max_enable_group + 1));
                for (int k = 0; k < standart_group_composition_group_100; k++)
                {
                    // Example: amount_100_group 3 writes slots 0 and 1 and zero-fills the other
                    // 14. A value of 0 or 1 writes none.
                    if (transmit_element[i].amount_100_group - 1 > k)
                    {
                        AddBin(bin, transmit_element[i].group_100[k].amount);
                        AddBin(bin, transmit_element[i].group_100[k].member, member);
                    }
                    else AddBinEmpty(bin, (byte)(member + 1));
                }

                AddBin(bin, transmit_element[i].amount_101_group);
                for (int k = 0; k < standart_group_composition_group_101; k++)
                {
                    // Unlike group_100, the slots used here are k < amount_101_group; a count of 2
                    // uses slots 0 and 1.
                    if (transmit_element[i].amount_101_group > k)
                    {
                        AddBin(bin, transmit_element[i].group_101[k].amount);
                        AddBin(bin, transmit_element[i].group_101[k].member, member);
                    }
                    else AddBinEmpty(bin, (byte)(member + 1));
                }
            }
            return bin;
        }

        #endregion
        #endregion

        #region Check Bin

        /// <summary>
        /// The last 4 bytes are the stored checksum, recomputed over everything before them.
        /// </summary>
        private bool CheckCRC(ArrayList bin)
        {
            // Needs at least 4 bytes, which CheckBin's length test guarantees first. GetRange does
            // not shorten bin, so the Set methods still see the whole image.
            ArrayList crc1 = bin.GetRange(bin.Count - 4, 4);
            ArrayList crc2 = flash_CRC(bin.GetRange(0, bin.Count - 4));
            return compare_CRC(crc1, crc2);
        }
        private bool CheckBin(ArrayList bin)
        {
            // Exact match only: a shorter or longer image is rejected, whatever its content.
            return bin.Count == lenProsh;
        }

        #endregion

        #region Set Bin

        private void SetBinCommon(ref ArrayList bin)
        {
            // Splits the version at once, so version matches the word just read.
            ReadBin(ref bin, ref ver_proshivka);
            GetVersion();
            ReadBin(ref bin, ref data_proshivka);
            ReadBin(ref bin, ref long_timeout);
            // Unpacks the six flag bits. Bits 6 and 7 of the byte are dropped.
            ReadBin(ref bin, ref csd_gprs);
            ReadBinEmpty(ref bin, 1);
            ReadBin(ref bin, ref string_of_location, string_of_location_length, encoding);
            ReadBin(ref bin, ref Hardware_config);
        }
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
        private void SetBinWismoSettings(ref ArrayList bin)
        {
            ReadBin(ref bin, ref Socket_connect_state);
            ReadBin(ref bin, ref Data_ready_state);
            ReadBin(ref bin, ref Data_transmit_state);
            ReadBin(ref bin, ref command_data_to_AT);
            ReadBin(ref bin, ref reserv_connect_state);
            ReadBinEmpty(ref bin, 3);
            for (int i = 0; i < max_sokets; i++)
            {
                ReadBin(ref bin, ref programming_Wismo[i].default_state);
                ReadBin(ref bin, ref programming_Wismo[i].close_soket);
                ReadBin(ref bin, ref programming_Wismo[i].timeout_hour);
                ReadBin(ref bin, ref programming_Wismo[i].command_doing, max_state_of_soket);
            }
        }
        private void SetBinAnswers(ref ArrayList bin)
        {
            for (int i = 0; i < Answer.Length; i++)
            {
                // Uses numb_of_answer read in SetBinGsmAndPorts. Empty slots are skipped 52 bytes
                // at a time.
                if (numb_of_answer > i) ReadBin(ref bin, ref Answer[i]);
                else ReadBinEmpty(ref bin, answer_struct_length);
            }
        }
        private void SetBinCommands(ref ArrayList bin)
        {
            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    // The setting byte is unpacked here rather than in an overload: bit 0 is
                    // index_in_command, bits 1-6 are count_to_reset, and bit 7 is dropped.
                    byte setting = 0;
                    ReadBin(ref bin, ref Command[i].command_length);
                    ReadBin(ref bin, ref Command[i].command_send, max_len_of_command, encoding_modem);
                    ReadBin(ref bin, ref setting);
                    Command[i].index_in_command = (byte)(setting & 1);
                    Command[i].count_to_reset = (byte)((setting >> 1) & 63);
                    ReadBin(ref bin, ref Command[i].command_timeout);
                    for (int next = 0; next < max_number_of_responses; next++)
                    {
                        ReadBin(ref bin, ref Command[i].select_next_state[next].num_answer);
                        ReadBin(ref bin, ref Command[i].select_next_state[next].time_to_next_command);
                        ReadBin(ref bin, ref Command[i].select_next_state[next].time_soket_stop);
                        ReadBin(ref bin, ref Command[i].select_next_state[next].new_status);
                    }
                }
                else ReadBinEmpty(ref bin, command_struct_length);
            }
        }
        private void SetBinMessages(ref ArrayList bin)
        {
            for (int i = 0; i < Message_.Length; i++)
            {
                if (numb_of_message > i)
                {
                    ReadBin(ref bin, ref Message_[i].Mess);
                    ReadBin(ref bin, ref Message_[i].new_status);
                    ReadBin(ref bin, ref Message_[i].message_timeout);
                }
                else ReadBinEmpty(ref bin, message_struct_length);
            }
            // The two padding bytes that close the message section.
            ReadBinEmpty(ref bin, 2);
        }
        private void Set104Settings(ref ArrayList bin)
        {
            ReadBin(ref bin, ref TIMER1);
            ReadBin(ref bin, ref TIMER2);
            ReadBin(ref bin, ref TIMER3);
            ReadBinEmpty(ref bin, 2);
            ReadBin(ref bin, ref max_numbr_of_message);
            ReadBin(ref bin, ref numbr_of_uncon_message);
            // Skips the 28-byte reserve; its bytes are not kept.
            ReadBinEmpty(ref bin, reserv_104);
            ReadBin(ref bin, ref time_refresh);
        }
        private void SetPortDevices(ref ArrayList bin)
        {
            // The device count comes first. Slots below it are parsed, and the rest are skipped as
            // 130 bytes each.
            ReadBin(ref bin, ref amount_);
            for (int i = 0; i < max_support_device; i++)
            {
                if (amount_ > i)
                {
                    ReadBin(ref bin, ref theading_device[i].port);
                    ReadBin(ref bin, ref theading_device[i].type_device);
                    ReadBin(ref bin, ref theading_device[i].address_device);
                    ReadBin(ref bin, ref theading_device[i].password, password);
                    // param_number is not stored in the image. It counts the entries that are not
                    // FF FF; for example, 3 real entries and 57 FF FF pairs give 3.
                    theading_device[i].param_number = 0;
                    for (int j = 0; j < max_device_parameters; j++)
                    {
                        // FF FF is the writer's mark of an empty entry; it stays at its default.
                        if (Convert.ToByte(bin[0]) != 255 || Convert.ToByte(bin[1]) != 255)
                        {
                            // A real entry fills convert_table[j] at its own index, so empty
                            // entries leave gaps that keep Init's zero values.
                            ReadBin(ref bin, ref theading_device[i].convert_table[j]);
                            theading_device[i].param_number++;
                        }
                        else ReadBinEmpty(ref bin, 2);
                    }
                }
                else ReadBinEmpty(ref bin, theading_device_struct_length);
            }
        }
        private void SetGroupDescriptor(ref ArrayList bin)
        {
            // The same count governs SetGroupSetting, so it must be read before that section.
            ReadBin(ref bin, ref amount_of_group);
            for (int i = 0; i < max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    ReadBin(ref bin, ref group_descriptors_[i].common_descriptor);
                    for (int j = 0; j < chanel_101_number; j++)
                    {
                        ReadBin(ref bin, ref group_descriptors_[i].chanel_descriptor[j]);
                    }
                }
                else ReadBinEmpty(ref bin, group_descriptors_struct_length);
            }
        }
        private void SetChannelSetting(ref ArrayList bin)
        {
            for (int i = 0; i < chanel_101_number; i++)
            {
                // Each header is the channel address, then the enable word, unpacked by the
                // TEnableDisable reader.
                ReadBin(ref bin, ref head_chanel[i].chanel_address);
                ReadBin(ref bin, ref head_chanel[i].enable);
            }
        }
        private void SetGroupSetting(ref ArrayList bin)
        {
            // Reuses amount_of_group from the descriptor section, exactly as GetGroupSetting does.
            for (int i = 0; i < max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    ReadBin(ref bin, ref group[i].delta_absolut);
                    ReadBin(ref bin, ref group[i].delta_relative);
                    ReadBin(ref bin, ref group[i].upper_bound);
                    ReadBin(ref bin, ref group[i].lower_bound);
                    ReadBin(ref bin, ref group[i].time_transmit);
                    for (int j = 0; j < TI; j++)
                    {
                        ReadBin(ref bin, ref group[i].TI[j]);
                    }
                }
                else ReadBinEmpty(ref bin, group_struct_length);
            }
        }
        private void SetGroupComposition(ref ArrayList bin)
        {
            for (int i = 0; i < chanel_101_number; i++)
            {
                ReadBin(ref bin, ref transmit_element[i].adaptive_composition.amount);
                // The stored amount, not the written list, decides how many of the 63 bytes become
                // members. The whole area is consumed either way.
                ReadBin(ref bin, ref transmit_element[i].adaptive_composition.member, transmit_element[i].adaptive_composition.amount, (byte)(max_enable_group + 1));
                ReadBin(ref bin, ref transmit_element[i].background_composition.amount);
                ReadBin(ref bin, ref transmit_element[i].background_composition.member, transmit_element[i].background_composition.amount, (byte)(max_enable_group + 1));
                ReadBin(ref bin, ref transmit_element[i].periodic_composition.amount);
                ReadBin(ref bin, ref transmit_element[i].periodic_composition.member, transmit_element[i].periodic_composition.amount, (byte)(max_enable_group + 1));

                ReadBin(ref bin, ref transmit_element[i].amount_100_group);
                ReadBin(ref bin, ref transmit_element[i].common100_composition.amount);
                ReadBin(ref bin, ref transmit_element[i].common100_composition.member, transmit_element[i].common100_composition.amount, (byte)(max_enable_group + 1));
                for (int k = 0; k < standart_group_composition_group_100; k++)
                {
                    // Same slot rule as the writer: with amount_100_group 3, slots 0 and 1 are
                    // parsed.
                    if (transmit_element[i].amount_100_group - 1 > k)
                    {
                        ReadBin(ref bin, ref transmit_element[i].group_100[k].amount);
                        ReadBin(ref bin, ref transmit_element[i].group_100[k].member, transmit_element[i].group_100[k].amount, member);
                    }
                    else ReadBinEmpty(ref bin, (byte)(member + 1));
                }

                ReadBin(ref bin, ref transmit_element[i].amount_101_group);
                for (int k = 0; k < standart_group_composition_group_101; k++)
                {
                    if (transmit_element[i].amount_101_group > k)
                    {
                        ReadBin(ref bin, ref transmit_element[i].group_101[k].amount);
                        ReadBin(ref bin, ref transmit_element[i].group_101[k].member, transmit_element[i].group_101[k].amount, member);
                    }
                    else ReadBinEmpty(ref bin, (byte)(member + 1));
                }
            }
        }

        #endregion

        #region Add Bin

        /// <summary>
        /// Appends a whole section list, or the 4 checksum bytes, unchanged.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, ArrayList bin_)
        {
            bin.AddRange(bin_);
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, byte number)
        {
            // Multibyte writers below are little-endian, low byte first.
            bin.Add(Convert.ToByte(number & 255));
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, ushort number)
        {
            // Little-endian: 0x1234 gives bytes 34 12.
            bin.AddRange(new byte[] { Convert.ToByte((number & 255)), Convert.ToByte((number & 65280) / 256) });
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, short number)
        {
            // A negative value is written in two's complement, so -1 is FF FF.
            bin.AddRange(new byte[] { Convert.ToByte((number & 255)), Convert.ToByte((number & 65280) / 256) });
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, uint number)
        {
            // Example: 17676 (0x0000450C) gives 0C 45 00 00.
            bin.AddRange(new byte[] { Convert.ToByte((number & 255)), Convert.ToByte((number & 65280) / 256), Convert.ToByte((number & 16711680) / 65536), Convert.ToByte((number & 4278190080) / 16777216) });
            return bin;
        }

        /// <summary>
        /// Writes exactly length bytes: a shorter array is zero-padded, a longer one is cut.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, byte[] number, byte length)
        {
            byte[] a = new byte[length];
            // A null array writes length zero bytes.
            if (number != null) Array.Copy(number, a, Math.Min(number.Length, length));
            bin.AddRange(a);
            return bin;
        }

        /// <summary>
        /// Turns single quotes into double quotes (the readers turn them back), encodes and
        /// zero-pads to length. A longer text is cut at length, so the image size never changes.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, string str, byte length, Encoding enc)
        {
            byte[] a = new byte[length];
            if (str != null)
            {
                // The cut is counted in bytes, not characters. Both encodings used here give one
                // byte per character.
                byte[] s = enc.GetBytes(str.Replace("'", "\""));
                Array.Copy(s, a, Math.Min(s.Length, length));
            }
            bin.AddRange(a);
            return bin;
        }

        /// <summary>
        /// A member list (group numbers, as numbers or as their text) as bytes, zero-padded to
        /// length. A missing list counts as empty.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, ArrayList members, byte length)
        {
            int count = 0;
            if (members != null)
            {
                foreach (object m in members)
                {
                    // Convert.ToByte accepts both numbers and numeric strings. It throws for
                    // anything outside 0-255.
                    bin.Add(Convert.ToByte(m));
                    count++;
                }
            }
            // Example: 3 members in a 63-byte area add 60 zeros. With more members than length,
            // length - count is negative and Convert.ToByte throws.
            AddBinEmpty(bin, Convert.ToByte(length - count));
            return bin;
        }

        /// <summary>
        /// Length, text and index_in_answer: answer_struct_length bytes.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, EnkmStructur.TAnswer answer)
        {
            AddBin(bin, answer.answer_length);
            AddBin(bin, answer.answer_rec, max_len_of_answer, encoding_modem);
            AddBin(bin, answer.index_in_answer);
            return bin;
        }

        /// <summary>
        /// The seven Tnew_status fields in declaration order, one byte each.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, EnkmStructur.Tnew_status ns)
        {
            AddBin(bin, ns.new_state_GPRS);
            AddBin(bin, ns.new_state_GPRS_actual);
            AddBin(bin, ns.new_state_sokets);
            AddBin(bin, ns.new_state_sockets_actual);
            AddBin(bin, ns.select_sokets);
            AddBin(bin, ns.new_index104);
            AddBin(bin, ns.new_index104_actual);
            return bin;
        }

        private ArrayList AddBinEmpty(ArrayList bin, byte length)
        {
            // A new byte array is all zeros, and a length of 0 adds nothing.
            byte[] a = new byte[length];
            bin.AddRange(a);
            return bin;
        }

        private ArrayList AddBinEmptyFF(ArrayList bin, byte length)
        {
            for (int i = 0; i < length; i++)
            {
                // Stored as boxed bytes like every other element, so Convert.ToByte reads them
                // back as 255.
                bin.Add((byte)255);
            }
            return bin;
        }

        #endregion

        #region Read Bin

        private void ReadBin(ref ArrayList bin, ref byte number)
        {
            // Each reader takes from index 0 and then removes what it read, so calls advance
            // through the image. Too few bytes left gives an ArgumentOutOfRangeException.
            number = Convert.ToByte(bin[0]);
            bin.RemoveAt(0);
        }
        private void ReadBin(ref ArrayList bin, ref ushort number)
        {
            // Little-endian: bytes 34 12 give 0x1234.
            number = (ushort)(Convert.ToByte(bin[0]) + Convert.ToByte(bin[1]) * 256);
            bin.RemoveRange(0, 2);
        }
        private void ReadBin(ref ArrayList bin, ref short number)
        {
            // With the default unchecked arithmetic, the cast turns 65535 into -1, which undoes
            // the writer's two's complement.
            number = (short)(Convert.ToByte(bin[0]) + Convert.ToByte(bin[1]) * 256);
            bin.RemoveRange(0, 2);
        }
        private void ReadBin(ref ArrayList bin, ref uint number)
        {
            // The top byte is cast to uint first, because 255 * 16777216 would overflow int.
            number = (uint)(Convert.ToByte(bin[0]) + Convert.ToByte(bin[1]) * 256 + Convert.ToByte(bin[2]) * 65536 + (uint)Convert.ToByte(bin[3]) * 16777216);
            bin.RemoveRange(0, 4);
        }
        private void ReadBin(ref ArrayList bin, ref byte[] number, byte length)
        {
            // Always a new array of exactly length bytes, which replaces the array Init allocated.
            number = new byte[length];
            for (int i = 0; i < length; i++)
            {
                number[i] = Convert.ToByte(bin[i]);
            }
            bin.RemoveRange(0, length);
        }

        /// <summary>
        /// Reads exactly length bytes and drops the trailing zero padding. A zero byte inside the
        /// text (a socket mask of 0) is kept.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref string str, byte length, Encoding enc)
        {
            byte[] s = new byte[length];
            for (int i = 0; i < length; i++)
            {
                s[i] = Convert.ToByte(bin[i]);
            }
            str = enc.GetString(s, 0, length).TrimEnd('\0');
            bin.RemoveRange(0, length);
        }

        /// <summary>
        /// Takes the first amount bytes as the member list and consumes the whole area of length
        /// bytes.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref ArrayList members, byte amount, byte length)
        {
            members = new ArrayList();
            for (int i = 0; i < amount; i++)
            {
                members.Add(Convert.ToByte(bin[i]));
            }
            bin.RemoveRange(0, length);
        }

        private void ReadBin(ref ArrayList bin, ref EnkmStructur.TAnswer answer)
        {
            ReadBin(ref bin, ref answer.answer_length);
            ReadBin(ref bin, ref answer.answer_rec, max_len_of_answer, encoding_modem);
            ReadBin(ref bin, ref answer.index_in_answer);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tnew_status ns)
        {
            ReadBin(ref bin, ref ns.new_state_GPRS);
            ReadBin(ref bin, ref ns.new_state_GPRS_actual);
            ReadBin(ref bin, ref ns.new_state_sokets);
            ReadBin(ref bin, ref ns.new_state_sockets_actual);
            ReadBin(ref bin, ref ns.select_sokets);
            ReadBin(ref bin, ref ns.new_index104);
            ReadBin(ref bin, ref ns.new_index104_actual);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tcsd_gprs cg)
        {
            // Unpacks bits 0-5 in the same order GetTcsd_gprs packs them.
            byte res = 0;
            ReadBin(ref bin, ref res);
            cg.csd_gprs = (byte)(res & 1);
            cg.enable_skvRez_or_104 = (byte)((res >> 1) & 1);
            cg.enable_GSM_to_485 = (byte)((res >> 2) & 1);
            cg.enable_directGSM_485 = (byte)((res >> 3) & 1);
            cg.enable_Flash_progamming_from_GSM = (byte)((res >> 4) & 1);
            cg.transparent_mode_485_GSM = (byte)((res >> 5) & 1);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.THardware_config hc)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            // Bits 9-15 of the word are ignored.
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
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Ttime_refresh tr)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            tr.time_refresh = (ushort)(res & 0xFFF);
            tr.res = (ushort)((res >> 12) & 0x3);
            tr.main = (ushort)((res >> 14) & 0x1);
            tr.daylight = (ushort)((res >> 15) & 0x1);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tgroup_common_descriptor gcd)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            // Bit 15 is ignored, matching the writer.
            gcd.amount_parameters = (ushort)(res & 0xFFF);
            gcd.type = (byte)((res >> 12) & 0x3);
            gcd.sign = (byte)((res >> 14) & 0x1);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tchanel_descriptor cd)
        {
            byte res = 0;
            ReadBin(ref bin, ref res);
            cd.absolut_adaptiv_algoritm = (byte)(res & 1);
            cd.relative_adaptiv_algoritm = (byte)((res >> 1) & 1);
            cd.limit_adaptiv_algoritm = (byte)((res >> 2) & 1);
            cd.periodic_algoritm = (byte)((res >> 3) & 1);
            cd.request_100_101_enabled = (byte)((res >> 4) & 1);
            cd.background_algoritm = (byte)((res >> 5) & 1);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.TEnableDisable ed)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            ed.enable_TU = (ushort)(res & 0x1);
            ed.enable_programming = (ushort)((res >> 1) & 0x1);
            ed.enable_synh_time = (ushort)((res >> 2) & 0x1);
            ed.enable_sverhadaptive = (ushort)((res >> 3) & 0x1);
            // Bits 4 and 5 are skipped, as in GetTEnableDisable.
            ed.NT = (ushort)((res >> 6) & 0x1);
            ed.IV = (ushort)((res >> 7) & 0x1);
            ed.adr = (ushort)((res >> 8) & 0xF);
            ed.group = (ushort)((res >> 12) & 0xF);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Ttime_transmit tt)
        {
            byte res = 0;
            ReadBin(ref bin, ref res);
            tt.minute = (byte)(res & 63);
            tt.shift = (byte)((res >> 6) & 3);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tadress a)
        {
            ushort res = 0;
            ReadBin(ref bin, ref res);
            // Example: 2053 gives parameter 5 and group 2.
            a.parameters = (ushort)(res & 1023);
            a.group = (ushort)((res >> 10) & 63);
        }

        private void ReadBinEmpty(ref ArrayList bin, byte length)
        {
            // Throws if fewer than length bytes remain.
            bin.RemoveRange(0, length);
        }

        #endregion

        #region CRC

        /// <summary>
        /// The sum of the data taken as little-endian 16-bit words, wrapping at 32 bits, then
        /// inverted and stored little-endian, as in the sibling builders. The data length must be
        /// even.
        /// </summary>
        private ArrayList flash_CRC(ArrayList bin)
        {
            // Example: bytes 01 02 03 04 sum to 0x0201 + 0x0403 = 0x0604; inverted this is
            // 0xFFFFF9FB, stored as FB F9 FF FF.
            ArrayList crc = new ArrayList();
            uint data_crc = 0;
            // Reads bin[i + 1], so an odd count throws on the last byte. The long sum and the mask
            // keep the 32-bit wrap.
            for (int i = 0; i < bin.Count; i += 2)
                data_crc = Convert.ToUInt32((data_crc + (long)(Convert.ToByte(bin[i + 1]) * 256 + Convert.ToByte(bin[i]))) & 0xffffffff);
            data_crc = Convert.ToUInt32(0xffffffff ^ data_crc);
            AddBin(crc, data_crc);
            return crc;
        }
        private bool compare_CRC(ArrayList crc1, ArrayList crc2)
        {
            bool resCompare = true;
            // Compares all four bytes without stopping early; any difference gives false.
            for (int i = 0; i < 4; i++)
            {
                if (Convert.ToByte(crc1[i]) != Convert.ToByte(crc2[i])) resCompare = false;
            }
            return resCompare;
        }

        #endregion
    }
}
