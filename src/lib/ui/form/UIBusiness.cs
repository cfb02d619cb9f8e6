namespace lib.ui.form
{
	/// <summary>
	/// The business context of a function screen: the user's information (UserInfo).
	/// </summary>
	public class UIBusiness
	{
		private readonly UIUserInfo m_userInfo = new UIUserInfo();

		public UIUserInfo UserInfo
		{
			get { return m_userInfo; }
		}
	}
}
