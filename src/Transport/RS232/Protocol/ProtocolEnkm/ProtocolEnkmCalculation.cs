/*
 * Holds the protocol's command list and the arithmetic PacketEnkm relies on: a table-driven 16-bit
 * CRC, serial number scrambling and little-endian reading of 32-bit values. All members are
 * static, and both CRC routines index the same table.
 */
using System;

namespace Transport.RS232.Protocol.ProtocolEnkm
{
	/// <summary>
	/// расчетный модуль
	/// </summary>
	public class ProtocolEnkmCalculation
	{
		/// <summary>
		/// Command codes 1 to 11 with their user-facing names; PacketEnkm writes the code into byte
		/// 6 and uses codes 3, 4 and 6 to choose the frame layout.
		/// </summary>
		public static Command GetSerialNumber = new Command(1, "Запросить серийный номер");
		public static Command ClearFlash = new Command(2, "Стереть");
		public static Command WriteDataConfiguration = new Command(3, "Записать данные конфигурации");
		public static Command ReadDataConfiguration = new Command(4, "Получить данные конфигурации");
		public static Command ProgrammingAndReset = new Command(5, "Программирование и ресет");
		public static Command SetSerialNumber = new Command(6, "Записать серийный номер");
		public static Command OrganizationThroughChannel = new Command(7, "Организация сквозного канала");
		public static Command OrganizationFixedThroughChannel = new Command(8, "Организация постоянного сквозного канала");
		public static Command DeorganizationThroughChannel = new Command(9, "Выход из режима сквозного канала");
		public static Command ResetModem = new Command(10, "Перезагрузка модема");
		public static Command ResetController = new Command(11, "Перезагрузка контроллера");

