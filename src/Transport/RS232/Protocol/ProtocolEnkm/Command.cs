namespace Transport.RS232.Protocol.ProtocolEnkm
{
	/// <summary>
	/// Команда протокола ЭНКМ: код функции и её описание
	/// </summary>
	public class Command
	{
		public byte Code { get; private set; }
		public string Text { get; private set; }

		public Command(byte code, string text)
		{
			Code = code;
			Text = text;
		}

		public override string ToString()
		{
			return Text;
		}
	}
}
