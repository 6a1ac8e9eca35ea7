namespace Enkms.Devices
{
	/// <summary>
	/// Структура конфигурации ЭНКМ1-РК 
	/// </summary>
	public class Enkm_v0_0_1 : IDevice
	{
		public Enkm_v0_0_1 ()
		{
			Devices.Enkm1_old device;
			device = new Enkm1_old();
		}
	}
}
