using System;
using lib.ui.form;

namespace lib.ui.appform
{
	/// <summary>
	/// Opens functions of the main menu for a page; the setting parameter set before goes to the screen
	/// opened, as its uiParams["viewSettingParam"].
	/// </summary>
	public class UIMenuHandler
	{
		private string m_viewSettingParam;

		public void setViewSettingParam(string a_param)
		{
			m_viewSettingParam = a_param;
		}

		public void showFunction(string a_functionCode)
		{
			UIMainForm l_main = UIMainForm.activeMainForm;
			if (l_main == null)
			{
				return;
			}
			UIFunctionForm l_form = l_main.getFunctionForm(a_functionCode);
			if (m_viewSettingParam != null)
			{
				l_form.view.uiParams["viewSettingParam"] = m_viewSettingParam;
			}
			l_main.showForm(l_form);
		}
	}
}
