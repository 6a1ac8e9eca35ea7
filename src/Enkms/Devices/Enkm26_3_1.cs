/*
 * Converts one device configuration, held in the public fields and struct arrays below, into a
 * flat byte image that ends in a 32-bit checksum, and parses such an image back into those fields.
 * GetBin joins the sections in a fixed order, writes each unused table slot as a zero block of the
 * full slot width, appends the checksum and compares the total length with a size chosen by
 * firmware number. ReadBin checks the checksum and the length, then the Set methods consume the
 * same list from its front in the same order, so every writer and its reader must stay in step
 * byte for byte. Init sizes the arrays and computes the slot widths in defines. It runs in each
 * constructor, at the start of ReadBin, and again once the image's version word has been read. The
 * version decoded from ver_proshivka decides whether the ping block is present and which expected
 * length applies.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using Enkms.Structurs;

namespace Enkms.Devices
{
    class Enkm26_3_1
    {
        //---------------------------------Параметры прошивки структурами----------------------------------------
        #region параметры прошивки
        private System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(1251);  //таблица кодировки
        #endregion
        //---------------------------------Параметры прошивки конец----------------------------------------
        //Версия прошивки
        public Enkms.Structurs.EnkmStructur.Version version = new Enkms.Structurs.EnkmStructur.Version();    
        //дополнительные поля
        public struct TDefine 
        { 
            // константы структур  
            public byte string_of_location_length;
            public byte user_name_string_length;
            public byte password_string_length;
            public byte answer_struct_length;
            public byte new_status_struct_length;
            public byte select_state_sokets_length;
            public byte command_struct_length;
            public byte message_struct_length;
            /// <summary>
            /// Int16 rather than byte because the device slot width computed in Init is 266, which
            /// does not fit in a byte.
            /// </summary>
            public Int16 theading_device_struct_length;
            public byte group_descriptors_struct_length;
            public byte group_struct_length;
            // концовка констант структур 
            public byte standart_group_composition_member;
            public byte transmit_element_count;
            public byte password;
            public byte member;
            public byte standart_group_composition_group_100;
            public byte standart_group_composition_group_101;
            public byte TI;
            // максимальные константы структур
            public byte max_sokets;
            public byte max_answer;
            public byte max_command;
            public byte max_message;
            public byte max_state_of_soket;
            public byte max_len_of_answer;
            public byte max_len_of_command;
            public byte max_number_of_responses;
            public byte max_device_parameters;
            public byte max_support_device;/// <summary>количество 101-х групп</summary>
            public byte max_enable_group; 
            public byte MAX_ENIP_TII; 
            public byte MAX_ENIP_TC;
            // номера максимального колл-ва элементов в массиве
            public byte port_number;
            public byte chanel_101_number;
            public byte adr_internalTC_count;
            public byte adr_internal_current_count;
            public byte current_koeff_count;
        }
        //дополнительные поля 
        public TDefine defines = new TDefine();   

        #region структуры
        //ПАРАМЕТРЫ GSM-МОДЕМА
        public UInt32 ver_proshivka;//Версия прошивки использует первых 4 байта для ковертации
        public UInt32 data_proshivka;//Дата прошивки
        public UInt32 TCP_without_receive_Timeout;//Отправка GSM модему DISconnect время, после которого будет закрыт порт, если не было передач - указывается в минутах
        /// <summary>
        /// Packed into one byte using bits 0, 1, 3, 4 and 5; bits 2, 6 and 7 are written as zero
        /// and ignored when read.
        /// </summary>
        public Enkms.Structurs.EnkmStructur.Tcsd_gprs3_3 csd_gprs; //Флаги   //Битовые поля 8 бит из одного байта
        public byte Reserv1;
        public string string_of_location;//строка с параметрами доступа к модему, сохраняется в байты 14-141 (до 128 символов)
        public string user_name_string;//строка с параметрами доступа к модему, сохраняется в байты 142-269 (до 128 символов)
        public string password_string;//строка с параметрами доступа к модему, сохраняется в байты 270-397 (до 128 символов)
        public UInt16 Reserv2;//Резервное поле
        public byte repeat_answer;//Количество попыток передачи команды
        public byte reset_command_;//Число неответов на команды, после которых делают hard_reset все модема
        //ПАРАМЕТРЫ ПОСЛЕДОВАТЕЛЬНЫХ ПОРТОВ
        public UInt32 BaudRateGSM;//Скорость обмена по порту, к которому подключен gsm модем
        public UInt32 BaudRate485;//Скорость обмена по порту, к которому подключено 485 ы
        public UInt32 BaudRate485_2;//Скорость обмена по порту, к которому подключено 485 ы
        public UInt32 TIMEOUT_TCP_MODBUS;//Таймаут открытого сокета    
        /// <summary>
        /// Answer slots below this count are written with their content and the rest of the 32
        /// slots as zero blocks. When parsing, the value read from the image decides how many slots
        /// are decoded, so it must be read before the answer table.
        /// </summary>
        public UInt16 numb_of_answer;//Количество используемых ответов от 0 до 32
        public UInt16 numb_of_command;//Количество используемых команд от 0 до 20         
        public UInt16 numb_of_message;//Количество используемых сообщений от 0 до 16
        public Int16 shift_from_UTC;//Смещение текущих суток от текущей даты по utc часах
        public Enkms.Structurs.EnkmStructur.TPing Ping;
        //ПАРАМЕТРЫ GSM-МОДЕМА
        public byte RING_timeout;//Таймаут Есть звонок и убираем трубку -АнсверКол
        public byte NO_CARRIER_answer_;
        public UInt32 TU_wait_ring_modem;//После телеметрии идет TU запрещающая ответа на RING
        public Enkms.Structurs.EnkmStructur.Tprogramming_Wismo_3_3 programming_Wismo; //Битовые поля 8 бит из одного байта //Разрешение/запрет режимов работы доработанного wismo
        /// <summary>
        /// Answer, Command and Message_ always have the fixed lengths set in Init (32, 20 and 16),
        /// and every slot takes image space whether it is used or not.
        /// </summary>
        public Enkms.Structurs.EnkmStructur.TAnswer_3_3[] Answer;
        public Enkms.Structurs.EnkmStructur.TCommand_3_3[] Command;
        public Enkms.Structurs.EnkmStructur.TMessage_3_3[] Message_;  
        public UInt32 TIMER1;//Тайм-аут посылки U-кадра действия
        public UInt32 TIMER2;//Тайм-аут посылки  S-кадра
        public UInt32 TIMER3;//Тайм-аут для посылки тестового кадра
        public UInt16 EPHEMERAL_PORT_START;//Начало эфимерных портов
        public UInt16 EPHEMERAL_PORT_END;//Конец эфимерных портов
        public byte max_numbr_of_message;// Максимальное число начальных пакетов
        public byte numbr_of_uncon_message;//Число начальных пакетов    
        /// <summary>
        /// Stored most significant byte first, unlike the other 32-bit values.
        /// </summary>
        public UInt32 MyIP_Eth;//IP-адрес
        /// <summary>
        /// Only bits 11 to 15 of its 16-bit word are packed; the lower 11 bits are written as zero
        /// and discarded when read.
        /// </summary>
        public Enkms.Structurs.EnkmStructur.Ttime_refresh_26_3_1 time_refresh; //Битовые поля 16 бит из двух байт //Описание времени обновления данных
        public Enkms.Structurs.EnkmStructur.TInternal_measurement Internal_measurement;
        /// <summary>
        /// Decides how many of the 64 port_devices slots are written with content; the rest become
        /// 266-byte zero blocks.
        /// </summary>
        public UInt16 amount_; //количество используемых устройств от 1 до 64
        public Enkms.Structurs.EnkmStructur.Theading_device26_3_1[] port_devices;
        /// <summary>
        /// Always four channels; GetChannelSetting and SetChannelSetting loop over exactly four.
        /// </summary>
        public Enkms.Structurs.EnkmStructur.Thead_chanel_3_3[] head_chanel;
        #endregion

        //определения названия исполнений и размера прошивки

        string[] name = new string[]{"ЭНКМ-3-A",//0
        "ЭНКМ-3-4/0/2-AT",//1
        "ЭНКМ-3-4/0/2-A"};//2
        /// <summary>
        /// Expected total image length in bytes, checksum included, indexed by the decoded
        /// version.ver_proshivka through CheckBin. A firmware number of 3 or more indexes past the
        /// end and throws IndexOutOfRangeException.
        /// </summary>
        int[] lenProsh = new int[]{22572,  //ЭНКМ-3-А
                                   22572,  //ЭНКМ-3-4/0/2-AT
                                   22580};  //ЭНКМ-3-4/0/2-A
                                   
        /// <summary>
        /// Leaves ver_proshivka at 0 and version at its default; only the arrays and defines are
        /// prepared.
        /// </summary>
        public Enkm26_3_1()
        {
            Init();
        }
        public Enkm26_3_1(UInt32 ver_prosh)
        {
            // ver_proshivka must be set before GetVersion, because GetVersion decodes this field
            // and stores the result in version.
            ver_proshivka = ver_prosh;
            version = GetVersion();
            Init();
        }
        public Enkm26_3_1(Enkms.Structurs.EnkmStructur.Version ver_prosh)
        {
            // Only the decoded version is taken. ver_proshivka stays 0 until an image is read, so
            // GetBin writes 0 as the version word unless the field is set separately.
            version = ver_prosh;
            Init();
        }
        //Инициализации
        public void Init()
        {            
            //максимальные константы структур
            defines.max_sokets = 9; 
            // Re-creates every array, so earlier array contents are lost, while scalar fields such
            // as ver_proshivka, the counts and the timers keep their values. The defines set first
            // feed the lengths and array sizes below.
            defines.max_answer = 32;
            defines.max_len_of_answer = 50;
            defines.max_command = 20;
            defines.max_len_of_command = 57;
            defines.max_message = 16;
            defines.max_state_of_soket = 32;
            defines.max_number_of_responses = 10;
            defines.max_support_device = 64;
            defines.max_device_parameters = 128;
            defines.max_enable_group = 62;
            // номера максимального колл-ва элементов в массиве
            defines.port_number = 2;
            defines.chanel_101_number = 4;
            defines.adr_internalTC_count = 4;
            defines.adr_internal_current_count = 2;
            defines.current_koeff_count = 2;
            defines.MAX_ENIP_TII = 96;
            defines.MAX_ENIP_TC = 32;
            //начало констант структур
            defines.string_of_location_length = 128;
            defines.user_name_string_length = 128;
            defines.password_string_length = 128;
            // 1 length byte plus 50 text bytes gives 51.
            defines.answer_struct_length = (byte)(sizeof(byte) + defines.max_len_of_answer);
            // 2 single bytes plus 2 two-byte words gives 6 bytes per response entry.
            defines.select_state_sokets_length = 2 * sizeof(byte) + 2 * sizeof(UInt16);
            // 1 + 57 + 2 + 2 + 6 * 10 = 122 bytes reserved for a command slot; the byte cast holds
            // because 122 is under 256.
            defines.command_struct_length = (byte)(sizeof(byte) + defines.max_len_of_command + 1 * sizeof(UInt16) + 2 * sizeof(byte) + defines.select_state_sokets_length * defines.max_number_of_responses);
            // 51 + 1 + 2 = 54 bytes per message slot.
            defines.message_struct_length = (byte)(defines.answer_struct_length + 1 + sizeof(UInt16));
            // 1 + 1 + 4 * 2 + 128 * 2 = 266 bytes per device slot.
            defines.theading_device_struct_length = sizeof(byte) + sizeof(byte) + 4 * sizeof(UInt16) + 128 * sizeof(UInt16);            
            Ping = new Enkms.Structurs.EnkmStructur.TPing();
            programming_Wismo = new Enkms.Structurs.EnkmStructur.Tprogramming_Wismo_3_3();
            // 32 state bytes, written and read one by one in the modem settings section.
            programming_Wismo.command_doing = new byte[defines.max_state_of_soket];
            //конец констант структур
            //инициализация массивов
            Answer = new Enkms.Structurs.EnkmStructur.TAnswer_3_3[defines.max_answer];
            Command = new Enkms.Structurs.EnkmStructur.TCommand_3_3[defines.max_command];
            // Command is an array of structs whose inner arrays start as null, so each command
            // needs its own response table before it is written or read.
            for (int i = 0; i < defines.max_command; i++)
            {
                Command[i].select_next_state = new Enkms.Structurs.EnkmStructur.Tselect_state_sokets_3_3[defines.max_number_of_responses];
            }
            Message_ = new Enkms.Structurs.EnkmStructur.TMessage_3_3[defines.max_message];
            //описание времени обновления данных
            time_refresh = new Enkms.Structurs.EnkmStructur.Ttime_refresh_26_3_1();
            // The three arrays sized here to 4, 2 and 2 match the loop bounds in
            // GetInternalMeasurement and SetInternalMeasurement.
            Internal_measurement = new Enkms.Structurs.EnkmStructur.TInternal_measurement();
            Internal_measurement.adr_internalTC = new UInt16[defines.adr_internalTC_count];
            Internal_measurement.adr_internal_current = new UInt16[defines.adr_internal_current_count];
            Internal_measurement.current_koeff = new float[defines.current_koeff_count];
            port_devices = new Enkms.Structurs.EnkmStructur.Theading_device26_3_1[defines.max_support_device];
            for (int i = 0; i < defines.max_support_device; i = i + 1)
            {
                // 96 + 32 gives 128 entries, as many as max_device_parameters, and all of them
                // go into the image.
                port_devices[i].convert_table = new UInt16[defines.MAX_ENIP_TII + defines.MAX_ENIP_TC];
            }
            // The four channel structs keep their default field values until they are set or read.
            head_chanel = new Enkms.Structurs.EnkmStructur.Thead_chanel_3_3[4];            
        }
       
        #region Получение бинарного массива
        //получение бинарного массива для платы ТС/ТУ
        public ArrayList GetBin()
        {
            // The order of these calls is the byte layout of the image; ReadBin calls the matching
            // Set methods in the same order.
            ArrayList bin = new ArrayList();
            bin.AddRange(GetBinCommon());
            bin.AddRange(GetBinGsmAndPorts());
            // Example: version word 2600102002 decodes to id 26, sub-version 2 and firmware 2, so
            // the eight ping bytes are included; id 26 with firmware 1 leaves them out. ReadBin
            // applies the same test.
            if (version.id_device == 26 && version.subver_microprogramms >= 1 && version.ver_proshivka >= 2)
                bin.AddRange(GetPing());
            bin.AddRange(GetBinWismoSettings());
            bin.AddRange(GetBinAnswers());
            bin.AddRange(GetBinCommands());
            bin.AddRange(GetBinMessages());
            bin.AddRange(Get104Settings());
            bin.AddRange(GetInternalMeasurement());
            bin.AddRange(GetPortDevices());
            bin.AddRange(GetChannelSetting());
            // The checksum covers every byte written so far and is appended as four bytes, so the
            // image ends with it.
            AddBin(bin, flash_CRC(bin));
            // The warning does not stop the method; the image is returned even when its length
            // differs from the expected one.
            if(!CheckBin(bin, (byte)version.ver_proshivka))
            {
                MessageBox.Show("HEX файл создан не до конца", "Предупреждение",MessageBoxButtons.OK ,MessageBoxIcon.Warning);
            }
            return bin;
        }
        #endregion
        
        #region Чтение бинарного массива
        //чтение бинарного массива
        public bool ReadBin(ArrayList bin)
        {
            // Clears the arrays before parsing, so slots left unused in the image end up with
            // default values.
            Init();
            // The checksum is tested on the list as given, before anything is removed.
            if (CheckCRC(bin))
            {
                // The length is judged by the version held before parsing, which comes from the
                // constructor or an earlier read. The version inside the image is decoded only
                // later, in SetBinCommon.
                if (!CheckBin(bin, (byte)version.ver_proshivka))
                {
                    MessageBox.Show("HEX файл не разобран до конца", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    // Each Set method removes what it reads from the front of bin, which is the
                    // caller's list, so that list shrinks as parsing goes on. Nothing reads the
                    // four checksum bytes at the end.
                    SetBinCommon(ref bin);
                    SetBinGsmAndPorts(ref bin);
                    // By this point version comes from the image, because SetBinCommon has
                    // refreshed it.
                    if (version.id_device == 26 && version.subver_microprogramms >= 1 && version.ver_proshivka >= 2)
                        SetBinPing(ref bin);
                    SetBinWismoSettings(ref bin);
                    SetBinAnswers(ref bin);
                    SetBinCommands(ref bin);
                    SetBinMessages(ref bin);
                    Set104Settings(ref bin);
                    SetInternalMeasurement(ref bin);
                    SetPortDevices(ref bin);
                    SetChannelSetting(ref bin);
                    return true;
                }
            }
            else
            {
                MessageBox.Show("HEX файл имеет неверную сумму CRC", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        #endregion
        //дополнительные функции
        //Получение версии
        public Enkms.Structurs.EnkmStructur.Version GetVersion()
        {
            // Splits the decimal version word. For 2600102002 this gives id_device 26,
            // ver_microprogramms (2600102002 / 100000) % 1000 = 1, subver_microprogramms 2600102 %
            // 100 = 2 and ver_proshivka 2. The result is stored in version and also returned.
            version.id_device = ver_proshivka / 100000000;
            version.ver_microprogramms = (ver_proshivka / 100 / 1000) % 1000;
            version.subver_microprogramms = (ver_proshivka / 1000) % 100;
            version.ver_proshivka = ver_proshivka % 1000;
            return version;
        }
        //TCSD_GPRS
        private Byte GetTcsd_gprs()
        {
            // Bits 0, 1, 3, 4 and 5 carry the five flags. Each flag is masked to one bit first, so
            // a flag value of 3 still sets a single bit.
            return Convert.ToByte(Convert.ToByte((csd_gprs.select0506_skvoznoi & 0x01)) +
                                  Convert.ToByte((csd_gprs.enable_104 & 0x01) << 1) +
                                  Convert.ToByte((csd_gprs.enable_directGSM_485 & 0x01) << 3) +
                                  Convert.ToByte((csd_gprs.enable_log_ppp_packets & 0x01) << 4) +
                                  Convert.ToByte((csd_gprs.enable_log_IPppp_packets & 0x01) << 5));
        }
        //TDevice
        private Byte GetTDevice(Enkms.Structurs.EnkmStructur.TDevice port)
        {
            // Packs port in bits 0-1, the receive timeout in bits 2-5 and the two disable flags in
            // bits 6 and 7. Example: port 2, timeout 5 and disable_opros 1 give 2 + 20 + 64 = 86.
            // The masks cut off values wider than their field.
            return Convert.ToByte((port.port & 0x3) + ((port.timeout_after_receive & 0xF) << 2) +
                                  ((port.disable_opros & 0x1) << 6) + ((port.disable_synh & 0x1) << 7));
        }
        //Ttime_refresh
        private UInt16 GetTtime_refresh()
        {
            // Example: enable_synh_without_GPS 1 and Uart2_485_even 1 give 0x0800 + 0x8000 =
            // 0x8800, stored as bytes 00 88 by the UInt16 writer.
            return Convert.ToUInt16(((time_refresh.enable_synh_without_GPS & 0x01) << 11) +
                                     ((time_refresh.send_synh_on_port1 & 0x01) << 12) +
                                     ((time_refresh.send_synh_on_port2 & 0x01) << 13) +
                                     ((time_refresh.Uart1_485_even & 0x01) << 14) +
                                     ((time_refresh.Uart2_485_even & 0x01) << 15));
        }
        //получение ТИ ТУ групп
        private UInt16 GetTadress(Enkms.Structurs.EnkmStructur.Tadress a)
        {
            return Convert.ToUInt16((a.parameters & 0x3FF) + ((a.group & 0x3F) << 10));            
        }        
        //TGroupSettings
        private UInt16 GetTgroup_common_descriptor(Enkms.Structurs.EnkmStructur.Tgroup_common_descriptor gcd)
        {
            return Convert.ToUInt16((gcd.amount_parameters & 0x0FFF) + ((gcd.type & 0x3) << 12) + ((gcd.sign & 0x1) << 14));            
        }

        //TPorts
        private Byte GetTchanel_descriptor(Enkms.Structurs.EnkmStructur.Tchanel_descriptor cd)
        {
            return Convert.ToByte((cd.absolut_adaptiv_algoritm & 0x1) + ((cd.relative_adaptiv_algoritm & 0x1) << 1) +
                ((cd.limit_adaptiv_algoritm & 0x1) << 2) + ((cd.periodic_algoritm & 0x1) << 3) +
                ((cd.request_100_101_enabled & 0x1) << 4) + ((cd.background_algoritm & 0x1) << 5));            
        }

        private UInt32 GetTEnableDisable(Enkms.Structurs.EnkmStructur.TEnableDisable3_3 ed)
        {
            // Fills bits 0-25: single-bit flags, a 4-bit adr in bits 8-11, a 4-bit group in bits
            // 12-15 and a 3-bit protocol in bits 16-18. Bits 26-31 stay zero. The
            // TEnableDisable3_3 reader uses the same positions.
            return Convert.ToUInt32((ed.enable_TU & 0x1) + ((ed.enable_programming & 0x1) << 1) + ((ed.enable_synh_time & 0x1) << 2) +
                ((ed.enable_sverhadaptive & 0x1) << 3) + ((ed.overwrite_default_port & 0x1) << 4) + ((ed.active_socket & 0x1) << 5) +
                ((ed.NT & 0x1) << 6) + ((ed.IV & 0x1) << 7) + ((ed.adr & 0xF) << 8) + ((ed.group & 0xF) << 12) + ((ed.select_protocol & 0x7) << 16) +
                ((ed.disable_socket & 0x1) << 19) + ((ed.compress_adress & 0x1) << 20) +
                ((ed.Select_eth_port & 0x1) << 21) + ((ed.close_afte10min_of_silence & 0x1) << 22) + ((ed.send_Busy & 0x1) << 23) + 
                ((ed.Disable_background_TI & 0x1) << 24) + ((ed.Disable_background_TC & 0x1) << 25)); 
        }
        //Ttime_transmit
        private Byte GetTtime_transmit(Enkms.Structurs.EnkmStructur.Ttime_transmit tt)
        {
            return Convert.ToByte((tt.minute & 0x3F) + ((tt.shift & 0x3) << 6));            
        }        

        private Byte GetCommandSetting(Byte iic, Byte ctr)
        {
            return Convert.ToByte((iic & 0x1) + ((ctr & 0x3F) << 1));
        }

        #region Получение бинарных данных
        //Функции получение бинарных данных отдельно
        private ArrayList GetBinCommon()
        {
            ArrayList bin = new ArrayList();

            // The section always takes 12 + 1 + 1 + 3 * 128 + 2 = 400 bytes, since each text is
            // cut or padded to 128.
            AddBin(bin, ver_proshivka);
            AddBin(bin, data_proshivka);
            AddBin(bin, TCP_without_receive_Timeout);
            AddBin(bin, GetTcsd_gprs());
            // A zero byte follows the flags, so the first text starts at offset 4 + 4 + 4 + 1 + 1
            // = 14.
            AddBinEmpty(bin, 1);
            // Each of the three strings must be non-null here, because the text writer calls
            // Replace on it.
            AddBin(bin, string_of_location, defines.string_of_location_length);
            AddBin(bin, user_name_string, defines.user_name_string_length);
            AddBin(bin, password_string, defines.password_string_length);
            AddBinEmpty(bin, 2);

            return bin;
        }
        private ArrayList GetBinGsmAndPorts()
        {
            ArrayList bin = new ArrayList();
            
            // The section takes 1 + 1 + 2 + 4 * 4 + 3 * 2 + 2 = 28 bytes.
            AddBin(bin, repeat_answer);
            AddBin(bin, reset_command_);
            // These two zero bytes put the baud rates at offset 4 within the section.
            AddBinEmpty(bin, 1);
            AddBinEmpty(bin, 1);
            AddBin(bin, BaudRateGSM);
            AddBin(bin, BaudRate485);
            AddBin(bin, BaudRate485_2);
            AddBin(bin, TIMEOUT_TCP_MODBUS);
            // These three counts decide, in both directions, how many slots of the answer, command
            // and message tables carry content.
            AddBin(bin, numb_of_answer);
            AddBin(bin, numb_of_command);
            AddBin(bin, numb_of_message);
            // Signed 16-bit, so negative offsets survive the round trip through the Int16 reader.
            AddBin(bin, shift_from_UTC);
            return bin;
        }
        private ArrayList GetPing()
        {
            ArrayList bin = new ArrayList();
            // Packs the ping settings into one 32-bit mask written in BitConverter order. Enable
            // sits in bit 0, ping_time from bit 1, ping_wait_time from bit 8, unanswer_ping from
            // bit 13, progressive_reset in bit 16 and reset_time from bit 17. No mask is applied
            // here, so a value wider than the width the reader expects (7, 5, 3, 1 and 7 bits)
            // carries into the next field.
            uint mask = 0;
            mask += Convert.ToByte(Ping.enable_PING);
            mask += ((UInt32)Convert.ToByte(Ping.ping_time) << 1);
            mask += ((UInt32)Convert.ToByte(Ping.ping_wait_time) << 8);
            mask += ((UInt32)Convert.ToByte(Ping.unanswer_ping) << 13);
            mask += ((UInt32)Convert.ToByte(Ping.progressive_reset) << 16);
            mask += ((UInt32)Convert.ToByte(Ping.reset_time) << 17);
            bin.AddRange(BitConverter.GetBytes(mask));
            // The ping address follows the mask, most significant byte first, making the block 8
            // bytes.
            AddBin(bin, Ping.PING_adr, true);
            return bin;
        }
        private ArrayList GetBinWismoSettings()
        {
            ArrayList bin = new ArrayList();

            // Two timeout bytes and two zero bytes come before the 32-bit TU_wait_ring_modem,
            // mirrored by SetBinWismoSettings.
            AddBin(bin, RING_timeout);
            AddBin(bin, NO_CARRIER_answer_);
            AddBinEmpty(bin, 1);
            AddBinEmpty(bin, 1);
            AddBin(bin, TU_wait_ring_modem);
            AddBin(bin, programming_Wismo.PPP_state);
            AddBin(bin, programming_Wismo.RING_state);
            AddBin(bin, programming_Wismo.close_soket);
            AddBin(bin, programming_Wismo.wait_Ring_state );
            AddBin(bin, programming_Wismo.timeout_min );
            // Writes all 32 state bytes whether they are used or not; the array must exist, which
            // Init ensures.
            for (int i = 0; i < defines.max_state_of_soket; i++)
            {
                AddBin(bin, programming_Wismo.command_doing[i]);
            }
            return bin;
        }
        private ArrayList GetBinAnswers()
        {
            ArrayList bin = new ArrayList();

            // Always 32 slots of 51 bytes, 1632 bytes in all. A used slot writes a length byte and
            // the answer text cut or padded to 50 bytes.
            for (int i = 0; i < Answer.Length; i++)
            {
                // Example: numb_of_answer 3 writes slots 0-2 with content and 29 zero blocks; a
                // count above 32 writes all 32 slots with content.
                if (numb_of_answer > i)
                {
                    AddBin(bin, Answer[i].answer_length);
                    AddBin(bin, Answer[i].answer_rec, defines.max_len_of_answer);
                }
                else AddBinEmpty(bin, defines.answer_struct_length);
            }
            return bin;
        }
        private ArrayList GetBinCommands()
        {
            ArrayList bin = new ArrayList();

            // 20 slots: used slots are laid out field by field and unused ones as a 122-byte zero
            // block. A used slot must therefore also total 122 bytes, or every later offset moves.
            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    AddBin(bin, Command[i].command_length);
                    AddBin(bin, Command[i].command_send, defines.max_len_of_command);
                    AddBin(bin, Command[i].count_to_reset);
                    AddBinEmpty(bin, 1);
                    AddBin(bin, Command[i].command_timeout);
                    // Each of the ten response entries gets zero bytes after time_to_next_command
                    // and after new_status, at the places SetBinCommands skips.
                    for (int j = 0; j < defines.max_number_of_responses; j++)
                    {
                        AddBin(bin, Command[i].select_next_state[j].num_answer);
                        AddBin(bin, Command[i].select_next_state[j].time_to_next_command);
                        AddBinEmpty(bin, 1);
                        AddBin(bin, Command[i].select_next_state[j].new_status);
                        AddBinEmpty(bin, 1);
                    }
                }
                else AddBinEmpty(bin, defines.command_struct_length);
            }
            return bin;
        }
        private ArrayList GetBinMessages()
        {
            ArrayList bin = new ArrayList();

            // 16 slots of 54 bytes plus two trailing zero bytes, 866 bytes in all.
            for (int i = 0; i < Message_.Length; i++)
            {
                if (numb_of_message > i)
                {
                    AddBin(bin, Message_[i].Mess.answer_length);
                    AddBin(bin, Message_[i].Mess.answer_rec, defines.max_len_of_answer);
                    AddBin(bin, Message_[i].new_status);
                    AddBin(bin, Message_[i].message_timeout);
                }
                else
                {
                    AddBinEmpty(bin, defines.message_struct_length);
                }
            }
            // Two zero bytes end the message table; SetBinMessages skips them.
            AddBinEmpty(bin, 2);
            return bin;
        }
        private ArrayList Get104Settings()
        {
            ArrayList bin = new ArrayList();

            // The section is 3 * 4 + 2 * 2 + 2 + 4 + 24 + 2 + 2 = 50 bytes.
            AddBin(bin, TIMER1);
            AddBin(bin, TIMER2);
            AddBin(bin, TIMER3);
            AddBin(bin, EPHEMERAL_PORT_START);
            AddBin(bin, EPHEMERAL_PORT_END);
            AddBin(bin, max_numbr_of_message);
            AddBin(bin, numbr_of_uncon_message);
            // The IP address is written most significant byte first through the bool overload.
            AddBin(bin, MyIP_Eth, true);
            // 24 and then 2 zero bytes separate the address from the time-refresh word.
            AddBinEmpty(bin, 24);
            AddBinEmpty(bin, 2);
            AddBin(bin, GetTtime_refresh());
            return bin;
        }
        private ArrayList GetInternalMeasurement()
        {
            ArrayList bin = new ArrayList();

            // Two leading zero bytes come first, then 4 two-byte addresses, 2 two-byte addresses
            // and 2 four-byte floats: 22 bytes before the remaining scalars.
            AddBinEmpty(bin, 2);
            for (int i = 0; i < defines.adr_internalTC_count; i++)
            {
                AddBin(bin, Internal_measurement.adr_internalTC[i]);
            }
            for (int i = 0; i < defines.adr_internal_current_count; i++)
            {
                AddBin(bin, Internal_measurement.adr_internal_current[i]);
            }
            for (int i = 0; i < defines.current_koeff_count; i++)
            {
                // Floats go through BitConverter, so their four bytes follow the machine's byte
                // order, as the UInt16 and UInt32 values do.
                AddBin(bin, Internal_measurement.current_koeff[i]);
            }
            AddBin(bin, Internal_measurement.TI_current);
            AddBin(bin, Internal_measurement.relative_delta);
            AddBin(bin, Internal_measurement.absolut_delta);
            AddBin(bin, Internal_measurement.retransmit_time_TI);
            AddBin(bin, Internal_measurement.retransmit_time_TC);
            return bin;
        }
        private ArrayList GetPortDevices()
        {
            ArrayList bin = new ArrayList();

            // The count comes first, so the reader knows which of the 64 slots carry content
            // before it reaches them.
            AddBin(bin, amount_);
            for (int i = 0; i < defines.max_support_device; i++)
            {
                // A used slot writes the packed device byte, a zero byte, the address and three
                // start addresses, then 128 table words. An unused slot is a 266-byte zero block.
                // The section totals 2 + 64 * 266 + 2 = 17028 bytes when used slots match that
                // width.
                if (amount_ > i)
                {
                    // GetTDevice squeezes the TDevice struct into one byte.
                    AddBin(bin, GetTDevice(port_devices[i].port));
                    AddBinEmpty(bin, 1);
                    AddBin(bin, port_devices[i].address_device);
                    AddBin(bin, port_devices[i].TC_start_adr);
                    AddBin(bin, port_devices[i].TI_start_adr);
                    AddBin(bin, port_devices[i].TU_start_adr);
                    // All 128 table entries are stored.
                    for (int j = 0; j < defines.max_device_parameters; j++)
                    {
                        AddBin(bin, port_devices[i].convert_table[j]);
                    }
                }
                else AddBinEmpty(bin, defines.theading_device_struct_length);
            }
            AddBinEmpty(bin, 2);
            return bin;
        }
        private ArrayList GetChannelSetting()
        {
            ArrayList bin = new ArrayList();
            // For each of the four channels: the IP most significant byte first, then the port and
            // channel address, then the 32-bit flag word from GetTEnableDisable.
            for (int i = 0; i < 4; i++)
            {
                AddBin(bin, head_chanel[i].enable_IP, true);
                AddBin(bin, head_chanel[i].port);
                AddBin(bin, head_chanel[i].chanel_address);
                AddBin(bin, GetTEnableDisable(head_chanel[i].enable));
            }
            return bin;
        }
        #endregion
        private bool CheckCRC(ArrayList bin)
        {
            // The last four bytes are the stored checksum, and the rest is summed again and
            // compared. The list needs at least four bytes and an even remainder, otherwise
            // GetRange or flash_CRC throws.
            ArrayList crc1 = bin.GetRange(bin.Count - 4, 4);
            ArrayList crc2 = flash_CRC(bin.GetRange(0, bin.Count - 4));
            return compare_CRC(crc1, crc2);
        }

        private bool CheckBin(ArrayList bin, byte index)
        {
            // Compares the whole image length, checksum included, with the table entry for the
            // firmware number; for firmware 2 the image must be 22580 bytes.
            return bin.Count == lenProsh[index];
        }

        #region Чтение бинарных данных
        //Функции чтения бинарных данных отдельно
        private void SetBinCommon(ref ArrayList bin)
        {
            // The version word is read first, then Init rebuilds the arrays and GetVersion
            // refreshes version, so the ping test in ReadBin sees the image's own version.
            ReadBin(ref bin, ref ver_proshivka);
            Init();
            GetVersion();
            ReadBin(ref bin, ref data_proshivka);
            ReadBin(ref bin, ref TCP_without_receive_Timeout);
            // One flags byte, unpacked by the Tcsd_gprs3_3 reader.
            ReadBin(ref bin, ref csd_gprs);
            ReadBinEmpty(ref bin, 1);
            // Each text takes 128 bytes, and all zero bytes are dropped, so shorter texts come
            // back without padding.
            ReadBin(ref bin, ref string_of_location, defines.string_of_location_length);
            ReadBin(ref bin, ref user_name_string, defines.user_name_string_length);
            ReadBin(ref bin, ref password_string, defines.password_string_length);
            ReadBinEmpty(ref bin, 2);

        }
        private void SetBinGsmAndPorts(ref ArrayList bin)
        {
            // Mirrors GetBinGsmAndPorts. The three counts read here drive SetBinAnswers,
            // SetBinCommands and SetBinMessages, so this must run before them.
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
        private void SetBinPing(ref ArrayList bin)
        {
            // Reads the 4-byte mask and the 4-byte address. It is called only when the version
            // test in ReadBin passes, matching GetBin.
            ReadBin(ref bin, ref Ping);
        }
        private void SetBinWismoSettings(ref ArrayList bin)
        {
            // Mirrors GetBinWismoSettings; the 32 state bytes go into the array Init allocated.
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
            for (int i = 0; i < defines.max_state_of_soket; i++)
            {
                ReadBin(ref bin, ref programming_Wismo.command_doing[i]);
            }
        }
        private void SetBinAnswers(ref ArrayList bin)
        {
            // Uses numb_of_answer from the image: slots below it are decoded, and every other slot
            // skips 51 bytes.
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
        private void SetBinCommands(ref ArrayList bin)
        {
            // Same pattern with numb_of_command, skipping 122 bytes per unused slot; used slots
            // skip the same zero bytes the writer inserted.
            for (int i = 0; i < Command.Length; i++)
            {
                if (numb_of_command > i)
                {
                    ReadBin(ref bin, ref Command[i].command_length);
                    ReadBin(ref bin, ref Command[i].command_send, defines.max_len_of_command);
                    ReadBin(ref bin, ref Command[i].count_to_reset);
                    ReadBinEmpty(ref bin, 1);
                    ReadBin(ref bin, ref Command[i].command_timeout);
                    for (int j = 0; j < defines.max_number_of_responses; j++)
                    {
                        ReadBin(ref bin, ref Command[i].select_next_state[j].num_answer);
                        ReadBin(ref bin, ref Command[i].select_next_state[j].time_to_next_command);
                        ReadBinEmpty(ref bin, 1);
                        ReadBin(ref bin, ref Command[i].select_next_state[j].new_status);
                        ReadBinEmpty(ref bin, 1);
                    }
                }
                else ReadBinEmpty(ref bin, defines.command_struct_length);
            }
        }
        private void SetBinMessages(ref ArrayList bin)
        {
            // Uses numb_of_message, skipping 54 bytes per unused slot and then the two trailing
            // bytes.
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
        private void Set104Settings(ref ArrayList bin)
        {
            // Mirrors Get104Settings over 50 bytes, reading the address most significant byte
            // first.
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
            // Reads the 16-bit word and keeps only bits 11 to 15.
            ReadBin(ref bin, ref time_refresh);
        }
        private void SetInternalMeasurement(ref ArrayList bin)
        {
            // Skips the two leading bytes, then fills the arrays Init sized to 4, 2 and 2.
            ReadBinEmpty(ref bin, 2);
            for (int i = 0; i < defines.adr_internalTC_count; i++)
            {
                ReadBin(ref bin, ref Internal_measurement.adr_internalTC[i]);
            }
            for (int i = 0; i < defines.adr_internal_current_count; i++)
            {
                ReadBin(ref bin, ref Internal_measurement.adr_internal_current[i]);
            }
            for (int i = 0; i < defines.current_koeff_count; i++)
            {
                ReadBin(ref bin, ref Internal_measurement.current_koeff[i]);
            }
            ReadBin(ref bin, ref Internal_measurement.TI_current);
            ReadBin(ref bin, ref Internal_measurement.relative_delta);
            ReadBin(ref bin, ref Internal_measurement.absolut_delta);
            ReadBin(ref bin, ref Internal_measurement.retransmit_time_TI);
            ReadBin(ref bin, ref Internal_measurement.retransmit_time_TC);
        }
        private void SetPortDevices(ref ArrayList bin)
        {
            // The count read here picks the used device slots; each unused slot skips 266 bytes.
            ReadBin(ref bin, ref amount_);
            for (int i = 0; i < defines.max_support_device; i++)
            {
                if (amount_ > i)
                {
                    // One byte, unpacked by the TDevice reader into port, timeout and the two
                    // flags.
                    ReadBin(ref bin, ref port_devices[i].port);
                    ReadBinEmpty(ref bin, 1);
                    ReadBin(ref bin, ref port_devices[i].address_device);
                    ReadBin(ref bin, ref port_devices[i].TC_start_adr);
                    ReadBin(ref bin, ref port_devices[i].TI_start_adr);
                    ReadBin(ref bin, ref port_devices[i].TU_start_adr);
                    for (int j = 0; j < defines.max_device_parameters; j++)
                    {
                        ReadBin(ref bin, ref port_devices[i].convert_table[j]);
                    }
                }
                else ReadBinEmpty(ref bin, defines.theading_device_struct_length);
            }
            // Skips the two zero bytes written after the device table.
            ReadBinEmpty(ref bin, 2);
        }
        private void SetChannelSetting(ref ArrayList bin)
        {
            for (int i = 0; i < 4; i++)
            {
                // Reads the IP most significant byte first, then the port, the channel address and
                // the 32-bit flag word.
                ReadBin(ref bin, ref head_chanel[i].enable_IP, true);
                ReadBin(ref bin, ref head_chanel[i].port);
                ReadBin(ref bin, ref head_chanel[i].chanel_address);
                ReadBin(ref bin, ref head_chanel[i].enable);
            }
        }
        #endregion

        #region Добавление массивов
        private ArrayList AddBin(ArrayList bin, ArrayList bin_)
        {
            // Used to append the four checksum bytes produced by flash_CRC.
            bin.AddRange(bin_);
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, byte number)
        {
            // Every element added anywhere must be a boxed byte, since the readers unbox with
            // (byte) and ToArray(typeof(byte)).
            bin.Add(number);
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, UInt16 number)
        {
            // BitConverter order: on little-endian machines the low byte comes first, so 0x1234
            // gives 34 12.
            bin.AddRange(BitConverter.GetBytes(number));
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, float number)
        {
            bin.AddRange(BitConverter.GetBytes(number));
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, Int16 number)
        {
            bin.AddRange(BitConverter.GetBytes(number));
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, UInt32 number)
        {
            bin.AddRange(BitConverter.GetBytes(number));
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, UInt32 number, bool withoutReverse)
        {
            // Writes the most significant byte first whatever the bool says, so 0x12345678 gives
            // 12 34 56 78. The bool only selects this overload.
            bin.AddRange(new byte[] { Convert.ToByte((number & 0xFF000000) / 0x1000000),
                                      Convert.ToByte((number & 0x00FF0000) / 0x10000),
                                      Convert.ToByte((number & 0x0000FF00) / 0x100),
                                      Convert.ToByte(number & 0xFF) });
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, byte[] number)
        {
            bin.AddRange(number);
            return (bin);
        }

        /// <summary>
        /// Replaces single quotes with double quotes, encodes the text as Windows-1251 and cuts or
        /// pads it with zero bytes to length.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, string str, byte length)
        {
            // Windows-1251 uses one byte per character, so the cut falls at length characters: a
            // 130-character text keeps its first 128.
            byte[] str_arr = new byte[length];         
            // Single quotes never reach the image; after a round trip they read back as double
            // quotes.
            str = str.Replace('\'', '\"');
            byte[] str_bytes = encoding.GetBytes(str);
            Array.Copy(str_bytes, str_arr, Math.Min(str_bytes.Length, (int)length));
            bin.AddRange(str_arr);
            return (bin);
        }

        private ArrayList AddBin(ArrayList bin, string str, byte length, bool isEnum)
        {
            byte[] str_arr = new byte[length];
            string tmp;
            string[] parts;
            tmp = str;
            parts = tmp.Split(new char[] { ',' });
            for (int k = 0; k < length && k < parts.Length; k++)
            {
                if (parts[k] != "") str_arr[k] = Convert.ToByte(parts[k]);
            }
            bin.AddRange(str_arr);
            return (bin);
        }

        private ArrayList AddBinEmpty(ArrayList bin, Int16 length)
        {
            // Length is Int16 so that the 266-byte device slot fits. Creating the array fills it
            // with zeros.
            byte[] arr = new byte[length];
            bin.AddRange(arr);
            return (bin);
        }

        private ArrayList AddBinEmptyFF(ArrayList bin, byte length)
        {
            for (int i = 0; i < length; i++)
            {
                bin.Add((byte)(255)); 
            }
            return (bin);
        }

        private void ReadBin(ref ArrayList bin, ref byte number)
        {
            // Takes the first element and removes it; an empty list throws
            // ArgumentOutOfRangeException.
            number = (byte)bin[0];
            bin.RemoveAt(0);
        }

        private void ReadBin(ref ArrayList bin, ref UInt16 number)
        {
            // Copies the whole remaining list into an array only to decode its first two bytes,
            // then drops those two, in the same byte order the writer used.
            number = BitConverter.ToUInt16((byte[])bin.ToArray(typeof(byte)), 0);
            bin.RemoveRange(0, 2);
        }

        private void ReadBin(ref ArrayList bin, ref Int16 number)
        {
            number = BitConverter.ToInt16((byte[])bin.ToArray(typeof(byte)), 0);
            bin.RemoveRange(0, 2);
        }

        private void ReadBin(ref ArrayList bin, ref float number)
        {
            number = BitConverter.ToSingle((byte[])bin.ToArray(typeof(byte)), 0);
            bin.RemoveRange(0, 4);
        }

        private void ReadBin(ref ArrayList bin, ref UInt32 number)
        {
            number = BitConverter.ToUInt32((byte[])bin.ToArray(typeof(byte)), 0);
            bin.RemoveRange(0, 4);
        }

        /// <summary>
        /// Inverse of the most-significant-first writer: bin[0] is the highest byte, so 12 34 56 78
        /// gives 0x12345678.
        /// </summary>
        private void ReadBin(ref ArrayList bin, ref UInt32 number, bool withoutReverse)
        {
            number = (byte)bin[3] + (byte)bin[2] * 256u + (byte)bin[1] * 65536u + (byte)bin[0] * 16777216u;
            bin.RemoveRange(0, 4);
        }

        private void ReadBin(ref ArrayList bin, ref byte[] number, byte length)
        {
            number = new byte[length];
            for (int i = 0; i < length; i++)
            {
                number[i] = (byte)bin[i];
            }   
            bin.RemoveRange(0, number.Length);
        }

        private void ReadBin(ref ArrayList bin, ref ArrayList bin_, byte amount)
        {
            bin_ = new ArrayList();
            bin_.AddRange(bin.GetRange(0, amount));            
        }

        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.Tcsd_gprs3_3 csd_gprs)
        {
            // Reads the same bit positions GetTcsd_gprs writes, then drops the byte.
            csd_gprs.select0506_skvoznoi = Convert.ToByte((byte)bin[0] & 0x1);
            csd_gprs.enable_104 = Convert.ToByte((((byte)bin[0] >> 1) & 0x1));
            csd_gprs.enable_directGSM_485 = Convert.ToByte((((byte)bin[0] >> 3) & 0x1));
            csd_gprs.enable_log_ppp_packets = Convert.ToByte((((byte)bin[0] >> 4) & 0x1));
            csd_gprs.enable_log_IPppp_packets = Convert.ToByte((((byte)bin[0] >> 5) & 0x1));
            bin.RemoveAt(0);
        }
       
        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.TPing ping)
        {
            UInt32 mask = 0;
            ReadBin(ref bin, ref mask);
            // Field widths are 7 bits for ping_time, 5 for ping_wait_time, 3 for unanswer_ping and
            // 7 for reset_time; bits above 23 are ignored.
            ping.enable_PING = Convert.ToByte(mask & 0x1);
            ping.ping_time = Convert.ToByte((mask >> 1) & 0x7F);
            ping.ping_wait_time = Convert.ToByte((mask >> 8) & 0x1F);
            ping.unanswer_ping = Convert.ToByte((mask >> 13) & 0x7);
            ping.progressive_reset = Convert.ToByte((mask >> 16) & 0x1);
            ping.reset_time = Convert.ToByte((mask >> 17) & 0x7F);
            ReadBin(ref bin, ref ping.PING_adr, true);
        }
        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.THardware_config hc)
        {
            UInt16 mask = 0;
            ReadBin(ref bin, ref mask);
            hc.set_GPS =  Convert.ToUInt16(mask & 0x1);
            hc.set_RTC_and_FRAM = Convert.ToUInt16((mask >> 1) & 0x1);
            hc.set_ethernet = Convert.ToUInt16((mask >> 2) & 0x0001);
            hc.set_PLC = Convert.ToUInt16((mask >> 3) & 0x1);
            hc.set_RF433 = Convert.ToUInt16((mask >> 4) & 0x1);
            hc.set_485_second = Convert.ToUInt16((mask >> 5) & 0x1);
            hc.set_TC = Convert.ToUInt16((mask >> 6) & 0x1);
            hc.set_current = Convert.ToUInt16((mask >> 7) & 0x1);
            hc.set_two_current = Convert.ToUInt16((mask >> 8) & 0x1);
        }

        private void ReadBin(ref ArrayList bin, ref string str, byte length)
        {
            // Decodes exactly length bytes as Windows-1251 and removes every NUL character,
            // including any in the middle, so "ab\0cd" becomes "abcd".
            str = "";
            byte[] str_arr = new byte[length];
            for (int i = 0; i < length; i++)
            {
                str_arr[i] = (byte)bin[i];
            }
            char[] chrs;
            str += encoding.GetString(str_arr, 0, length);
            str = str.Replace("\0", "");
            bin.RemoveRange(0, length);
            chrs = str.ToCharArray();
        }

        private void ReadBin(ref ArrayList bin, ref string str, ref byte n, byte length, bool isEnum)
        {
            str = "";
            for (int i = 0; i < n; i++)
            {
                str += bin[i].ToString();
                if (!(i + 1 == n))
                    str += ","; 
            }
            bin.RemoveRange(0, length);
        }

        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.TDevice device)
        {
            byte buff = 0;
            ReadBin(ref bin, ref buff);
            // Inverse of GetTDevice: byte 86 gives port 2, timeout 5, disable_opros 1 and
            // disable_synh 0.
            device.port = Convert.ToByte(buff & 3);
            device.timeout_after_receive = Convert.ToByte((buff >> 2) & 15);
            device.disable_opros = Convert.ToByte((buff >> 6) & 1);
            device.disable_synh = Convert.ToByte((buff >> 7) & 1);
        }

        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.Ttime_refresh_26_3_1 time_refresh)
        {
            UInt16 buff = 0;
            ReadBin(ref bin, ref buff);
            // Inverse of GetTtime_refresh; the low 11 bits of the word are dropped.
            time_refresh.enable_synh_without_GPS = Convert.ToUInt16((buff >> 11) & 0x1);
            time_refresh.send_synh_on_port1 = Convert.ToUInt16((buff >> 12) & 0x1);
            time_refresh.send_synh_on_port2 = Convert.ToUInt16((buff >> 13) & 0x1);
            time_refresh.Uart1_485_even = Convert.ToUInt16((buff >> 14) & 0x1);
            time_refresh.Uart2_485_even = Convert.ToUInt16((buff >> 15) & 0x1);
        }
        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.Tgroup_common_descriptor gcd)
        {
            UInt16 buff = 0;
            ReadBin(ref bin, ref buff);
            gcd.amount_parameters = Convert.ToUInt16(buff & 0x0FFF);
            gcd.type = Convert.ToByte((buff >> 12) & 0x3);
            gcd.sign = Convert.ToByte((buff >> 14) & 0x1);            
        }
        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.Tchanel_descriptor cd)
        {
            byte buff = 0;
            ReadBin(ref bin, ref buff);
            cd.absolut_adaptiv_algoritm = Convert.ToByte((buff) & 0x1);
            cd.relative_adaptiv_algoritm = Convert.ToByte((buff >> 1) & 0x1);
            cd.limit_adaptiv_algoritm = Convert.ToByte((buff >> 2) & 0x1);
            cd.periodic_algoritm = Convert.ToByte((buff >> 3) & 0x1);
            cd.request_100_101_enabled = Convert.ToByte((buff >> 4) & 0x1);
            cd.background_algoritm = Convert.ToByte((buff >> 5) & 0x1);
        }
        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.TEnableDisable3_3 ed)
        {
            UInt32 TEnableDisable = 0;
            ReadBin(ref bin, ref TEnableDisable);
            // Inverse of GetTEnableDisable; bits 26-31 of the word are ignored.
            ed.enable_TU = Convert.ToByte((TEnableDisable) & 0x1);            
            ed.enable_programming = Convert.ToByte((TEnableDisable >> 1) & 0x1);                       
            ed.enable_synh_time = Convert.ToByte((TEnableDisable >> 2) & 0x1);            
            ed.enable_sverhadaptive = Convert.ToByte((TEnableDisable >> 3) & 0x1);            
            ed.overwrite_default_port = Convert.ToByte((TEnableDisable >> 4) & 0x1);            
            ed.active_socket = Convert.ToByte((TEnableDisable >> 5) & 0x1);            
            ed.NT = Convert.ToByte((TEnableDisable >> 6) & 0x1);            
            ed.IV = Convert.ToByte((TEnableDisable >> 7) & 0x1);            
            ed.adr = Convert.ToByte((TEnableDisable >> 8) & 0xF);            
            ed.group = Convert.ToByte((TEnableDisable >> 12) & 0xF);            
            ed.select_protocol = Convert.ToByte((TEnableDisable >> 16) & 0x7);            
            ed.disable_socket = Convert.ToByte((TEnableDisable >> 19) & 0x1);            
            ed.compress_adress = Convert.ToByte((TEnableDisable >> 20) & 0x1);
            ed.Select_eth_port = Convert.ToByte((TEnableDisable >> 21) & 0x1);
            ed.close_afte10min_of_silence = Convert.ToByte((TEnableDisable >> 22) & 0x1);
            ed.send_Busy = Convert.ToByte((TEnableDisable >> 23) & 0x1);
            ed.Disable_background_TI = Convert.ToByte((TEnableDisable >> 24) & 0x1);
            ed.Disable_background_TC = Convert.ToByte((TEnableDisable >> 25) & 0x1);
        }
        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.Ttime_transmit tt)
        {
            byte buff = 0;
            ReadBin(ref bin, ref buff);
            tt.minute = Convert.ToByte((buff) & 0x3F);
            tt.shift = Convert.ToByte((buff >> 6) & 0x3);
        }

        private void ReadBin(ref ArrayList bin, ref Enkms.Structurs.EnkmStructur.Tadress a)
        {
            UInt16 buff = 0;
            ReadBin(ref bin, ref buff);
            a.parameters = Convert.ToUInt16(buff & 0x3FF);
            a.group = Convert.ToUInt16((buff >> 10) & 0x3F);
        }
        private void ReadBinEmpty(ref ArrayList bin, Int16 length)
        {
            // Skips length bytes; if fewer bytes remain, RemoveRange throws.
            bin.RemoveRange(0, length);
        }
        #endregion

        #region Формирование контрольной суммы
        public ArrayList flash_CRC(ArrayList bin)
        {
            ArrayList buff = new ArrayList();
            Int32[] temp;
            uint data = 0;
            int i = 0;
            // Treats the data as little-endian 16-bit words, sums them modulo 2^32 and inverts all
            // bits. Example: bytes 01 02 03 04 give 0x0201 + 0x0403 = 0x0604, inverted to
            // 0xFFFFF9FB and stored as FB F9 FF FF. An odd byte count throws, since the last word
            // would read past the end.
            temp = new Int32[bin.Count / 2];
            for (i = 0; i < bin.Count; i += 2)
                temp[i / 2] = Convert.ToByte(bin[i + 1]) * 256 + Convert.ToByte(bin[i]);
            for (i = 0; i < temp.Length; i++)
                data = Convert.ToUInt32((data + temp[i]) & 0xffffffff);
            data = Convert.ToUInt32((UInt32.MaxValue) ^ data);
            data = Convert.ToUInt32(data & 0xffffffff);
            AddBin(buff, data);
            return buff;
        }

        private bool compare_CRC(ArrayList crc1, ArrayList crc2)
        {
            // Compares exactly four bytes, so both lists need at least four elements.
            bool equal = true;
            for (int i = 0; i < 4; i++)
            {
                if (!((byte)crc1[i] == (byte)crc2[i])) equal = false;
            }
            return equal;
        }
        #endregion
    }
}
