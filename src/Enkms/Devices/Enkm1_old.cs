/*
 * Converts the device's configuration fields to a flat byte image with a trailing checksum, and
 * parses such an image back into those fields. GetBin builds four sections in a fixed order
 * (common data, GSM and port settings, answer slots, command slots) and appends the flash_CRC of
 * all of them. ReadBin checks that checksum, then the SetBin methods consume bytes from the front
 * of the same list in that same order. Multi-byte numbers are little-endian. Both directions
 * depend on the length fields set in the constructor and on ver_proshivka, which decides whether
 * the extended common fields are present.
 */
using System.Collections;
using Enkms.Structurs;
using System;
using System.Windows.Forms;

namespace Enkms.Devices
{
    public class Enkm1_old
    {
	    #region Вывод
        private string[] name = new string[] { "ЭНКМ-1-A", "ЭНКМ-1-AТ" };
        /// <summary>
        /// Reserve bytes that fill out the extended common section; they start at zero and are
        /// overwritten by whatever a parsed image holds.
        /// </summary>
        private byte reserv1 = 0, reserv2 = 0, reserv3 = 0;
        /// <summary>
        /// Packs several decimal fields (see GetVersion); its last two digits also choose the
        /// layout of the common section in both writing and reading.
        /// </summary>
        public uint ver_proshivka;
        public EnkmStructur.Version version;
        public uint data_proshivka;
        public uint long_timeout;
        public EnkmStructur.Tcsd_gprs csd_gprs;
        public string string_of_location;
        public byte repeat_answer;
        public byte reset_command_;
        public uint BaudRateGSM;
        public uint BaudRate485;
        public uint TIMEOUT_TCP_MODBUS;
        public ushort numb_of_answer;
        public ushort numb_of_command;
        public EnkmStructur.TAnswer_old[] Answer;
        public EnkmStructur.TCommand_old[] Command;

        // длины
        private byte string_of_location_length;
        private byte answer;
        private byte answer_struct_length;
        private byte answer_command;
        private byte answer_rec;
        private byte command;
        private byte command_struct_length;
        private byte command_send;

        /// <summary>
        /// Byte widths of the fixed-size fields and the slot counts; a writer and a reader must use
        /// identical values, or every later field shifts.
        /// </summary>
        public Enkm1_old()
        {
            string_of_location_length	= 130;
            answer  					= 31;
            answer_struct_length        = 68;
            answer_command				= 31;
            answer_rec					= 31;
            command						= 31;
            command_struct_length		= 64;
            command_send				= 59;

            // Both arrays always have 31 slots, and the loops walk every slot, so the image size
            // does not depend on numb_of_answer or numb_of_command.
            Answer  = new EnkmStructur.TAnswer_old[answer];
            Command = new EnkmStructur.TCommand_old[command];

            this.csd_gprs = new EnkmStructur.Tcsd_gprs();
        }
        #endregion

        #region Получение массива байт для прошивки
        public ArrayList GetBin()
        {
            ArrayList bin = new ArrayList();

            bin.AddRange(GetBinCommon());
            bin.AddRange(GetBinGsmAndPorts());
            bin.AddRange(GetBinAnswers());
            bin.AddRange(GetBinCommands());
            // The checksum covers every byte before it and is appended as four little-endian
            // bytes, which CheckCRC later strips off and recomputes.
            this.AddBin(bin, this.flash_CRC(bin));

            return bin;
        }
        #endregion

