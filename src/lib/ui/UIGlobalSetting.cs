using System.Drawing;

namespace lib.ui
{
	/// <summary>
	/// Colours that all the screens share (UIFunctionFormView.setGlobalFontColor / setGlobalGridHeaderColor).
	/// </summary>
	public class UIGlobalSetting
	{
		/// <summary>A shared colour scheme.</summary>
		public enum FontColor
		{
			MTSColor
		}

		/// <summary>The text colour of a scheme.</summary>
		public static Color getFontColor(FontColor a_fontColor)
		{
			return SystemColors.ControlText;
		}

		/// <summary>The grid column header text colour of a scheme.</summary>
		public static Color getGridHeaderColor(FontColor a_fontColor)
		{
			return Color.Navy;
		}
	}
}