		/// <summary>
		/// Lookup table of 256 entries, indexed by one byte in both CRC and crc_ft3.
		/// </summary>
		public static UInt16[] crctable_ft3 = {
														 0, 40627, 41941, 15718, 55577, 18346, 31436, 58495,
														 11393, 45618, 36692, 4583, 62872, 27435, 22093, 51454,
														 22786, 51121, 64215, 25700, 32795, 7848, 9166, 48509,
														 30083, 60208, 54870, 18661, 44186, 12841, 3919, 37372,
														 45572, 11447, 4561, 36706, 27421, 62894, 51400, 22139,
														 40581, 54, 15696, 41955, 18332, 55599, 58441, 31482,
														 60166, 30133, 18643, 54880, 12831, 44204, 37322, 3961,
														 51079, 22836, 25682, 64225, 7838, 32813, 48459, 9208,
														 64187, 25608, 22894, 51165, 9122, 48401, 32887, 7876,
														 54842, 18569, 30191, 60252, 3875, 37264, 44278, 12869,
														 41913, 15626, 108, 40671, 31392, 58387, 55669, 18374,
														 36664, 4491, 11501, 45662, 22049, 51346, 62964, 27463,
														 18623, 54796, 60266, 30169, 37286, 3861, 12915, 44224,
														 25662, 64141, 51179, 22872, 48423, 9108, 7922, 32833,
														 4541, 36622, 45672, 11483, 51364, 22039, 27505, 62914,
														 15676, 41871, 40681, 90, 58405, 31382, 18416, 55619,
														 27589, 62838, 51216, 22179, 45788, 11375, 4361, 36794,
														 18244, 55799, 58513, 31266, 40541, 238, 15752, 41787,
														 12999, 44148, 37138, 4001, 60382, 30061, 18443, 54968,
														 7750, 33013, 48531, 8992, 51039, 23020, 25738, 64057,
														 55745, 18290, 31252, 58535, 216, 40555, 41741, 15806,
														 62784, 27635, 22165, 51238, 11353, 45802, 36748, 4415,
														 32963, 7792, 8982, 48549, 23002, 51049, 64015, 25788,
														 44098, 13041, 3991, 37156, 30043, 60392, 54926, 18493,
														 37246, 4045, 12971, 44056, 18535, 54996, 60338, 29953,
														 48639, 9036, 7722, 32921, 25830, 64085, 50995, 22912,
														 51324, 22223, 27561, 62746, 4453, 36822, 45744, 11267,
														 58621, 31310, 18216, 55707, 15844, 41815, 40497, 130,
														 9082, 48585, 32943, 7708, 64099, 25808, 22966, 50949,
														 4091, 37192, 44078, 12957, 55010, 18513, 30007, 60292,
														 31352, 58571, 55725, 18206, 41825, 15826, 180, 40455,
														 22265, 51274, 62764, 27551, 36832, 4435, 11317, 45702
													   };
		/// <summary>
		/// Расчет контрольной суммы CRC
		/// </summary>
		/// <param name="buffer"> буфер из которого расчитывается контрольная сумма</param>
		/// <param name="startIndex">индекс которым начинается расчет</param>
		/// <param name="length">длина подсчитываемой контрольной суммы</param>
		/// <returns>Массив из двух байт, в котором хранится кс </returns>
		public static byte[] CRC(byte[] buffer, int startIndex, int length)
		{
			// Bytes are processed most significant bit first: the table index is the high byte of
			// the running CRC XOR the next byte, then the CRC shifts left by 8 and is XORed with
			// the table entry. The loop runs from startIndex up to but not including length, so
			// length is an end index rather than a count, and a length of 0 or 1 returns {0, 0}.
			UInt16 CRC = 0x0000;
			byte data_CRC = 0x00;
			if(length > 1)
			{
				for(int i=startIndex;i<length;i++)
				{ 
					data_CRC = Convert.ToByte(CRC>>8 ^ buffer[i]);
					// The compound shift converts back to UInt16, which drops the bits shifted
					// past 16.
					CRC <<= 8;
					CRC = Convert.ToUInt16(CRC ^ crctable_ft3[data_CRC]);
				}
			}
			// BitConverter orders the two bytes by machine endianness, low byte first on
			// little-endian machines.
			return BitConverter.GetBytes(CRC);
		}
		/// <summary>
		/// Получить XOR_Серийного номера
		/// </summary>
		/// <param name="word">серийный номер</param>
		/// <returns>XOR_серийного номера</returns>
		public static uint XOR_seriinik(UInt32 word)
		{
			// First reverses the bit order of word in five swap steps of 1, 2, 4, 8 and 16 bits;
			// for example, 1 becomes 0x80000000.
			uint temp1, temp2;
			temp1 = word;
			temp1 = ((temp1 & 0x55555555) <<1) + ((temp1 & 0xAAAAAAAA) >>1);
			temp1 = ((temp1 & 0x33333333) <<2) + ((temp1 & 0xCCCCCCCC) >>2);
			temp1 = ((temp1 & 0x0F0F0F0F) <<4) + ((temp1 & 0xF0F0F0F0) >>4);
			temp1 = ((temp1 & 0x00FF00FF) <<8) + ((temp1 & 0xFF00FF00) >>8);
			temp1 = ((temp1 & 0x0000FFFF) <<16) +((temp1 & 0xFFFF0000) >>16);
			int bit;
			uint ft_XDEC = 0x479642FA;
			temp2 = 0;
			// Over 32 rounds, adds word times the constant and subtracts the reversed value times
			// the constant's bitwise complement, shifting both values left by one each round; uint
			// arithmetic wraps modulo 2^32.
			for (bit=0; bit<32; bit++)
			{
				temp2 += word * ft_XDEC;
				temp2 -= temp1 * (ft_XDEC^0xFFFFFFFF);
				word <<= 1;
				temp1 <<= 1;
			}
			return temp2;
		}
		/// <summary>
		/// Считает контрольную сумму для буфера
		/// </summary>
		/// <param name="Data">буфер, в котором хранятся данные из которых надо вычислить контрольную сумму </param>
		/// <param name="DataLen">длинна буфера</param>
		/// <returns>контрольная сумма в виде UInt16</returns>
		public static UInt16 crc_ft3(Byte[] Data, Byte DataLen)
		{
			// Same CRC as the CRC method, but over Data[2] to Data[DataLen-3], which leaves out
			// two leading and two trailing bytes, and the two bytes of the result are swapped.
			// DataLen is a byte, so at most 255 bytes are covered.
			UInt16 CRC = 0x0000;
			Byte data_CRC = 0x00;
    
			if(DataLen>1)
			{
				for(int i=2;i<DataLen - 2;i++)
				{ 
					data_CRC = Convert.ToByte(CRC>>8 ^ Data[i]);
					CRC <<= 8;
					CRC = Convert.ToUInt16(CRC ^ crctable_ft3[data_CRC]);
				}
			}
			return Convert.ToUInt16(((CRC >> 8) & 0x0000FFFF) | ((CRC << 8 ) & 0x0000FFFF));
		}
		/// <summary>
		/// Получить uint по стартовому индексу буфера
		/// </summary>
		/// <param name="buffer">буфер, в котором храняться данные </param>
		/// <param name="startIndex">стартовый индекс</param>
		/// <returns>uint</returns>
		public static uint GetUint(byte[] buffer, int startIndex)
		{
			// Reads four bytes from startIndex as a little-endian uint, so 78 56 34 12 gives
			// 0x12345678; startIndex + 3 must lie inside the buffer.
			return Convert.ToUInt32(buffer[startIndex + 3]) * 16777216 + Convert.ToUInt32(buffer[startIndex + 2]) * 65536
				+ Convert.ToUInt32(buffer[startIndex + 1]) * 256 + Convert.ToUInt32(buffer[startIndex]);
		}
	}
}
