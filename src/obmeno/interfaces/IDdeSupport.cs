namespace obmeno.interfaces
{
	/// <summary>
	/// A screen that a DDE client (a spreadsheet link) can read values from.
	/// </summary>
	public interface IDdeSupport
	{
		/// <summary>The value of item a_function of the row a_id (a product id), as text.</summary>
		string getDdeString(string a_id, string a_function);
	}
}
