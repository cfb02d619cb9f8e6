namespace lib.ui.entity
{
	/// <summary>
	/// A field of a view's entity parameters, shown in its control when it has one: its value is checked by
	/// validateListener and a refusal is told to its error listener.
	/// </summary>
	public class EntityField
	{
		private FieldErrorListener m_errorListener;

		public EntityField(string a_name)
		{
			Name = a_name;
		}

		public string Name { get; private set; }

		/// <summary>The control that holds the field's value on the screen (none: the value is kept by the parameters).</summary>
		public System.Windows.Forms.Control control { get; set; }

		/// <summary>Checks each value given to the field; none: every value is taken.</summary>
		public FieldValidateListener validateListener { get; set; }

		/// <summary>Who is told when the field refuses a value.</summary>
		public void setErrorListener(FieldErrorListener a_listener)
		{
			m_errorListener = a_listener;
		}

		/// <summary>Whether a_value is taken; a refusal is told to the error listener.</summary>
		public bool accept(object a_value)
		{
			string l_error = validateListener == null ? null : validateListener(Name, a_value);
			if (l_error != null && m_errorListener != null)
			{
				m_errorListener(Name, l_error);
			}
			return l_error == null;
		}
	}
}
