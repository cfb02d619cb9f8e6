
namespace obmeno.constant
{
	/// <summary>
	/// A yes/no flag as the order rows hold it.
	/// </summary>
	public enum EnumBoolean
	{
		N,
		Y
	}
}