        #region-------------Запись веса в hex файл--------------
        private ArrayList GetBinCommon()
        {
            ArrayList bin = new ArrayList();
            AddBin(bin, ver_proshivka);
            AddBin(bin, data_proshivka);
            // Only when the last two digits of the version exceed 1 (e.g. 105 gives 5) are the
            // timeout, the packed flag byte and three reserve bytes (8 bytes) written; 101 gives
            // 1, and they are omitted.
            if (ver_proshivka % 100 > 1)
            {
                AddBin(bin, long_timeout);
                AddBin(bin, GetTcsd_gprs());
                AddBin(bin, reserv1);
                AddBin(bin, reserv2);
                AddBin(bin, reserv3);
            }
            // The location text always takes exactly string_of_location_length bytes, padded with
            // zeros or cut off.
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
            AddBin(bin, TIMEOUT_TCP_MODBUS);
            AddBin(bin, numb_of_answer);
            AddBin(bin, numb_of_command);
            return bin;
        }
        private ArrayList GetBinAnswers()
        {
            ArrayList bin = new ArrayList();
            for (int i = 0; i < Answer.Length; i++)
            {
                // Slots below numb_of_answer get real data; the rest become zero blocks of
                // answer_struct_length, so with a count of 2 slots 0–1 are filled and 2–30 are
                // blank.
                if(numb_of_answer > i)
                {
                    AddBin(bin, Answer[i].answer_numb);
                    // answer_command is a comma-separated list of decimal byte values, e.g.
                    // "1,3,0" becomes 01 03 00 followed by zeros up to 31 bytes.
                    AddBin(bin, Answer[i].answer_command, answer_command, true);
                    AddBin(bin, Answer[i].answer_timeout);
                    AddBin(bin, Answer[i].answer_length);
                    AddBin(bin, Answer[i].answer_rec, answer_rec);
                }
                else
                    AddBinEmpty(bin, answer_struct_length);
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
                    AddBin(bin, Command[i].command_timeout);
                    AddBin(bin, Command[i].command_length);
                    AddBin(bin, Command[i].command_send, command_send);
                }
                else
                    AddBinEmpty(bin, command_struct_length);
            }
            return bin;
        }

        /// <summary>
        /// Packs the five flags into bits 0–4 of one byte; csd_gprs = 1 and enable_GSM_to_485 = 1
        /// give 1 + 4 = 5.
        /// </summary>
        private byte GetTcsd_gprs()
        {
            return Convert.ToByte(csd_gprs.csd_gprs +
                (Convert.ToByte((csd_gprs.enable_skvRez_or_104 << 1) & 0XFF)) +
                (Convert.ToByte((csd_gprs.enable_GSM_to_485 << 2) & 0XFF)) +
                (Convert.ToByte((csd_gprs.enable_directGSM_485 << 3) & 0XFF)) +
                (Convert.ToByte((csd_gprs.enable_Flash_progamming_from_GSM << 4) & 0XFF)));
        }
        #endregion

        #region Получение Версии устройства_______________________

        /// <summary>
        /// Splits ver_proshivka by decimal digits: 123456789 gives id_device 1, ver_microprogramms
        /// 234, subver_microprogramms 56 and ver_proshivka 789.
        /// </summary>
        public EnkmStructur.Version GetVersion()
		{
            version.id_device = ver_proshivka / 100000000;
			version.ver_microprogramms = (ver_proshivka / 100000) % 1000;
			version.subver_microprogramms = (ver_proshivka / 1000) % 100;
			version.ver_proshivka = ver_proshivka % 1000;
			return version;
		}

		#endregion

