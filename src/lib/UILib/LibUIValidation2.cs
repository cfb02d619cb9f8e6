using System.ComponentModel;
using System.Windows.Forms;

namespace lib.UILib
{
	/// <summary>
	/// The shared validation of the edit boxes. A box added here keeps the focus while its text is longer
	/// than its MaxLength (MaxLength stops typing only, not text put in by code or by binding), and shows
	/// why beside the box.
	/// </summary>
	public class LibUIValidation2
	{
		private static readonly ErrorProvider s_errorProvider = new ErrorProvider();

		/// <summary>Adds the box to the validation; adding it again changes nothing.</summary>
		public static void AddEditsTo(TextBoxBase a_edit)
		{
			a_edit.Validating -= new CancelEventHandler(edit_Validating);
			a_edit.Validating += new CancelEventHandler(edit_Validating);
		}

		private static void edit_Validating(object sender, CancelEventArgs e)
		{
			TextBoxBase l_edit = (TextBoxBase)sender;
			bool l_tooLong = l_edit.MaxLength > 0 && l_edit.Text.Length > l_edit.MaxLength;
			s_errorProvider.SetError(l_edit, l_tooLong ? "At most " + l_edit.MaxLength + " characters" : "");
			e.Cancel = l_tooLong;
		}
	}
}
