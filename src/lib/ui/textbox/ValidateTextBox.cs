using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using lib.component.validator;

namespace lib.ui.textbox
{
	/// <summary>
	/// A text box checked by its validators: while its text fails one, the validator's error
	/// message is shown beside it, until the text is valid or HideInvalidText hides it.
	/// </summary>
	public class ValidateTextBox : TextBox
	{
		private List<DataRegexValidator> m_validators = new List<DataRegexValidator>();
		private ErrorProvider m_error = new ErrorProvider();

		public List<DataRegexValidator> Validators
		{
			get { return m_validators; }
		}

		public bool IsValid
		{
			get { return getFailedValidator() == null; }
		}

		public void HideInvalidText()
		{
			m_error.SetError(this, "");
		}

		private DataRegexValidator getFailedValidator()
		{
			foreach (DataRegexValidator l_validator in m_validators)
			{
				if (!l_validator.isValid(Text))
				{
					return l_validator;
				}
			}
			return null;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			DataRegexValidator l_failed = getFailedValidator();
			m_error.SetError(this, l_failed == null || Text.Length == 0 ? "" : l_failed.ErrorMessage);
			base.OnValidating(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_error.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
