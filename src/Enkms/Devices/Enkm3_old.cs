/*
 * Converts one device configuration between public fields and a flat list of bytes, in both
 * directions. GetBin calls the Get section builders in a fixed order, then appends two zero bytes
 * and a four-byte checksum. ReadBin checks that checksum and then calls the matching Set readers
 * in the same order, each removing the bytes it reads from the front of the one shared list.
 * Multi-byte numbers are little-endian, bit-field structures are packed into one or two bytes, and
 * unused table slots are written as fixed-size blocks, so every section has the same length
 * whatever its count. Init sizes the arrays and layout lengths, and some of these depend on the
 * last two decimal digits of ver_proshivka, so Init must run again once the version has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Enkms.Structurs;
using System.Windows.Forms;
using System.Collections;

namespace Enkms.Devices
{
    /// <summary>
    /// Public fields hold the configuration values. Private byte fields hold the layout sizes and
    /// counts set by Init, which both the writer and the reader use.
    /// </summary>
    class Enkm3_old
    {
        private String[] name = { "ЭНКМ-3-A", "ЭНКМ-3-4/0/2-AT", "ЭНКМ-3-4/0/2-A" };

        /// <summary>
        /// Decimal-coded number. GetVersion splits its digits, and its value modulo 100 selects the
        /// group count, the reserved block length and whether the RING block is present.
        /// </summary>
        public uint ver_proshivka;
        public EnkmStructur.Version version;
        public uint data_proshivka;
        public uint long_timeout;
        public EnkmStructur.Tcsd_gprs csd_gprs;

        /// <summary>
        /// Each is written and read as a single byte right after the packed csd_gprs byte, and is
        /// only stored and written back.
        /// </summary>
        private Byte reserv1 = 0;
        private Byte reserv2 = 0;
        private Byte reserv3 = 0;
        /// <summary>
        /// Stored as UTF-8 text in a fixed field of string_of_location_length (130) bytes, padded
        /// with zeros.
        /// </summary>
        public String string_of_location;

        public byte repeat_answer;
        public byte reset_command_;
        public uint BaudRateGSM;
        public uint BaudRate485;
        /// <summary>
        /// When this is zero, GetBinGsmAndPorts writes BaudRate485 in its place, so a list read
        /// back carries the first port's rate in both fields.
        /// </summary>
        public uint BaudRate485_2;
        public uint TIMEOUT_TCP_MODBUS;
        public ushort numb_of_answer;
        public ushort numb_of_command;
        /// <summary>
        /// Init sizes this to answer (31) slots. Only the first numb_of_answer slots are serialized
        /// with content; the rest become zero blocks.
        /// </summary>
        public EnkmStructur.TAnswer_old[] Answer;
        public EnkmStructur.TCommand_old[] Command;

        public uint TIMER1;
        public uint TIMER2;
        public uint TIMER3;
        public byte connection_answer;
        public byte spisok_TCP_CLOSE;
        public byte max_numbr_of_message;
        public byte numbr_of_uncon_message;
        public byte RING_answer;
        public byte RING_timeout;
        public byte NO_CARRIER_answer;
        public byte RING_wait_timeout;
        public uint TU_reset_modem;
        public uint[] Reserv;

        public EnkmStructur.Tadress tadress;
        public EnkmStructur.Ttime_refresh time_refresh;

        /// <summary>
        /// Number of filled entries at the start of theading_device. It is written as two bytes
        /// ahead of the max_support_device (32) device slots.
        /// </summary>
        public UInt16 amount_;
        public EnkmStructur.Theading_device[] theading_device;

        /// <summary>
        /// Shared count for group_descriptors_ and group. Both sections serialize their first
        /// amount_of_group entries and pad the rest, and the reader reuses the value read in
        /// SetGroupDescriptor for SetGroupSetting.
        /// </summary>
        public UInt16 amount_of_group;
        public EnkmStructur.Tgroup_descriptor[] group_descriptors_;

        public EnkmStructur.Thead_chanel[] head_chanel;
        public EnkmStructur.Tgroup[] group;
        public EnkmStructur.Tgroup_common_descriptor group_common_descriptor;
        public EnkmStructur.Tchanel_descriptor[] chanel_descriptor;

        public EnkmStructur.Textended_group_composition adaptive_composition1;
        public EnkmStructur.Textended_group_composition background_composition1;
        public EnkmStructur.Textended_group_composition periodic_composition1;
        /// <summary>
        /// Counts the common100 block as one entry, so group1_100 has amount_100_group1 - 1 filled
        /// slots.
        /// </summary>
        public UInt16 amount_100_group1;
        public EnkmStructur.Textended_group_composition common100_composition1;

        public EnkmStructur.Tstandart_group_composition[] group1_100;
        public UInt16 amount_101_group1;
        public EnkmStructur.Tstandart_group_composition[] group1_101;

        /// <summary>
        /// Layout sizes in bytes or element counts, all assigned by Init. The Get and Set methods
        /// use the same values, so the writer and the reader step through identical offsets.
        /// </summary>
        private byte string_of_location_length;
        private byte answer;
        private byte answer_struct_length;
        private byte answer_command;
        private byte answer_rec;
        private byte command;
        private byte command_struct_length;
        private byte command_send;
        private byte theading_device_struct_length;
        private byte group_descriptors_struct_length;
        private byte group_struct_length;
        private byte reserv;
        private byte standart_group_composition_group1_100;
        private byte standart_group_composition_group1_101;
        private byte password;
        private byte chanel_descriptor_numb;
        private byte member;
        private byte TI;
        private byte max_suppurt_type;
        private byte max_device_on_port;
        private byte max_device_parameters;
        private byte max_support_device;
        private byte max_enable_group;
        private byte port_number;
        private byte chanel_101_number;

        public Enkm3_old()
        {
            Init();
        }

        /// <summary>
        /// Sets the layout constants and allocates every array afresh, which discards earlier
        /// content. The constructor runs this while ver_proshivka is still 0, which gives 64 groups
        /// and no reserved block.
        /// </summary>
        public void Init()
        {
            max_suppurt_type = 13;
            max_device_on_port = 32;
            max_device_parameters = 60;
            max_support_device = 32;
            max_enable_group = 64;

            // Only the last two decimal digits count. For example, a version ending in 02 gives 2
            // > 1 and therefore 62 groups, while endings 00 and 01 keep 64.
            if (ver_proshivka % 100 > 1)
            {
                max_enable_group = 62;
            }

            port_number = 2;
            chanel_101_number = 2;

            string_of_location_length = 130;
            answer = 31;
            answer_struct_length = 68;
            answer_command = 31;
            answer_rec = 30;
            command = 31;
            command_struct_length = 64;
            command_send = 59;
            theading_device_struct_length = 130;
            group_descriptors_struct_length = 4;
            group_struct_length = 14;
            reserv = 0;

            // With ending 2, the 104 section is 16 bytes of timers and flags, plus 28 reserved,
            // plus 2 for time_refresh, giving 46. With ending 3 it adds the 8-byte RING block and
            // 20 reserved, again 46. Other endings use 0, which gives 18 bytes below 3 and 26 from
            // 4 upward.
            if (ver_proshivka % 100 == 2) reserv = 28;
            else if (ver_proshivka % 100 == 3) reserv = 20;

            standart_group_composition_group1_100 = 16;
            standart_group_composition_group1_101 = 5;
            password = 6;
            chanel_descriptor_numb = 2;
            member = 15;
            TI = 5;

            Answer = new EnkmStructur.TAnswer_old[answer];
            Command = new EnkmStructur.TCommand_old[command];
            csd_gprs = new EnkmStructur.Tcsd_gprs();

            group_descriptors_ = new EnkmStructur.Tgroup_descriptor[max_enable_group];
            // Each slot's inner array is allocated here so that the Set readers and Get writers
            // can index into it directly.
            for (int i = 0; i < max_enable_group; i++)
            {
                group_descriptors_[i].chanel_descriptor = new EnkmStructur.Tchanel_descriptor[chanel_descriptor_numb];
            }

            theading_device = new EnkmStructur.Theading_device[max_support_device];
            for (int i = 0; i < max_support_device; i++)
            {
                theading_device[i].convert_table = new EnkmStructur.Tadress[max_device_parameters];
            }

            // Two head channels. GetChannelSetting writes two, and SetChannelSetting reads
            // chanel_101_number (2) of them.
            head_chanel = new EnkmStructur.Thead_chanel[chanel_101_number];
            group = new EnkmStructur.Tgroup[max_enable_group];
            for (int i = 0; i < max_enable_group; i++)
            {
                group[i].TI = new byte[TI];
            }

            group_common_descriptor = new EnkmStructur.Tgroup_common_descriptor();
            chanel_descriptor = new EnkmStructur.Tchanel_descriptor[chanel_descriptor_numb];

            group1_100 = new EnkmStructur.Tstandart_group_composition[standart_group_composition_group1_100];
            group1_101 = new EnkmStructur.Tstandart_group_composition[standart_group_composition_group1_101];
        }

        /// <summary>
        /// Sections are joined in the order ReadBin parses them. The two zero bytes come before the
        /// checksum and are included in it, because the checksum covers every byte before it,
        /// exactly the range CheckCRC sums again.
        /// </summary>
        public ArrayList GetBin()
        {
            ArrayList bin = new ArrayList();
            bin.AddRange(GetBinCommon());
            bin.AddRange(GetBinGsmAndPorts());
            bin.AddRange(GetBinAnswers());
            bin.AddRange(GetBinCommands());
            bin.AddRange(Get104Settings());
            bin.AddRange(GetPortDevices());
            bin.AddRange(GetGroupDescriptor());
            bin.AddRange(GetChannelSetting());
            bin.AddRange(GetGroupSetting());
            bin.AddRange(GetGroupComposition());
            AddBinEmpty(bin, 2);
            AddBin(bin, flash_CRC(bin));

            return bin;
        }

        /// <summary>
        /// Init runs first, so the arrays are fresh even when the checksum fails; scalar fields
        /// keep their previous values in that case. On success, the Set steps remove what they
        /// parse from the caller's list. If the layout matches, only the two padding bytes and the
        /// checksum are left afterward. A list shorter than the layout makes a Set step throw.
        /// </summary>
        public bool ReadBin(ArrayList bin)
        {
            Init();
            if (CheckCRC(bin))
            {
                SetBinCommon(ref bin);
                SetBinGsmAndPorts(ref bin);
                SetBinAnswers(ref bin);
                SetBinCommands(ref bin);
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
                MessageBox.Show("HEX файл имеет неверную сумму CRC", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning); return false;
            }
            
        }

        /// <summary>
        /// Splits the decimal digits of ver_proshivka and also stores the result in the version
        /// field. For example, 123456789 gives id_device 1, ver_microprogramms 234,
        /// subver_microprogramms 56 and ver_proshivka 789. The same value modulo 100 is 89, so Init
        /// picks 62 groups, a reserved length of 0, and the RING block.
        /// </summary>
        public EnkmStructur.Version GetVersion()
        {
            version.id_device = ver_proshivka / 100000000;
            version.ver_microprogramms = (ver_proshivka / 100000) % 1000;
            version.subver_microprogramms = (ver_proshivka / 1000) % 100;
            version.ver_proshivka = ver_proshivka % 1000;

            return version;
        }

        /// <summary>
        /// Packs five one-bit flags into bits 0 to 4, masking off the higher bits of each field.
        /// For example, csd_gprs 1 and enable_GSM_to_485 1 give 1 + 4 = 5.
        /// </summary>
        private byte GetTcsd_gprs()
        {
            return Convert.ToByte((csd_gprs.csd_gprs & 0x1) + ((csd_gprs.enable_skvRez_or_104 & 0x1) << 1) + ((csd_gprs.enable_GSM_to_485 & 0x1) << 2) + ((csd_gprs.enable_directGSM_485 & 0x1) << 3) + ((csd_gprs.enable_Flash_progamming_from_GSM & 0x1) << 4));
        }

        /// <summary>
        /// Packs a 12-bit period, res in bits 12 and 13, main in bit 14 and daylight in bit 15. For
        /// example, time_refresh 60 with daylight 1 gives 60 + 32768 = 32828 (0x803C).
        /// </summary>
        private UInt16 GetTtime_refresh()
        {
            return Convert.ToUInt16((time_refresh.time_refresh & 0xFFF) + ((time_refresh.res & 0x3) << 12) + ((time_refresh.main & 0x1) << 14) + ((time_refresh.daylight & 0x1) << 15));
        }

        /// <summary>
        /// Packs parameters into the low 10 bits and group into the top 6. For example, parameters
        /// 5 and group 3 give 5 + 3 × 1024 = 3077 (0x0C05).
        /// </summary>
        private UInt16 GetTadress(EnkmStructur.Tadress a)
        {
            return Convert.ToUInt16((a.parameters & 0x3FF) + ((a.group & 0x3F) << 10));
        }

        /// <summary>
        /// Packs amount_parameters into 12 bits, type into bits 12 and 13, and sign into bit 14;
        /// bit 15 stays zero. For example, amount 100, type 1 and sign 1 give 100 + 4096 + 16384 =
        /// 20580 (0x5064).
        /// </summary>
        private UInt16 GetTgroup_common_descriptor(EnkmStructur.Tgroup_common_descriptor gcd)
        {
            return Convert.ToUInt16((gcd.amount_parameters & 0xFFF) + ((gcd.type & 0x3) << 12) + ((gcd.sign & 0x1) << 14));
        }

        /// <summary>
        /// Six one-bit algorithm flags go into bits 0 to 5, and bits 6 and 7 stay zero.
        /// </summary>
        private byte GetTchanel_descriptor(EnkmStructur.Tchanel_descriptor cd)
        {
            return Convert.ToByte((cd.absolut_adaptiv_algoritm & 0x1) + ((cd.relative_adaptiv_algoritm & 0x1) << 1) + ((cd.limit_adaptiv_algoritm & 0x1) << 2) + ((cd.periodic_algoritm & 0x1) << 3) + ((cd.request_100_101_enabled & 0x1) << 4) + ((cd.background_algoritm & 0x1) << 5));
        }

        /// <summary>
        /// Bits 4 and 5 are left zero. adr takes bits 8 to 11 and group takes bits 12 to 15. For
        /// example, enable_TU 1, adr 3 and group 1 give 0x1301.
        /// </summary>
        private UInt16 GetTEnableDisable(EnkmStructur.TEnableDisable ed)
        {
            return Convert.ToUInt16((ed.enable_TU & 0x1) + ((ed.enable_programming & 0x1) << 1) + ((ed.enable_synh_time & 0x1) << 2) + ((ed.enable_sverhadaptive & 0x1) << 3) + ((ed.NT & 0x1) << 6) + ((ed.IV & 0x1) << 7) + ((ed.adr & 0xF) << 8) + ((ed.group & 0xF) << 12));
        }

        /// <summary>
        /// Six bits of minute and two bits of shift. For example, minute 30 with shift 2 gives 30 +
        /// 128 = 158.
        /// </summary>
        private byte GetTtime_transmit(EnkmStructur.Ttime_transmit tt)
        {
            return Convert.ToByte((tt.minute & 0x3F) + ((tt.shift & 0x3) << 6));
        }

        /// <summary>
        /// Writes 16 bytes of numbers and flags, then the fixed-length location text; SetBinCommon
        /// reads them back in this order.
        /// </summary>
        private ArrayList GetBinCommon()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, ver_proshivka);
            AddBin(bin, data_proshivka);
            AddBin(bin, long_timeout);
            AddBin(bin, GetTcsd_gprs());
            AddBin(bin, reserv1);
            AddBin(bin, reserv2);
            AddBin(bin, reserv3);
            // Text longer than 130 UTF-8 bytes is cut at byte 130, and shorter text is padded with
            // zeros.
            AddBin(bin, string_of_location, string_of_location_length);
            return bin;
        }

        private ArrayList GetBinGsmAndPorts()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, repeat_answer);
            AddBin(bin, reset_command_);
            AddBin(bin, BaudRateGSM);
            AddBin(bin, BaudRate485);
            if (BaudRate485_2 == 0) AddBin(bin, BaudRate485);
            else AddBin(bin, BaudRate485_2);
            AddBin(bin, TIMEOUT_TCP_MODBUS);
            AddBin(bin, numb_of_answer);
            AddBin(bin, numb_of_command);
            return bin;
        }

        /// <summary>
        /// Writes all 31 slots. The first numb_of_answer slots carry content, and the rest are
        /// answer_struct_length (68) zero bytes each, so the block length never depends on the
        /// count.
        /// </summary>
        private ArrayList GetBinAnswers()
        {
            ArrayList bin = new ArrayList();

            for (int i = 0; i < Answer.Length; i++)
            {
                if (numb_of_answer > i)
                {
                    AddBin(bin, Answer[i].answer_numb);
                    // answer_command is a comma-separated list of decimal byte values. For
                    // example, "13,10" becomes 0D 0A followed by 29 zeros, filling the 31-byte
                    // field.
                    AddBin(bin, Answer[i].answer_command, answer_command, true);
                    AddBin(bin, Answer[i].answer_timeout);
                    AddBin(bin, Answer[i].answer_length);
                    AddBin(bin, Answer[i].answer_rec, answer_rec);
                    AddBin(bin, Answer[i].absolut_answer);
                }
                else AddBinEmpty(bin, answer_struct_length);
            }

            return bin;
        }

        /// <summary>
        /// Uses the same pattern as the answers: 31 slots, with unused ones written as 64 zero
        /// bytes. command_send is stored as zero-padded text of 59 bytes.
        /// </summary>
        private ArrayList GetBinCommands()
        {
            ArrayList bin = new ArrayList();

            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    AddBin(bin, Command[i].command_timeout);
                    AddBin(bin, Command[i].command_length);
                    AddBin(bin, Command[i].command_send, command_send);
                }
                else AddBinEmpty(bin, command_struct_length);
            }

            return bin;
        }

        private ArrayList Get104Settings()
        {
            ArrayList bin = new ArrayList();

            AddBin(bin, TIMER1);
            AddBin(bin, TIMER2);
            AddBin(bin, TIMER3);
            AddBin(bin, connection_answer);
            AddBin(bin, spisok_TCP_CLOSE);
            AddBin(bin, max_numbr_of_message);
            AddBin(bin, numbr_of_uncon_message);
            // The RING fields exist only for version endings of 3 and above. The reserved zero
            // block sized by Init comes after them and before time_refresh.
            if (ver_proshivka % 100 >= 3)
            {
                AddBin(bin, RING_answer);
                AddBin(bin, RING_timeout);
                AddBin(bin, NO_CARRIER_answer);
                AddBin(bin, RING_wait_timeout);
                AddBin(bin, TU_reset_modem);
            }
            AddBinEmpty(bin, reserv);
            AddBin(bin, GetTtime_refresh());

            return bin;
        }

        /// <summary>
        /// Writes amount_ and then 32 slots. A filled slot holds port, type, address, the password
        /// array exactly as it stands, and 60 two-byte convert-table entries. An unused slot is 130
        /// zero bytes. The reader takes exactly password (6) bytes, so the array must have that
        /// length to keep the offsets aligned.
        /// </summary>
        private ArrayList GetPortDevices()
        {
            ArrayList bin = new ArrayList();

            AddBin(bin, amount_);

            for (int i = 0; i < max_support_device; i++)
            {
                if (amount_ > i)
                {
                    AddBin(bin, theading_device[i].port);
                    AddBin(bin, theading_device[i].type_device);
                    AddBin(bin, theading_device[i].address_device);
                    AddBin(bin, theading_device[i].password);
                    for (int j = 0; j < max_device_parameters; j++)
                    {
                        // A packed value of zero is written as FF FF rather than 00 00. The reader
                        // treats both patterns as empty, so either way the entry comes back as
                        // zero.
                        if (GetTadress(theading_device[i].convert_table[j]) != 0)
                            AddBin(bin, GetTadress(theading_device[i].convert_table[j]));
                        else
                            AddBinEmptyFF(bin, 2);
                    }
                }
                else AddBinEmpty(bin, theading_device_struct_length);
            }

            return bin;
        }

        /// <summary>
        /// Each filled slot is the 2-byte common descriptor plus two 1-byte channel descriptors.
        /// That adds up to the 4 bytes that an unused slot gets as zeros.
        /// </summary>
        private ArrayList GetGroupDescriptor()
        {
            ArrayList bin = new ArrayList();

            AddBin(bin, amount_of_group);

            for (int i = 0; i < max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    AddBin(bin, GetTgroup_common_descriptor(group_descriptors_[i].common_descriptor));
                    for (int j = 0; j < chanel_descriptor_numb; j++)
                    {
                        AddBin(bin, GetTchanel_descriptor(group_descriptors_[i].chanel_descriptor[j]));
                    }
                }
                else AddBinEmpty(bin, group_descriptors_struct_length);
            }

            return bin;
        }

        /// <summary>
        /// Writes two head channels, each as its address followed by the packed 2-byte enable word.
        /// </summary>
        private ArrayList GetChannelSetting()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < 2; i++)
            {
                AddBin(bin, head_chanel[i].chanel_address);
                AddBin(bin, GetTEnableDisable(head_chanel[i].enable));
            }
            return bin;
        }

        /// <summary>
        /// Uses amount_of_group in the same way as GetGroupDescriptor. A filled slot ends with the
        /// packed transmit byte and TI (5) bytes, and an unused slot is 14 zero bytes.
        /// </summary>
        private ArrayList GetGroupSetting()
        {
            ArrayList bin = new ArrayList();

            for (int i = 0; i < max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    AddBin(bin, group[i].delta_absolut);
                    AddBin(bin, group[i].delta_relative);
                    AddBin(bin, group[i].upper_bound);
                    AddBin(bin, group[i].lower_bound);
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
        /// Builds six sub-blocks and joins them. Each extended composition is an amount byte, its
        /// member bytes, and zeros up to max_enable_group + 1 bytes, so with 64 groups each such
        /// block is 66 bytes whatever the member count. Each standard composition slot takes member
        /// + 1 (16) bytes.
        /// </summary>
        private ArrayList GetGroupComposition()
        {
            ArrayList adaptive_composition1_bin = new ArrayList();
            AddBin(adaptive_composition1_bin, adaptive_composition1.amount);
            AddBin(adaptive_composition1_bin, adaptive_composition1.member);
            // With more than max_enable_group + 1 members the padding goes negative, and
            // Convert.ToByte throws an OverflowException. The reader takes amount bytes as
            // members, so amount must equal member.Count for the list to come back unchanged.
            AddBinEmpty(adaptive_composition1_bin, Convert.ToByte(max_enable_group + 1 - adaptive_composition1.member.Count));

            ArrayList background_composition1_bin = new ArrayList();
            AddBin(background_composition1_bin, background_composition1.amount);
            AddBin(background_composition1_bin, background_composition1.member);
            AddBinEmpty(background_composition1_bin, Convert.ToByte(max_enable_group + 1 - background_composition1.member.Count));

            ArrayList periodic_composition1_bin = new ArrayList();
            AddBin(periodic_composition1_bin, periodic_composition1.amount);
            AddBin(periodic_composition1_bin, periodic_composition1.member);
            AddBinEmpty(periodic_composition1_bin, Convert.ToByte(max_enable_group + 1 - periodic_composition1.member.Count));

            ArrayList common_group1_bin = new ArrayList();
            // amount_100_group1 is written as two bytes before the common block, and it also sets
            // how many group1_100 slots below are filled.
            AddBin(common_group1_bin, amount_100_group1);
            AddBin(common_group1_bin, common100_composition1.amount);
            AddBin(common_group1_bin, common100_composition1.member);
            AddBinEmpty(common_group1_bin, Convert.ToByte(max_enable_group + 1 - common100_composition1.member.Count));

            ArrayList group1_100_bin = new ArrayList();
            for (int i = 0; i < standart_group_composition_group1_100; i++)
            {
                // The common block counts toward amount_100_group1, so a count of 3 fills slots 0
                // and 1. The subtraction is done in int, so a count of 0 gives -1 and fills no
                // slot.
                if (amount_100_group1 - 1 > i)
                {
                    AddBin(group1_100_bin, group1_100[i].amount);
                    AddBin(group1_100_bin, group1_100[i].member);
                    // The amount byte plus members plus padding comes to 1 + member (15) = 16
                    // bytes, the same length as an unused slot.
                    AddBinEmpty(group1_100_bin, Convert.ToByte(member - group1_100[i].member.Count));
                }
                else
                {
                    AddBinEmpty(group1_100_bin, Convert.ToByte(member + 1));
                }
            }

            ArrayList group1_101_bin = new ArrayList();
            AddBin(group1_101_bin, amount_101_group1);
            for (int i = 0; i < standart_group_composition_group1_101; i++)
            {
                // Unlike group1_100, this count is the number of filled slots itself, with no
                // block subtracted.
                if (amount_101_group1 > i)
                {
                    AddBin(group1_101_bin, group1_101[i].amount);
                    AddBin(group1_101_bin, group1_101[i].member);
                    AddBinEmpty(group1_101_bin, Convert.ToByte(member - group1_101[i].member.Count));
                }
                else
                {
                    AddBinEmpty(group1_101_bin, Convert.ToByte(member + 1));
                }
            }

            ArrayList bin = new ArrayList();

            bin.AddRange(adaptive_composition1_bin);
            bin.AddRange(background_composition1_bin);
            bin.AddRange(periodic_composition1_bin);
            bin.AddRange(common_group1_bin);
            bin.AddRange(group1_100_bin);
            bin.AddRange(group1_101_bin);

            return bin;
        }

        /// <summary>
        /// The last four entries are the stored checksum, and the rest, including the two padding
        /// bytes, are summed again. A list with fewer than four entries makes GetRange throw. An
        /// odd count for the remaining data makes flash_CRC index past the end.
        /// </summary>
        private bool CheckCRC(ArrayList bin)
        {
            ArrayList crc_bin = bin.GetRange(bin.Count - 4, 4);
            ArrayList crc_calc = flash_CRC(bin.GetRange(0, bin.Count - 4));

            return compare_CRC(crc_bin, crc_calc);
        }

        private bool CheckBin(ArrayList bin)
        {
            if (bin.Count == 4) return true;
            else return false;
        }

        /// <summary>
        /// Reads the header and the location, then runs Init again so that the array sizes, the
        /// group count and reserv follow the version just read. Init recreates csd_gprs, so the
        /// decoded flags are saved and restored around it. The other fields read here are not
        /// touched by Init. GetVersion is called only to refresh the version field.
        /// </summary>
        private void SetBinCommon(ref ArrayList bin)
        {
            ReadBin(ref bin, ref ver_proshivka);
            ReadBin(ref bin, ref data_proshivka);
            GetVersion();
            ReadBin(ref bin, ref long_timeout);
            ReadBin(ref bin, ref csd_gprs);
            ReadBin(ref bin, ref reserv1);
            ReadBin(ref bin, ref reserv2);
            ReadBin(ref bin, ref reserv3);
            ReadBin(ref bin, ref string_of_location, string_of_location_length);
            EnkmStructur.Tcsd_gprs csd_gprs_read = csd_gprs;
            Init();
            csd_gprs = csd_gprs_read;
        }

        private void SetBinGsmAndPorts(ref ArrayList bin)
        {
            ReadBin(ref bin, ref repeat_answer);
            ReadBin(ref bin, ref reset_command_);
            ReadBin(ref bin, ref BaudRateGSM);
            ReadBin(ref bin, ref BaudRate485);
            ReadBin(ref bin, ref BaudRate485_2);
            ReadBin(ref bin, ref TIMEOUT_TCP_MODBUS);
            // These two counts are read before the slot loops and decide which answer and command
            // slots are parsed and which are skipped.
            ReadBin(ref bin, ref numb_of_answer);
            ReadBin(ref bin, ref numb_of_command);
        }

        private void SetBinAnswers(ref ArrayList bin)
        {
            for (int i = 0; i < Answer.Length; i++)
            {
                if (numb_of_answer > i)
                {
                    ReadBin(ref bin, ref Answer[i].answer_numb);
                    // answer_numb, read just before, sets how many of the 31 bytes are turned into
                    // the comma list. All 31 bytes are consumed regardless.
                    ReadBin(ref bin, ref Answer[i].answer_command, ref Answer[i].answer_numb, answer_command, true);
                    ReadBin(ref bin, ref Answer[i].answer_timeout);
                    ReadBin(ref bin, ref Answer[i].answer_length);
                    ReadBin(ref bin, ref Answer[i].answer_rec, answer_rec);
                    ReadBin(ref bin, ref Answer[i].absolut_answer);
                }
                else ReadBinEmpty(ref bin, answer_struct_length);
            }
        }

        private void SetBinCommands(ref ArrayList bin)
        {
            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    ReadBin(ref bin, ref Command[i].command_timeout);
                    ReadBin(ref bin, ref Command[i].command_length);
                    ReadBin(ref bin, ref Command[i].command_send, command_send);
                }
                else ReadBinEmpty(ref bin, command_struct_length);
            }
        }

        private void Set104Settings(ref ArrayList bin)
        {
            ReadBin(ref bin, ref TIMER1);
            ReadBin(ref bin, ref TIMER2);
            ReadBin(ref bin, ref TIMER3);
            ReadBin(ref bin, ref connection_answer);
            ReadBin(ref bin, ref spisok_TCP_CLOSE);
            ReadBin(ref bin, ref max_numbr_of_message);
            ReadBin(ref bin, ref numbr_of_uncon_message);
            // The RING block is read only when ver_proshivka % 100 is at least 3, the same test
            // the writer uses.
            if (ver_proshivka % 100 >= 3)
            {
                ReadBin(ref bin, ref RING_answer);
                ReadBin(ref bin, ref RING_timeout);
                ReadBin(ref bin, ref NO_CARRIER_answer);
                ReadBin(ref bin, ref RING_wait_timeout);
                ReadBin(ref bin, ref TU_reset_modem);
            }
            // Skips the reserved block, whose length Init derived from the version read in
            // SetBinCommon.
            ReadBinEmpty(ref bin, reserv);
            ReadBin(ref bin, ref time_refresh); 
        }

        private void SetPortDevices(ref ArrayList bin)
        {
            ReadBin(ref bin, ref amount_);
            for (int i = 0; i < max_support_device; i++)
            {
                if (amount_ > i)
                {
                    ReadBin(ref bin, ref theading_device[i].port);
                    ReadBin(ref bin, ref theading_device[i].type_device);
                    ReadBin(ref bin, ref theading_device[i].address_device);
                    ReadBin(ref bin, ref theading_device[i].password, password);
                    // Each entry is inspected at bin[0] and bin[1] before any bytes are removed,
                    // because every reader consumes from the front of the list. A real entry with
                    // parameters 1023 and group 63 packs to FF FF, so that value also comes back
                    // as zero.
                    for (int j = 0; j < max_device_parameters; j++)
                    {
                        // A convert-table entry counts as empty when both bytes are zero or both
                        // bytes are 255. Such entries are skipped as two bytes and left at their
                        // default value.
                        if (((((Byte)bin[0 + 0]) != 0) || (((Byte)bin[0 + 1]) != 0)) &&
                            ((((Byte)bin[0 + 0]) != 255) || (((Byte)bin[0 + 1]) != 255)))
                            ReadBin(ref bin, ref theading_device[i].convert_table[j]);
                        else ReadBinEmpty(ref bin, 2);
                    }
                }
                else ReadBinEmpty(ref bin, theading_device_struct_length);
            }
        }

        private void SetGroupDescriptor(ref ArrayList bin)
        {
            // The amount_of_group read here is also used later by SetGroupSetting to choose which
            // group slots carry data.
            ReadBin(ref bin, ref amount_of_group);

            for (int i = 0; i < max_enable_group; i++)
            {
                if (amount_of_group > i)
                {
                    ReadBin(ref bin, ref group_descriptors_[i].common_descriptor);
                    for (int j = 0; j < chanel_descriptor_numb; j++)
                    {
                        ReadBin(ref bin, ref group_descriptors_[i].chanel_descriptor[j]);
                    }
                }
                else ReadBinEmpty(ref bin, group_descriptors_struct_length);
            }
        }

        private void SetChannelSetting(ref ArrayList bin)
        {
            // Reads chanel_101_number (2) channels, the same count that GetChannelSetting writes.
            for (int i = 0; i < chanel_101_number; i++)
            {
                ReadBin(ref bin, ref head_chanel[i].chanel_address);
                ReadBin(ref bin, ref head_chanel[i].enable);
            }
        }

        private void SetGroupSetting(ref ArrayList bin)
        {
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
            ReadBin(ref bin, ref adaptive_composition1.amount);
            // This overload only copies amount bytes and leaves them in the list. The skip of
            // max_enable_group + 1 bytes that follows consumes the members and their padding
            // together.
            ReadBin(ref bin, ref adaptive_composition1.member, adaptive_composition1.amount);
            ReadBinEmpty(ref bin, Convert.ToByte(max_enable_group + 1));
            ReadBin(ref bin, ref background_composition1.amount);
            ReadBin(ref bin, ref background_composition1.member, background_composition1.amount);
            ReadBinEmpty(ref bin, Convert.ToByte(max_enable_group + 1));
            ReadBin(ref bin, ref periodic_composition1.amount);
            ReadBin(ref bin, ref periodic_composition1.member, periodic_composition1.amount);
            ReadBinEmpty(ref bin, Convert.ToByte(max_enable_group + 1));
            ReadBin(ref bin, ref amount_100_group1);
            ReadBin(ref bin, ref common100_composition1.amount);
            ReadBin(ref bin, ref common100_composition1.member, common100_composition1.amount);
            ReadBinEmpty(ref bin, Convert.ToByte(max_enable_group + 1));
            for (int i = 0; i < standart_group_composition_group1_100; i++)
            {
                // Uses the same amount_100_group1 - 1 test as the writer. After the 1-byte amount,
                // skipping member (15) bytes covers the members and the padding.
                if (amount_100_group1 - 1 > i)
                {
                    ReadBin(ref bin, ref group1_100[i].amount);
                    ReadBin(ref bin, ref group1_100[i].member, group1_100[i].amount);
                    ReadBinEmpty(ref bin, Convert.ToByte(member));
                }
                else
                {
                    ReadBinEmpty(ref bin, Convert.ToByte(member + 1));
                }
            }
            ReadBin(ref bin, ref amount_101_group1);
            for (int i = 0; i < standart_group_composition_group1_101; i++)
            {
                if (amount_101_group1 > i)
                {
                    ReadBin(ref bin, ref group1_101[i].amount);
                    ReadBin(ref bin, ref group1_101[i].member, group1_101[i].amount);
                    ReadBinEmpty(ref bin, Convert.ToByte(member));
                }
                else
                {
                    ReadBinEmpty(ref bin, Convert.ToByte(member + 1));
                }
            }
        }

        /// <summary>
        /// The AddBin overloads append a value to bin and return the same list, with numbers
        /// written low byte first.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, ArrayList bin_)
        {
            bin.AddRange(bin_);
            return bin;
        }

        private ArrayList AddBin(ArrayList bin, Byte number)
        {
            bin.Add((Byte)(number & 0xFF));
            return bin;
        }

        private ArrayList AddBin(ArrayList bin, UInt16 number)
        {
            bin.AddRange(new Byte[] { (Byte)(number & 0xFF), (Byte)((number & 0xFF00) / 256) });
            return bin;
        }

        private ArrayList AddBin(ArrayList bin, UInt32 number)
        {
            // For example, 0x01020304 is appended as 04 03 02 01.
            bin.AddRange(new Byte[] { (Byte)(number & 0xFF), (Byte)((number & 0xFF00) / 256), (Byte)((number & 0xFF0000) / 65536), (Byte)((number & 0xFF000000) / 16777216) });
            return bin;
        }

        private ArrayList AddBin(ArrayList bin, Byte[] number)
        {
            bin.AddRange(number);
            return bin;
        }

        /// <summary>
        /// Single quotes become double quotes before encoding. Cutting at length bytes can split a
        /// multi-byte UTF-8 character.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, String str, Byte length)
        {
            Byte[] str_bin = new Byte[length];
            str = str.Replace("'", "\"");
            Byte[] str_to_bin = Encoding.UTF8.GetBytes(str);

            for (int i = 0; i < length && i < str_to_bin.Length; i++)
            {
                str_bin[i] = str_to_bin[i];
            }

            bin.AddRange(str_bin);
            return bin;
        }

        /// <summary>
        /// Parses a comma-separated list of decimal numbers into a zero-filled array of length
        /// bytes. Empty items stay 0, items beyond length are ignored, and an item that is not a
        /// whole number from 0 to 255 makes Convert.ToByte throw.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, String str, Byte length, bool isEnum)
        {
            Byte[] bin_ = new Byte[length];
            String[] bytes = str.Split(',');
            for (int i = 0; i < length && i < bytes.Length; i++)
            {
                if (bytes[i] != "")
                    bin_[i] = Convert.ToByte(bytes[i]);
            }

            bin.AddRange(bin_);
            return bin;
        }

        /// <summary>
        /// length is a Byte, so one call pads at most 255 bytes.
        /// </summary>
        private ArrayList AddBinEmpty(ArrayList bin, Byte length)
        {
            Byte[] val = new byte[length];
            bin.AddRange(val);
            return bin;
        }

        /// <summary>
        /// Appends length entries of value 255; this is used for convert-table entries whose packed
        /// value is zero.
        /// </summary>
        private ArrayList AddBinEmptyFF(ArrayList bin, Byte length)
        {
            for (int i = 0; i < length; i++)
            {
                bin.Add(255);
            }
            return bin;
        }

        /// <summary>
        /// Each ReadBin takes from index 0 and removes what it read, which advances through the
        /// list. Every element must be a boxed Byte, or the cast throws.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref Byte number)
        {
            number = (Byte)bin[0];
            bin.RemoveAt(0);
        }

        private void ReadBin(ref ArrayList bin, ref UInt16 number)
        {
            // For example, bytes 34 12 give 0x1234.
            number = (UInt16)(((Byte)bin[0]) + ((Byte)bin[1]) * 256);
            bin.RemoveRange(0, 2);
        }

        private void ReadBin(ref ArrayList bin, ref UInt32 number)
        {
            number = (UInt32)(((Byte)bin[0]) + ((Byte)bin[1]) * 256 + ((Byte)bin[2]) * 65536 + ((Byte)bin[3]) * 16777216);
            bin.RemoveRange(0, 4);
        }

        private void ReadBin(ref ArrayList bin, ref Byte[] number, Byte length)
        {
            number = new Byte[length];
            for (int i = 0; i < length; i++)
            {
                number[i] = (Byte)bin[i];
            }

            bin.RemoveRange(0, number.Length);
        }

        /// <summary>
        /// Copies the first amount entries into a new list but leaves them in bin; the callers skip
        /// them afterward.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref ArrayList bin_, Byte amount)
        {
            bin_ = new ArrayList();
            bin_.AddRange(bin.GetRange(0, amount));
        }

        /// <summary>
        /// Bits 0 to 4 are taken from this byte, as GetTcsd_gprs packs them.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tcsd_gprs csd_gprs)
        {
            csd_gprs.csd_gprs = (Byte)(((Byte)bin[0]) & 0x01);
            csd_gprs.enable_skvRez_or_104 = (Byte)(((Byte)bin[0] >> 1) & 0x01);
            csd_gprs.enable_GSM_to_485 = (Byte)(((Byte)bin[0] >> 2) & 0x01);
            csd_gprs.enable_directGSM_485 = (Byte)(((Byte)bin[0] >> 3) & 0x01);
            csd_gprs.enable_Flash_progamming_from_GSM = (Byte)(((Byte)bin[0] >> 4) & 0x01);
        
            bin.RemoveAt(0);
        }

        /// <summary>
        /// Copies the whole list into a Byte array, decodes its first length bytes as UTF-8, and
        /// strips every NUL character, so the zero padding disappears.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref String str, Byte length)
        {
            str = "";
            str += Encoding.UTF8.GetString((Byte[])bin.ToArray(typeof(System.Byte)), 0, length);
            str = str.Replace("\0", "");
            bin.RemoveRange(0, length);
        }

        /// <summary>
        /// Builds the comma list from the first n entries. For example, n = 3 with bytes 13, 10 and
        /// 0 gives "13,10,0". It then removes the full length bytes.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref String str, ref Byte n, Byte length, bool isEnum)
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
        /// Unpacks the bit positions that GetTtime_refresh uses. For example, 0x803C gives
        /// time_refresh 60, res 0, main 0 and daylight 1.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Ttime_refresh time_refresh)
        {
            UInt16 number = 0;
            ReadBin(ref bin, ref number);
            time_refresh.time_refresh = (UInt16)(number & 0xFFF);
            time_refresh.res = (UInt16)((number >> 12) & 0x3);
            time_refresh.main = (UInt16)((number >> 14) & 0x1);
            time_refresh.daylight = (UInt16)((number >> 15) & 0x1);
        }

        /// <summary>
        /// Bit 15 is ignored, matching the writer, which never sets it.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tgroup_common_descriptor gcd)
        {
            UInt16 number = 0;
            ReadBin(ref bin, ref number);
            gcd.amount_parameters = (UInt16)(number & 0xFFF);
            gcd.type = (Byte)((number >> 12) & 0x3);
            gcd.sign = (Byte)((number >> 14) & 0x1);
        }

        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tchanel_descriptor cd)
        {
            Byte number = 0;
            ReadBin(ref bin, ref number);
            cd.absolut_adaptiv_algoritm = (Byte)(number & 0x1);
            cd.relative_adaptiv_algoritm = (Byte)((number >> 1) & 0x1);
            cd.limit_adaptiv_algoritm = (Byte)((number >> 2) & 0x1);
            cd.periodic_algoritm = (Byte)((number >> 3) & 0x1);
            cd.request_100_101_enabled = (Byte)((number >> 4) & 0x1);
            cd.background_algoritm = (Byte)((number >> 5) & 0x1);
        }

        /// <summary>
        /// Bits 4 and 5 are ignored, because the writer leaves them zero.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.TEnableDisable ed)
        {
            UInt16 number = 0;
            ReadBin(ref bin, ref number);
            ed.enable_TU = (UInt16)(number & 0x1);
            ed.enable_programming = (UInt16)((number >> 1) & 0x1);
            ed.enable_synh_time = (UInt16)((number >> 2) & 0x1);
            ed.enable_sverhadaptive = (UInt16)((number >> 3) & 0x1);
            ed.NT = (UInt16)((number >> 6) & 0x1);
            ed.IV = (UInt16)((number >> 7) & 0x1);
            ed.adr = (UInt16)((number >> 8) & 0xF);
            ed.group = (UInt16)((number >> 12) & 0xF);
        }

        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Ttime_transmit tt)
        {
            Byte number = 0;
            ReadBin(ref bin, ref number);
            tt.minute = (Byte)(number & 0x3F);
            tt.shift = (Byte)((number >> 6) & 0x3);
        }

        /// <summary>
        /// For example, 0x0C05 gives parameters 5 and group 3.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tadress tadress)
        {
            UInt16 number = 0;
            ReadBin(ref bin, ref number);
            tadress.parameters = (UInt16)(number & 0x3FF);
            tadress.group = (UInt16)((number >> 10) & 0x3F);
        }

        /// <summary>
        /// Drops length entries without decoding them; it throws if fewer entries remain.
        /// </summary>
        private void ReadBinEmpty(ref ArrayList bin, Byte length)
        {
            bin.RemoveRange(0, length);
        }

        /// <summary>
        /// Adds the data as little-endian 16-bit words modulo 2^32, inverts all bits, and returns
        /// four bytes with the low byte first. For example, 01 02 03 04 gives 0x0201 + 0x0403 =
        /// 0x0604, which inverts to 0xFFFFF9FB and is stored as FB F9 FF FF. An odd entry count
        /// makes bin[k + 1] run past the end and throw.
        /// </summary>
        public ArrayList flash_CRC(ArrayList bin)
        {
            ArrayList result = new ArrayList();

            Int32[] mas1;
            UInt32 crc = 0;
            Byte[] crc_b = new Byte[4];
            Int32 k = 0;

            mas1 = new Int32[bin.Count / 2];
            for (k = 0; k < bin.Count; k += 2) mas1[k / 2] = Convert.ToByte(bin[k + 1]) * 256 + Convert.ToByte(bin[k]);

            for (k = 0; k < mas1.Length; k++) crc = Convert.ToUInt32((crc + mas1[k]) & 0xFFFFFFFF);

            // XOR with UInt32.MaxValue flips every bit, and the mask on the next line leaves the
            // value unchanged.
            crc = Convert.ToUInt32(UInt32.MaxValue ^ crc);
            crc = Convert.ToUInt32(crc & UInt32.MaxValue);

            AddBin(result, crc);
            return result;
        }

        /// <summary>
        /// Compares exactly the first four entries of each list, all of which must be boxed Bytes.
        /// </summary>
        private bool compare_CRC(ArrayList crc1, ArrayList crc2)
        {
            bool flag = true;

            for (int i = 0; i < 4; i++)
            {
                if ((Byte)crc1[i] != (Byte)crc2[i]) flag = false;
            }

            return flag;
        }
    }
}
