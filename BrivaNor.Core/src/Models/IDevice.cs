/*
 * Supplies a device identifier string, which StoredData hashes into its DeviceId.
 */
namespace RepeatsApp.Models
{
	public interface IDevice
	{
		string GetId();
	}
}
