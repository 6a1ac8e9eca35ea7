/*
 * Converts firmware images between S-record text (S3 lines with 32-bit addresses) and a flat byte
 * list, and declares the structure types used for device configuration. HexStructur.ReadHex parses
 * a file into the shared data list and decodes a version number from its first four bytes.
 * CreateHex takes a byte list, decodes the same version, picks the load address from it and writes
 * the bytes back as S3 records, using CRC for each line's checksum. flash_CRC computes a separate
 * 32-bit sum over a byte list. EnkmStructur only nests plain data structs, and Version is the one
 * HexStructur fills. The version, subversion, data and startAdress fields are shared state that
 * each call overwrites, and errors are reported to the user through message boxes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;

namespace Enkms.Structurs
{
	/// <summary>
	/// Holds one firmware image as a flat byte list, together with the version decoded from its
	/// first four bytes and the start address used when writing it out.
	/// </summary>
	public class HexStructur
	{
		
		/// <summary>
		/// Raw 32-bit version word, assembled little-endian from data[0..3] by ReadHex and
		/// CreateHex.
		/// </summary>
		public UInt32 version ;
		/// <summary>
		/// Load address of the first S3 record written by CreateHex; it is advanced by 16 after
		/// each full record, so after a call it no longer holds the starting value.
		/// </summary>
		public UInt32 startAdress ;
		/// <summary>
		/// Decimal breakdown of version; it is also the storage that both GetVersion overloads fill
		/// and return.
		/// </summary>
		public EnkmStructur.Version subversion;
		/// <summary>
		/// Image bytes as boxed values in file order; ReadHex stores bytes, while CreateHex keeps
		/// the caller's list and converts each element with Convert.ToUInt32.
		/// </summary>
		public ArrayList data;

		public HexStructur()
		{
			// subversion is a struct, so this only zeroes it; data stays null until ReadHex or
			// CreateHex assigns it.
			this.subversion = new EnkmStructur.Version();
		}

		/// <summary>
		/// Splits a decimal version number into digit groups: ver_proshivka takes the last three
		/// digits, subver_microprogramms digits 4 and 5, ver_microprogramms digits 6 to 8, and
		/// id_device everything above. Example: 200201007 gives 2, 2, 1 and 7. Version is a struct,
		/// so the returned value is a copy that later calls do not change.
		/// </summary>
		public EnkmStructur.Version GetVersion(UInt32 ver)
		{
			this.subversion.id_device = ver / 100000000;
			this.subversion.ver_microprogramms = (ver / 100000) % 1000;
			this.subversion.subver_microprogramms = (ver / 1000) % 100;
			this.subversion.ver_proshivka = ver % 1000;
			return this.subversion;
		}

		public EnkmStructur.Version GetVersion(string ver)
		{
			string[] s = ver.Split('.');
			this.subversion.id_device = Convert.ToByte(s[0]);
			this.subversion.ver_microprogramms = Convert.ToByte(s[1]);
			this.subversion.subver_microprogramms = Convert.ToByte(s[2]);
			this.subversion.ver_proshivka = Convert.ToByte(s[3]);
			return this.subversion;
		}
		
		/// <summary>
		/// Reads the file line by line and keeps only S3 lines; every data byte is appended to a
		/// fresh data list in file order, and afterwards version and subversion are decoded from
		/// the first four bytes.
		/// </summary>
		public void ReadHex (string path)
		{
			Int32 a;
			Int32 strCounter = 0;
			this.data = new ArrayList();
			StreamReader sr = new StreamReader(path);
			try
			{
				Byte dlina = 0x00;
				Byte Chek = 0x00;
				while (!sr.EndOfStream)
				{
					Byte C = 0x00;
					// Spaces are stripped before parsing, so fields are found by fixed character
					// positions in the compacted line: the count at 2, the address at 4 to 11 and
					// the data from 12.
					string line = sr.ReadLine().Replace(" ","");
					if (line != "")
					{
						if (line.Substring(0, 2) == "S3")
						{
							// The count byte covers the four address bytes, the data and the
							// checksum byte, so a line with count 0x15 (21) carries 16 data bytes
							// and its checksum sits at character 2*21+2 = 44.
							dlina =Convert.ToByte(line.Substring(2, 2),16);
							// The running checksum starts with the count and the four address
							// bytes, and each sum is reduced to its low byte.
							C+=Convert.ToByte(dlina + Convert.ToByte(line.Substring(4, 2),16)
								+ Convert.ToByte(line.Substring(6, 2),16)  + Convert.ToByte(line.Substring(8, 2),16)
								+ Convert.ToByte(line.Substring(10, 2),16) & 0xFF);
							a = Convert.ToByte(line.Substring(4, 2),16) * 16777216 + Convert.ToByte(line.Substring(6, 2),16)
								* 65536 + Convert.ToByte(line.Substring(8, 2),16)  * 256 + Convert.ToByte(line.Substring(10, 2),16);
							// Data occupies the characters from 12 up to the checksum field, which
							// is count minus 5 bytes.
							for (int x=12; x<(2*dlina+2); x+=2)
							{
								this.data.Add(Convert.ToByte(line.Substring(x, 2),16));
								C =Convert.ToByte(C + Convert.ToByte(line.Substring(x, 2),16) & 0xFF);
							}
							Chek = Convert.ToByte(line.Substring(2*dlina+2, 2),16);
							// The expected checksum is the one's complement of the low byte of the
							// sum, the same rule CRC applies when writing.
							C =Convert.ToByte((0xFF - C) & 0xFF);
							strCounter++;
							// On a mismatch the user sees the line number, counting only S3 lines,
							// and reading stops; the bytes gathered so far are still used for the
							// version below.
							if (Chek != C)
							{
								MessageBox.Show("Ошибка CRC в НЕХ-файле (" + strCounter.ToString() + "-строка)"
									,"Ошибка"							,MessageBoxButtons.OK, MessageBoxIcon.Error);
								break;
							}
						}
					}
				}
				// The version is read little-endian from the first four image bytes; if fewer than
				// four were read, the ArrayList indexer throws and the exception leaves the method
				// after the reader is disposed.
				this.version = Convert.ToUInt32(Convert.ToUInt32(data[0]) + Convert.ToUInt32(data[1])* 256 + Convert.ToUInt32(data[2]) * 65536 + Convert.ToUInt32(data[3]) * 16777216);
				this.subversion.ver_proshivka = this.version % 1000;
				this.subversion.subver_microprogramms = (this.version/1000) % 100;
				this.subversion.ver_microprogramms = (this.version / 100000) % 1000;
				this.subversion.id_device = this.version / 100000000;
			}
			finally
			{
				// The reader is disposed even when parsing throws, for example on a malformed hex
				// pair or on a non-empty line shorter than two characters.
				if (sr!= null) sr.Dispose();
			}
		}

		/// <summary>
		/// Writes al as S3 records to path, and a null list returns without writing anything. The
		/// list itself becomes this object's data, so this object and the caller share the same
		/// ArrayList.
		/// </summary>
		public void CreateHex (ArrayList al, string path)
		{
			if (al == null) return ;
			this.data = al;
			try
			{
				// Same little-endian version decoding as ReadHex; errors here, such as a list
				// shorter than four elements, are only reported, and writing still goes ahead.
				this.version = Convert.ToUInt32 (Convert.ToUInt32(data[0]) + Convert.ToUInt32(data[1])* 256 + Convert.ToUInt32(data[2]) * 65536 + Convert.ToUInt32(data[3]) * 16777216);
				this.subversion.ver_proshivka = this.version % 1000;
				this.subversion.subver_microprogramms = (this.version/1000) % 100;
				this.subversion.ver_microprogramms = (this.version / 100000) % 1000;
				this.subversion.id_device = this.version / 100000000;
				// Start address by version: microprogram 0 gives 0x6C00 with subversion 1 and
				// 0x8014000 with subversion 2; microprogram 2 gives 0x8014000 with subversion 1 or
				// 2 and 0x800C000 with subversion 3. Any other pair leaves startAdress at whatever
				// it already holds.
				if (this.subversion.ver_microprogramms == (uint)0x00)
				{
					if (this.subversion.subver_microprogramms == (uint)0x01) this.startAdress = (uint)0x6C00;
					else if (this.subversion.subver_microprogramms == (uint)0x02) this.startAdress = (uint)0x8014000;
				}
				else if (this.subversion.ver_microprogramms == (uint)0x02)
				{
					if (this.subversion.subver_microprogramms == (uint)0x01) this.startAdress = (uint)0x8014000;
					if (this.subversion.subver_microprogramms == (uint)0x02) this.startAdress = (uint)0x8014000;
					if (this.subversion.subver_microprogramms == (uint)0x03) this.startAdress = (uint)0x800C000;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show( String.Format("При подготовке к формированию HEX-файла произошла ошибка ({0})", ex)  
					,"Ошибка"							,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			try 
			{
				StreamWriter sw;
				try
				{
					// If the target cannot be opened, output goes to a fixed file under the
					// application's startup folder instead; if that also fails, the outer catch
					// reports it.
					sw = new StreamWriter(path);
				}
				catch
				{
					sw = new StreamWriter( Application.StartupPath + @"\Версии ЭНКМ\Edit\output.hex");
					path = Application.StartupPath + @"\Версии ЭНКМ\Edit\output.hex";
				}
				// The using block disposes the writer, whichever of the two streams was opened.
				using(StreamWriter writer = sw) 
				{ 
					UInt32 len = 0;
					String str = "15";
					String strData = "";

					str += System.Convert.ToString(this.startAdress, 16).PadLeft(8, '0').ToUpper();
					for(int i = 0; i < data.Count; i++) 
					{
						len++;
						strData += Convert.ToString(Convert.ToByte(Convert.ToUInt32(data[i]) & 0xFF), 16).PadLeft(2, '0').ToUpper();
						// The record header is rebuilt for every byte: a count of len + 5 (the
						// data plus four address bytes and one checksum byte), followed by the
						// eight-digit address.
						str = System.Convert.ToString(len + 5, 16).PadLeft(2, '0').ToUpper() + System.Convert.ToString(this.startAdress, 16).PadLeft(8, '0').ToUpper();  
						// Each full record of 16 bytes is flushed and the address advances by 16.
						// Example: 20 bytes from 0x8014000 give an S315 line at 08014000 with 16
						// bytes, then an S309 line at 08014010 with the last 4.
						if(len == 16) 
						{
							str += strData; 
							str += CRC(str);
							// The checksum covers the count, address and data but not the "S3"
							// prefix, which matches what ReadHex checks.
							writer.WriteLine(("S3" + str).ToString().Replace(" ","").ToUpper());
							strData = "";
							this.startAdress += len;
							len = 0;
						}
						else if(i == data.Count - 1)
						{
							// The last partial record is flushed here; when the byte count is an
							// exact multiple of 16, the branch above has already written it, so no
							// empty record appears.
							str += strData; 
							str += CRC(str);
							writer.WriteLine(("S3" + str).ToString().Replace(" ","").ToUpper());
						}
					}
				}
			}
			catch(Exception ex) 
			{
				MessageBox.Show( String.Format("При формировании HEX-файла произошла ошибка ({0})", ex)  
					,"Ошибка"							,MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns the S-record checksum of a hex string as two upper-case hex digits. Byte pairs
		/// are summed and the low byte of 0xFFFFFFF minus the sum is taken, which equals 0xFF minus
		/// the low byte of the sum. Example: "0500006C00" sums to 0x71 and gives "8E".
		/// </summary>
		public string CRC(string s)
		{
			short[]  b;
			Int32 temp = 0;
			// Colons and spaces are removed first; what remains must be an even number of hex
			// digits, or Substring throws on the last odd character.
			s = s.Replace(":", "");
			s = s.Replace(" ", "");                    
			b= new short[s.Length / 2];
			for (int i = 0; i < s.Length; i += 2) b[i / 2] = Convert.ToInt16(s.Substring(i, 2), 16);   
			for (int i = 0; i < b.Length; i++) temp += b[i];
			temp = Convert.ToByte(0xFFFFFFF - temp & 0xFF);
			s = Convert.ToString(temp, 16).PadLeft(2, '0').ToUpper();
			return s;
		}

		/// <summary>
		/// Sums the first N bytes of ar as little-endian 16-bit words modulo 2^32, flips every bit
		/// and returns the result as four little-endian bytes. Example: 01 02 03 04 gives words
		/// 0x0201 and 0x0403, sum 0x0604, complement 0xFFFFF9FB and bytes FB F9 FF FF.
		/// </summary>
		public byte[] flash_CRC(ArrayList ar, int N)
		{
			int[] b;
			uint _len = 0;
			byte[] ret = new byte[4];
			byte[] temp_byte = null;
			int i=0;
			try
			{
				b= new int[N / 2];
				for (i = 0; i < N; i += 2) b[i / 2] = Convert.ToByte(ar[i+1])*256 + Convert.ToByte(ar[i]);
				// Masking the long sum with 0xFFFFFFFF keeps it inside UInt32 range, so the total
				// wraps instead of making Convert.ToUInt32 throw.
				for (i = 0; i < b.Length; i++) _len = Convert.ToUInt32(_len + b[i] & 0xFFFFFFFF);
				_len = Convert.ToUInt32(0xFFFFFFFF ^ _len);
				_len = Convert.ToUInt32(_len & 0xFFFFFFFF);
				temp_byte = break_int(_len,4);
				ret[0] = temp_byte[0];
				ret[1] = temp_byte[1];
				ret[2] = temp_byte[2];
				ret[3] = temp_byte[3];
			}
			catch{}
			return ret;
		}

		/// <summary>
		/// Возвращает буфер из 4 байт преобразованных из типа Int32
		/// </summary>
		/// <param name="temp"> Необходимый int для преобразования </param>
		/// <param name="s"> количество байт в буфере</param>
		/// <returns>возвращает буфер из байт </returns>
		private byte[] break_int (int temp, int s)
		{
			// Splits temp into s bytes, lowest byte first; any s outside 1 to 4 returns null.
			byte[] cur = null;
			if (s == 1) cur = new byte[1]{Convert.ToByte(temp &(0xFF))};
			else if (s == 2) cur = new byte[2]{Convert.ToByte(temp &(0xFF)), Convert.ToByte((temp & 0xFF00) / 0x100)};
			else if (s == 3) cur = new byte[3]{Convert.ToByte(temp &(0xFF)), Convert.ToByte((temp & 0xFF00) / 0x100), Convert.ToByte((temp & 0xFF0000) / 0x10000)};
			else if (s == 4) cur = new byte[4]{Convert.ToByte(temp &(0xFF)), Convert.ToByte((temp & 0xFF00) / 0x100), Convert.ToByte((temp & 0xFF0000) / 0x10000), Convert.ToByte((temp & 0xFF000000) / 0x1000000)};
			return cur;
		}

		/// <summary>
		/// Возвращает буфер из 4 байт преобразованных из типа UInt32
		/// </summary>
		/// <param name="temp"> Необходимый uint для преобразования </param>
		/// <param name="s"> количество байт в буфере</param>
		/// <returns>возвращает буфер из байт </returns>
		private byte[] break_int(uint temp, int s)
		{
			// Same little-endian split for an unsigned value; flash_CRC calls it with s = 4.
			byte[] cur = null;
			if (s == 1) cur = new byte[1]{Convert.ToByte(temp &(0xFF))};
			else if (s == 2) cur = new byte[2]{Convert.ToByte(temp &(0xFF)), Convert.ToByte((temp & 0xFF00) / 0x100)};
			else if (s == 3) cur = new byte[3]{Convert.ToByte(temp &(0xFF)), Convert.ToByte((temp & 0xFF00) / 0x100), Convert.ToByte((temp & 0xFF0000) / 0x10000)};
			else if (s == 4) cur = new byte[4]{Convert.ToByte(temp &(0xFF)), Convert.ToByte((temp & 0xFF00) / 0x100), Convert.ToByte((temp & 0xFF0000) / 0x10000), Convert.ToByte((temp & 0xFF000000) / 0x1000000)};
			return cur;
		}
	}

	/// <summary>
	/// Groups the configuration data types as nested structs; the class itself holds no data.
	/// </summary>
	public class EnkmStructur
	{
		public EnkmStructur()
		{
		}

		#region Структуры общие для всех ЭНКМов
		/// <summary>
		/// структура версии ПО (содержит id прибора, версии микропрограмм 
		/// и версию прошивки)
		/// </summary>
		public struct Version
		{
			/// <summary>
			/// Filled from the decimal digits of a version number by HexStructur; from a 32-bit
			/// word, id_device is at most 42, ver_microprogramms at most 999, subver_microprogramms
			/// at most 99 and ver_proshivka at most 999.
			/// </summary>
			public uint id_device;
			public uint ver_microprogramms;
			public uint subver_microprogramms;
			public uint ver_proshivka;
		}
		#endregion

		#region Структуры из файла set_ent
		public struct TDevice
		{
			public byte port; 
			public byte timeout_after_receive; 
			public byte disable_opros; 
			public byte disable_synh; 
		}

		public struct TEnableDisable
		{
			public ushort enable_TU; 
			public ushort enable_programming; 
			public ushort enable_synh_time; 
			public ushort enable_sverhadaptive; 
			public ushort res; 
			public ushort NT; 
			public ushort IV; 
			public ushort adr; 
			public ushort group; 
		}

		public struct Ttime_refresh
		{
			public ushort time_refresh; 
			public ushort res; 
			public ushort main; 
			public ushort daylight; 
		}
		public struct Tprogramming_Wismo
		{
			public byte default_state; 
			public byte close_soket; 
			public ushort timeout_hour; 
			/// <summary>
			/// An array field makes this struct hold a reference, so copying a Tprogramming_Wismo
			/// gives two copies that share one command_doing array.
			/// </summary>
			public Byte[] command_doing; 
		}

		#region структура descr_current_and_old		

		public struct Tchanel_descriptor
		{
			public byte absolut_adaptiv_algoritm; 
			public byte relative_adaptiv_algoritm; 
			public byte limit_adaptiv_algoritm; 
			public byte periodic_algoritm; 
			public byte request_100_101_enabled;
			public byte background_algoritm;
		}

		public struct Tgroup_common_descriptor
		{
			public ushort amount_parameters; 
			public byte type; 
			public byte sign; 
		}

		public struct Tstandart_group_composition 
		{ 
			public byte amount; 
			/// <summary>
			/// Copying this struct copies only the reference to member, so the copies share one
			/// list.
			/// </summary>
			public ArrayList member; 
		}
		public struct Textended_group_composition
		{
			public byte amount;
			public ArrayList member; 
		}
		#endregion структура descr_current_and_old

		public struct Tgroup
		{
			public ushort delta_absolut; 
			public ushort delta_relative; 
			public ushort upper_bound; 
			public ushort lower_bound; 
			/// <summary>
			/// Nested by value, so copying a Tgroup copies time_transmit, while the TI array stays
			/// shared.
			/// </summary>
			public Ttime_transmit time_transmit; 
			public Byte[] TI; 
		}
		public struct Ttime_transmit
		{
			public byte minute; 
			public byte shift; 
		}
		public struct TInternal_measurement
		{
			public UInt16[] adr_internalTC; 
			public UInt16[] adr_internal_current; 
			public float[] current_koeff; 
			public byte TI_current; 
			public byte relative_delta; 
			public ushort absolut_delta; 
			public ushort retransmit_time_TI; 
			public ushort retransmit_time_TC; 
		}
		/// <summary>
		/// структура начального адреса конфигурации, запись назначения конфигурации.
		/// </summary>
		public struct Tadress
		{ 
			public ushort parameters; 
			public ushort group; 
		}
		#endregion

		#region структуры из файла inf
		public struct TMessage
		{
			public TAnswer Mess; 
			public Tnew_status new_status; 
			public byte message_timeout; 
		}
		public struct TMessage_3_3
		{
			public TAnswer Mess; 
			public byte new_status; 
			public short message_timeout; 
		}

		public struct TCommand
		{
			public byte command_length; 
			public string command_send; 
			public byte index_in_command; 
			public byte count_to_reset; 
			public byte command_timeout; 
			/// <summary>
			/// A copy of a TCommand shares this array with the original.
			/// </summary>
			public Tselect_state_sokets[] select_next_state; 
		}
		public struct TCommand_3_3
		{
			public byte command_length; 
			public string command_send; 
			public byte count_to_reset; 
			public Int16 command_timeout; 
			public Tselect_state_sokets_3_3[] select_next_state; 
		}
		public struct TCommand_old
		{ 
			public uint command_timeout; 
			public byte command_length; 
			public string command_send; 
		}

		public struct TAnswer
		{
			public byte answer_length; 
			public string answer_rec; 
			public byte index_in_answer;
		}
		public struct TAnswer_3_3
		{
			public byte answer_length; 
			public string answer_rec; 
		}
		public struct TAnswer_old
		{
			public byte answer_numb; 
			public string answer_command; 
			public uint answer_timeout; 
			public byte answer_length; 
			public string answer_rec; 
			public byte absolut_answer; 
		}
		public struct Tnew_status
		{
			public byte new_state_GPRS; 
			public byte new_state_GPRS_actual; 
			public byte new_state_sokets; 
			public byte new_state_sockets_actual; 
			public byte select_sokets; 
			public byte new_index104; 
			public byte new_index104_actual; 
		}
		public struct Tselect_state_sokets
		{
			public byte num_answer; 
			public byte time_to_next_command; 
			public ushort time_soket_stop; 
			public Tnew_status new_status; 
		}
		public struct Tselect_state_sokets_3_3
		{
			public byte num_answer; 
			public ushort time_to_next_command; 
			public byte new_status; 
		}
		#endregion

		#region структуры из файла con
		// 2.6 б
		public struct Tadj_tx_element
		{ 
			/// <summary>
			/// The group compositions are embedded by value, but the member lists inside them are
			/// shared references.
			/// </summary>
			public Textended_group_composition adaptive_composition; 
			public Textended_group_composition background_composition; 
			public Textended_group_composition periodic_composition; 

			public UInt16 amount_100_group; 
			public Textended_group_composition common100_composition; 
			public Tstandart_group_composition[] group_100; 

			public UInt16 amount_101_group; 
			public Tstandart_group_composition[] group_101; 
		}
		#endregion
		
		#region структуры из файла ePlate
		//general
		public struct THardware_config
		{
			public ushort set_GPS; 
			public ushort set_RTC_and_FRAM; 
			public ushort set_ethernet; 
			public ushort set_PLC ;
			public ushort set_RF433; 
			public ushort set_485_second; 
			public ushort set_TC; 
			public ushort set_current; 
			public ushort set_two_current; 
		}

		//internalConnect
		public struct Ttime_refresh_26_3_1
		{
			public ushort res; 
			public ushort enable_synh_without_GPS; 
			public ushort send_synh_on_port1; 
			public ushort send_synh_on_port2; 
			public ushort Uart1_485_even; 
			public ushort Uart2_485_even; 
		}
		public struct Ttime_refresh_3_3
		{
			public ushort time_refresh; 
			public ushort res; 
		}
		public struct TDevice3_3
		{
			public byte port; 
			public byte res1; 
			public byte commercial_synh; 
			public byte res2;
			public byte disable_opros; 
			public byte disable_synh; 
		
		}
		public struct TEnableDisable3_3
		{
			public byte enable_TU; 
			public byte enable_programming; 
			public byte enable_synh_time; 
			public byte enable_sverhadaptive; 
			public byte overwrite_default_port; 
			public byte active_socket; 
			public byte NT; 
			public byte IV; 
			public byte adr; 
			public byte group; 
			public byte select_protocol;
			public byte disable_socket;
			public byte compress_adress;
			public byte Select_eth_port;
			public byte close_afte10min_of_silence;
			public byte send_Busy;
			public byte Disable_background_TI;
			public byte Disable_background_TC;
		}
		//AnotherTables
		public struct Tprogramming_Wismo_3_3
		{
			public byte PPP_state; 
			public byte RING_state; 
			public byte close_soket; 
			public byte wait_Ring_state; 
			public ushort timeout_min; 
			public Byte[] command_doing; 
		}
		public struct Tgroup_descriptor
		{
			public Tgroup_common_descriptor common_descriptor; 
			public Tchanel_descriptor[] chanel_descriptor; 
		}
		public struct Tgroup_descriptor3_3
		{
			public Tgroup_common_descriptor common_descriptor; 
			public Tchanel_descriptor[] chanel_descriptor;  
			public string GroupName; 
		}
		//exData and coutries
		public struct Theading_device
		{
			public byte port; 
			public byte type_device;
			public byte param_number; 
			public ushort address_device; 
			public Byte[] password; 
			
			public Tadress[] convert_table; 
		}
		public struct Theading_device26_3_1
		{
			public TDevice port; 
			public ushort address_device; 
			public ushort TC_start_adr; 
			public ushort TI_start_adr; 
			public ushort TU_start_adr; 
			
			public ushort[] convert_table; 
		}
		public struct Theading_device3_3
		{
			public TDevice3_3 port; 
			public byte type_device; 
			public ushort address_device; 
			public Byte[] password; 

			public Tadress[] convert_table; 
		}
		//CSD_GPRS
		public struct Tcsd_gprs
		{
			public byte csd_gprs;
			public byte enable_skvRez_or_104;
			public byte enable_GSM_to_485;
			public byte enable_directGSM_485;
			public byte enable_Flash_progamming_from_GSM;
			public byte transparent_mode_485_GSM;
		}
		public struct Thead_chanel
		{
			public ushort chanel_address; 
			public TEnableDisable enable; 
		}
		public struct Thead_chanel_3_3
		{
			public uint enable_IP;
			public ushort port; 
			public ushort chanel_address;
			public TEnableDisable3_3 enable; 
		}
		public struct Tcsd_gprs3_3
		{
			public byte select0506_skvoznoi;
			public byte enable_104;
			public byte enable_GSM_to_485;
			public byte enable_directGSM_485;
			public byte enable_log_ppp_packets;
			public byte enable_log_IPppp_packets;
		}

		//PING
		public struct TPing
		{ 
			public uint enable_PING; 
			public uint ping_time; 
			public uint ping_wait_time; 
			public uint unanswer_ping; 
			public uint progressive_reset; 
			public uint reset_time; 
			public uint PING_adr; 
		}
		#endregion

	}
}
