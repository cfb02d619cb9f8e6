
namespace obmeno.constant
{
	/// <summary>
	/// The packages of resource dictionaries.
	/// </summary>
	public enum EnumResourcePackage
	{
		CONFIG_SERVER
	}
}
