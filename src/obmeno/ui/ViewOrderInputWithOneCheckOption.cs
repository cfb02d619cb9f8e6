namespace obmeno.ui
{
	/// <summary>
	/// An order entry confirmation that offers one check option (the credit check dialog imports it
	/// statically); no caller uses a member yet.
	/// </summary>
	public class ViewOrderInputWithOneCheckOption : lib.ui.form.UIFunctionFormView
	{
	}
}
