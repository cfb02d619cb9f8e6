using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The image of a button by theme: Theme names the theme whose image it shows; with none named,
	/// the button shows NoThemeImage.
	/// </summary>
	public class UIThemedImage
	{
		private ButtonBase m_owner;
		private string m_theme = "";
		private Image m_noThemeImage;

		public UIThemedImage(ButtonBase a_owner)
		{
			m_owner = a_owner;
		}

		public string Theme
		{
			get { return m_theme; }
			set { m_theme = value ?? ""; }
		}

		public Image NoThemeImage
		{
			get { return m_noThemeImage; }
			set
			{
				m_noThemeImage = value;
				if (m_theme.Length == 0)
				{
					m_owner.Image = value;
				}
			}
		}
	}
}
