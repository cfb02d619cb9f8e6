namespace lib.message
{
	/// <summary>A value of a marshalled call (an element of an ArrayMessage).</summary>
	public interface IMarshalableMessage
	{
	}
}
