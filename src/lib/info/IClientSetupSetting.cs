using System.Windows.Forms;

namespace lib.info
{
	/// <summary>
	/// The product's own setup of the client, named in the setting "ClientSetupSetting" and made at the login
	/// (ClientInfo.initPlugins): initSetupSetting gives the settings object it keeps (ClientInfo.setupSetting), and
	/// every key pressed on a function screen passes through handleUIFunctionFormViewKeyDown (sender: the screen).
	/// </summary>
	public interface IClientSetupSetting
	{
		object initSetupSetting();

		void handleUIFunctionFormViewKeyDown(object sender, KeyEventArgs e);
	}
}
