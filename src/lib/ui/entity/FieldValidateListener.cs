namespace lib.ui.entity
{
	/// <summary>Checks a value given to field a_field; returns why it is refused, or null when it is taken.</summary>
	public delegate string FieldValidateListener(string a_field, object a_value);
}
