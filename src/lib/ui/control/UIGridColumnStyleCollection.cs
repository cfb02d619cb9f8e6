using System.Collections.ObjectModel;

namespace lib.ui.control
{
	/// <summary>
	/// The column styles of a UIGrid, in column order.
	/// </summary>
	public class UIGridColumnStyleCollection : Collection<UIGridColumnStyle>
	{
		public void AddRange(UIGridColumnStyle[] a_styles)
		{
			foreach (UIGridColumnStyle l_style in a_styles)
			{
				this.Add(l_style);
			}
		}

		/// <summary>
		/// The style with key a_key, or null.
		/// </summary>
		public UIGridColumnStyle this[string a_key]
		{
			get
			{
				foreach (UIGridColumnStyle l_style in this)
				{
					if (l_style.key == a_key)
					{
						return l_style;
					}
				}
				return null;
			}
		}
	}
}
