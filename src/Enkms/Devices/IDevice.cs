namespace Enkms.Devices
{
	/// <summary>
	/// Структура конфигурации устройства ЭНКМ
	/// </summary>
	public interface IDevice
	{
	}
}
