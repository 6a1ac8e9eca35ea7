/*
 * Builds and parses frames of the device serial protocol. Every constructor passes its arguments
 * to BuildPacket. That method sizes the frame by function code and writes a fixed header. For
 * codes above 1 it adds a scrambled serial number, an address and a payload, then finishes with a
 * 16-bit CRC from ProtocolEnkmCalculation. GetBytes returns that buffer. ReadPacket fills
 * function, length and data from a received buffer without touching packet.
 */
using System; 
using System.Collections;
using Transport.RS232.Protocol.ProtocolEnkm;

namespace Transport.RS232.Protocol.ProtocolEnkm
{
	/// <summary>
	/// Класс PacketEnkm является классом-оболочкой для команд протокола ЭНКМ
	/// </summary>
	public class PacketEnkm : IPacket
	{
		byte[] data;
		byte[] packet;
		byte length;
		byte function;
		/// <summary>
		/// Two preamble bytes placed at the start of every frame.
		/// </summary>
		byte[] startByte = new byte[]{0x05,0x64}; 
		byte[] crc  = new byte[2];

		public PacketEnkm(byte function)
		{
			BuildPacket(function, 0x00, (uint)0x00, null);
		}
		public PacketEnkm(Command function)
		{
			BuildPacket(function.Code, 0x00, (uint)0x00, null);
		}
		public PacketEnkm(byte function, uint seriynik)
		{
			BuildPacket(function, seriynik, (uint)0x00, null);
		}
		public PacketEnkm(Command function, uint seriynik)
		{
			BuildPacket(function.Code, seriynik, (uint)0x00, null);
		}
		public PacketEnkm(byte function, uint seriynik, uint adr, byte[] data)
		{
			BuildPacket(function, seriynik, adr, data);
		}
		
		public PacketEnkm(byte function, uint seriynik, uint adr, ArrayList arData)
		{
			// ArrayList payloads are always sent as exactly 128 bytes: longer lists are cut and
			// shorter ones are padded with 0xFF. Each element must be a boxed byte, or the cast
			// throws InvalidCastException.
			byte[] data = new byte[128];
			if (arData.Count >= 128)
			{
				for (int i=0; i<128; i++)
				{
					data[i] = (byte)arData[i];
				}
			}
			else
			{
				for (int i=0; i<128; i++)
				{
					if (i < arData.Count) data[i] = (byte)arData[i]; 
					else data[i] = 0xff;
				}
			}
			BuildPacket(function, seriynik, adr, data);
		}
		public PacketEnkm(Command function, uint seriynik, uint adr, byte[] data)
		{
			BuildPacket(function.Code, seriynik, adr, data);
		}
		
		public PacketEnkm(Command function, uint seriynik, uint adr, ArrayList arData)
		{
			// Same 128-byte cut-or-pad rule as the overload that takes a byte code.
			byte[] data = new byte[128];
			if (arData.Count >= 128)
			{
				for (int i=0; i<128; i++)
				{
					data[i] = (byte)arData[i];
				}
			}
			else
			{
				for (int i=0; i<128; i++)
				{
					if (i < arData.Count) data[i] = (byte)arData[i]; 
					else data[i] = 0xff;
				}
			}
			BuildPacket(function.Code, seriynik, adr, data);
		}



		public byte Function
		{
			get{return function;}
		}
		private	void BuildPacket(byte function, uint seriynik, uint adr, byte[] data)
		{
			this.data = data;
			this.function = function;
			// Frame size by function: 0 and 1 give 9 bytes (7 header bytes and 2 CRC bytes), 3
			// gives 17 plus the payload, 4 and 6 give 17, and any other code gives 13 (the header
			// plus 4 serial bytes). Example: code 3 with 128 bytes gives 145.
			if (function>1)
			{
				switch (function)
				{
					case 3://ЗаписьДанных
						packet = new byte[17+data.Length];
						break;
					case 4://ЗапросДанных
						packet = new byte[17];
						break;
					case 6:
						packet = new byte[17];
						break;
					default:
						packet = new byte[13];
						break;
				}
			}
			else packet = new byte[9];

			packet[0] = startByte[0];//Преамбула
			packet[1] = startByte[1];
			// The length field counts everything except the two preamble bytes and the two CRC
			// bytes, for example 13 for a 17-byte frame.
			length = (byte)(packet.Length-4);
			packet[2] = length;//Длина
			packet[3] = (byte)0x00;//Канал
			packet[4] = (byte)0xff;//Тип отправителя
			packet[5] = (byte)0x00;//Адрес отправителя
			packet[6] = function;//Код функции
			if (function>1)//если команда расширенная
			{
				// The serial number goes out in scrambled form, least significant byte first.
				UInt32 XorSeriynik = ProtocolEnkmCalculation.XOR_seriinik(seriynik);
				packet[7] = System.Convert.ToByte(XorSeriynik&0x000000FF);
				packet[8] = System.Convert.ToByte((XorSeriynik & 0x0000FF00)/256);
				packet[9] = System.Convert.ToByte((XorSeriynik & 0x00FF0000)/(256*256));
				packet[10]= System.Convert.ToByte((XorSeriynik & 0xFF000000)/(256*256*256));
				if ((function == 3)||(function == 4))//если запрос или запись данных конфигурации являются расширенными
				{
					packet[11] = System.Convert.ToByte((adr & 0x000000FF));
					packet[12] = System.Convert.ToByte(((adr & 0x0000FF00)/256));
					packet[13] = System.Convert.ToByte(((adr & 0x00FF0000)/(256*256)));
					packet[14] = System.Convert.ToByte(((adr & 0xFF000000)/(256*256*256)));
				}
				else if (function == 6)//если команда с параметром seriinik
				{
					// For code 6, the plain serial number replaces the scrambled one written just
					// above.
					packet[7] = System.Convert.ToByte((seriynik & 0x000000FF));
					packet[8] = System.Convert.ToByte(((seriynik & 0x0000FF00)/256));
					packet[9] = System.Convert.ToByte(((seriynik & 0x00FF0000)/(256*256)));
					packet[10]= System.Convert.ToByte(((seriynik & 0xFF000000)/(256*256*256)));

					packet[11] = System.Convert.ToByte((adr & 0x000000FF));
					packet[12] = System.Convert.ToByte(((adr & 0x0000FF00)/256));
					packet[13] = System.Convert.ToByte(((adr & 0x00FF0000)/(256*256)));
					packet[14]= System.Convert.ToByte(((adr & 0xFF000000)/(256*256*256)));
				}
				for (int i=0; i<(data==null?0:data.Length); i++) packet[15+i] = data[i];//массив параметров
			}
			//считаем CRC
			crc=ProtocolEnkmCalculation.CRC(packet, 2, packet.Length-2);
			// The CRC covers the bytes from the length byte up to the byte before the CRC field,
			// because the third argument is an end index. BitConverter puts the low byte in
			// crc[0], so on a little-endian machine the high byte is stored first.
			packet[packet.Length-2] = crc[1];
			packet[packet.Length-1] = crc[0];
		}
		public byte[] GetBytes()
		{
			return packet;
		}

		public void ReadPacket(byte[] buffer)
		{
			// Takes length from byte 2 and function from byte 6, and copies everything from index
			// 9 to the end into data; the buffer must be at least 9 bytes long, and packet and crc
			// keep their earlier values.
			length = buffer[2];
			function = buffer[6];
			data = new byte[buffer.Length-9];
			for (int i=0; i<(buffer.Length-9); i++) data[i] = buffer[i+9];
		}
	}
}
