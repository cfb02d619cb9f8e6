using System.Windows.Forms;
using lib.ui.appform;

namespace obmeno
{
	/// <summary>
	/// The workspace the user works in: the input box that is the active window now.
	/// </summary>
	public class ActiveWorkspace
	{
		/// <summary>The input box that is the active window, or null.</summary>
		public UIDetailDataRowInputView InputBoxForm
		{
			get
			{
				lib.ui.form.UIForm l_form = Form.ActiveForm as lib.ui.form.UIForm;
				return l_form == null ? null : l_form.view as UIDetailDataRowInputView;
			}
		}
	}
}
