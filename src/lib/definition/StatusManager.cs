using lib.ui.appform;

namespace lib.definition
{
	/// <summary>Keeps the status message of the trade model and shows it on the main window's status bar.</summary>
	public class StatusManager
	{
		private string m_message = "";

		public void setErrorMessage(string a_message)
		{
			m_message = a_message;
		}

		public void showMessage()
		{
			if (UIMainForm.activeMainForm != null)
			{
				UIMainForm.activeMainForm.addAlertMsg(m_message);
			}
		}
	}
}
