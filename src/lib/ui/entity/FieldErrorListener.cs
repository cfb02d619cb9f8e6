namespace lib.ui.entity
{
	/// <summary>Told that field a_field refused a value, and why.</summary>
	public delegate void FieldErrorListener(string a_field, string a_message);
}
