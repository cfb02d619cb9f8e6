namespace lib.ui.appform
{
	/// <summary>A column of the row a data-set control edits; DataValue reads and writes it.</summary>
	public class UIFieldView
	{
		private UIDataValue m_value;

		public UIFieldView(UIDataSetControl a_control, string a_column)
		{
			m_value = new UIDataValue(a_control, a_column);
		}

		public UIDataValue DataValue
		{
			get { return m_value; }
		}
	}
}
