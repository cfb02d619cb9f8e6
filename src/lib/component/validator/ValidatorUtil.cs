using System;
using System.Windows.Forms;
using lib.ui.textbox;

namespace lib.component.validator
{
	/// <summary>Gives the validating text boxes (ValidateTextBox) their validators.</summary>
	public class ValidatorUtil
	{
		/// <summary>A validator of the text against a regular expression (DataRegexValidator).</summary>
		public const string validator_Expression = "Expression";

		public static void addValidator(TextBox a_box, string a_kind)
		{
			if (a_kind == validator_Expression)
			{
				((ValidateTextBox)a_box).Validators.Add(new DataRegexValidator());
			}
		}
	}
}