        #region Проверка считанного байт массива
        /// <summary>
        /// Returns true only if the checksum matches and exactly the four checksum bytes remain
        /// after parsing; each failure shows a warning box instead of throwing.
        /// </summary>
        public bool ReadBin(ArrayList bin)
        {
            if (CheckCRC(bin))
            {
                // These calls remove bytes from the caller's list itself, so after a call the
                // caller's list is consumed down to whatever was not parsed.
                SetBinCommon(ref bin);
                SetBinGsmAndPorts(ref bin);
                SetBinAnswers(ref bin);
                SetBinCommands(ref bin);
                // The fields have already been overwritten at this point, even when the check
                // fails.
                if (!CheckBin(bin))
                {
                    MessageBox.Show("HEX файл не разобран до конца", "Предупреждение", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            else
                MessageBox.Show("HEX файл имеет неверную сумму CRC", "Предупреждение",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
        #endregion

        #region-------------Чтение веса в hex файл--------------
        private bool CheckCRC(ArrayList bin)
        {
            // The last four bytes are the stored checksum; it is compared with one recomputed over
            // everything before them.
            ArrayList crc1 = bin.GetRange(bin.Count - 4, 4);
            ArrayList crc2 = this.flash_CRC(bin.GetRange(0, bin.Count - 4));
            return compare_CRC(crc1, crc2);
        }

        private bool CheckBin(ArrayList bin)
        {
            // After all sections are consumed, only the four checksum bytes should be left.
            return (bin.Count == 4);
        }

        private void SetBinCommon(ref ArrayList bin)
        {
            ReadBin(ref bin, ref ver_proshivka);
            // Refreshes the version field right after the number is read, before the layout test
            // below uses it.
            GetVersion();
            ReadBin(ref bin, ref data_proshivka);
            if (ver_proshivka % 100 > 1)
            {
                ReadBin(ref bin, ref long_timeout);
                ReadBin(ref bin, ref csd_gprs);
                ReadBin(ref bin, ref reserv1);
                ReadBin(ref bin, ref reserv2);
                ReadBin(ref bin, ref reserv3);
            }
            ReadBin(ref bin, ref string_of_location, string_of_location_length);
        }
        private void SetBinGsmAndPorts(ref ArrayList bin)
        {
            ReadBin(ref bin, ref repeat_answer);
            ReadBin(ref bin, ref reset_command_);
            ReadBin(ref bin, ref BaudRateGSM);
            ReadBin(ref bin, ref BaudRate485);
            ReadBin(ref bin, ref TIMEOUT_TCP_MODBUS);
            ReadBin(ref bin, ref numb_of_answer);
            ReadBin(ref bin, ref numb_of_command);
        }
        private void SetBinAnswers(ref ArrayList bin)
        {
            for (int i = 0; i < Answer.Length; i++)
            {
                if(numb_of_answer > i)
                {
                    ReadBin(ref bin, ref Answer[i].answer_numb);
                    // answer_numb, read just before, gives how many values are turned back into
                    // the comma-separated string, while the full 31-byte block is still removed.
                    ReadBin(ref bin, ref Answer[i].answer_command, ref Answer[i].answer_numb, answer_command, true);
                    ReadBin(ref bin, ref Answer[i].answer_timeout);
                    ReadBin(ref bin, ref Answer[i].answer_length);
                    ReadBin(ref bin, ref Answer[i].answer_rec, answer_rec);
                }
                else
                    ReadBinEmpty(ref bin, answer_struct_length);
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
                else
                    ReadBinEmpty(ref bin, command_struct_length);
            }
        }
        #endregion


        #region Вспомогательные функции

        private ArrayList AddBin(ArrayList bin, ArrayList bin_)
        {
            bin.AddRange(bin_);
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, byte number)
        {
            bin.Add(Convert.ToByte(number & 0XFF));
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, ushort number)
        {
            bin.AddRange(new byte[]{	Convert.ToByte(number & 0XFF), 
										Convert.ToByte((number & 0XFF00)/256)});
            return bin;
        }
        /// <summary>
        /// Writes the low byte first: 0x12345678 becomes 78 56 34 12.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, uint number)
        {
            bin.AddRange(new byte[]{	Convert.ToByte(number & 0XFF), 
										Convert.ToByte((number & 0XFF00)/256),
										Convert.ToByte((number & 0XFF0000)/65536),
										Convert.ToByte((number & 0XFF000000)/16777216) });
            return bin;
        }
        private ArrayList AddBin(ArrayList bin, byte[] number)
        {
            bin.AddRange(number);
            return bin;
        }
        /// <summary>
        /// Single quotes are turned into double quotes before UTF-8 encoding; bytes beyond length
        /// are dropped, and shorter text is padded with zeros.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, string str, byte length)
        {
            byte[] tempbin = new byte[length];
            str = str.Replace('\'', '\"');
            byte[] strencd = System.Text.Encoding.UTF8.GetBytes(str);
            for (int i = 0; i < length && i < strencd.Length; i++)
            {
                tempbin[i] = strencd[i];
            }
            bin.AddRange(tempbin);
            return bin;
        }
        /// <summary>
        /// Each comma-separated piece must parse as a number from 0 to 255 for Convert.ToByte;
        /// pieces past length are ignored.
        /// </summary>
        private ArrayList AddBin(ArrayList bin, string str, byte length, bool isEnum)
        {
            byte[] tempbin = new byte[length];
			
			string[] tempbin1 = str.Split(new char[] { ',' });
			for (int i = 0; i < length && i < tempbin1.Length; i++)
            {
                tempbin[i] = Convert.ToByte(tempbin1[i]);
            }
            bin.AddRange(tempbin);
            return bin;
        }
        private ArrayList AddBinEmpty(ArrayList bin, byte length)
        {
            byte[] tempbin = new byte[length];
            bin.AddRange(tempbin);
            return bin;
        }
        
        private void ReadBin(ref ArrayList bin, ref byte number)
        {
            // The element must be a boxed byte, as the AddBin overloads produce; the value is
            // removed once it is read, so the next field is at index 0.
            number = (byte)bin[0];
            bin.RemoveAt(0);
        }
        private void ReadBin(ref ArrayList bin, ref ushort number)
        {
            number = (ushort)((byte)bin[0] + ((byte)bin[1]) * 256);
            bin.RemoveRange(0, 2);
        }
        private void ReadBin(ref ArrayList bin, ref uint number)
        {
            number = (uint)((byte)bin[0] + ((byte)bin[1]) * 256 +
                ((byte)bin[2]) * 65536 + ((byte)bin[3]) * 16777216);
            bin.RemoveRange(0, 4);
        }
        private void ReadBin(ref ArrayList bin, ref EnkmStructur.Tcsd_gprs number)
        {
            // Each flag is one bit of the same byte, in the bit order GetTcsd_gprs packs them.
            number.csd_gprs = (byte) (((byte)bin[0]) & 0x01);
            number.enable_skvRez_or_104 = (byte) ((((byte)bin[0]) >> 1) & 0x01);
            number.enable_GSM_to_485 = (byte) ((((byte)bin[0]) >> 2) & 0x01);
            number.enable_directGSM_485 = (byte) ((((byte)bin[0]) >> 3) & 0x01);
            number.enable_Flash_progamming_from_GSM = (byte) ((((byte)bin[0]) >> 4) & 0x01);
            bin.RemoveAt(0);
        }
        private void ReadBin(ref ArrayList bin, ref string str, byte length)
        {
            str = "";
            // Decodes only the first length bytes and then drops every NUL character, which
            // removes the zero padding written by AddBin.
            str += System.Text.Encoding.UTF8.GetString((byte[])bin.ToArray(Type.GetType("System.Byte")) , 0, length);
            str = str.Replace("\0", "");
            bin.RemoveRange(0, length);
        }
        private void ReadBin(ref ArrayList bin, ref string str, ref byte n, byte length, bool isEnum)
        {
            str = "";
            // Only the first n bytes become text, e.g. n = 3 and bytes 01 03 00 give "1,3,0"; a
            // zero n gives an empty string.
            for (int i = 0; i < n; i++)
            {
                str += bin[i].ToString();
                if (i + 1 != n)
                    str += ",";
            }
            bin.RemoveRange(0, length);
        }
        private void ReadBinEmpty(ref ArrayList bin, byte length)
        {
            bin.RemoveRange(0, length);
        }

        /// <summary>
        /// Adds the data as 16-bit little-endian words, keeps the low 32 bits, then inverts all
        /// bits. For bytes 01 02 03 04 the sum is 0x0201 + 0x0403 = 0x0604, inverted 0xFFFFF9FB,
        /// returned as FB F9 FF FF.
        /// </summary>
        public ArrayList flash_CRC(ArrayList bin)
        {
            ArrayList tempbin = new ArrayList();

            int[] s;
            uint crc = 0;
            byte[] Data = new byte[4];

            int i = 0;

            s = new int[bin.Count / 2];
            i = 0;
            // Bytes are paired as low then high, so this loop reads bin[i + 1] and expects an even
            // number of bytes.
            for (; i < bin.Count; i += 2)
                s[i / 2] = Convert.ToByte(bin[i + 1]) * 256 + Convert.ToByte(bin[i]);
            i = 0;
            for (; i < s.Length; i++)
                crc = Convert.ToUInt32(crc + s[i] & 0xFFFFFFFF);

            crc = Convert.ToUInt32(0xFFFFFFFF ^ crc);
            crc = Convert.ToUInt32(crc & 0xFFFFFFFF);

            AddBin(tempbin, crc);
            return tempbin;
        }

        private bool compare_CRC(ArrayList crc1, ArrayList crc2)
        {
            bool goodCRC = true;
            // All four bytes are compared; any single difference makes the result false.
            for (int i = 0; i < 4; i++)
            {
                if ((byte)crc1[i] != (byte)crc2[i])
                    goodCRC = false;
            }
            return goodCRC;
        }
        #endregion
    }
}
