namespace lib.ui.form
{
	/// <summary>Flags of a lookup field's selectValue.</summary>
	public class UIConst
	{
		/// <summary>Select without raising the value-changed event and without writing the value back.</summary>
		public const int LF_SELECTED_QUIETEVENT_SETVALUE_FALSE = 1;
	}
}
