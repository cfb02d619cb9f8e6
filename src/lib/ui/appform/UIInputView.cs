namespace lib.ui.appform
{
	/// <summary>The fields of the row a screen's data-set control edits (its master row), by column.</summary>
	public class UIInputView
	{
		private UIDataSetControl m_control;

		public UIInputView(UIDataSetControl a_control)
		{
			m_control = a_control;
		}

		public UIFieldView GetFieldView(string a_column)
		{
			return new UIFieldView(m_control, a_column);
		}
	}
}
