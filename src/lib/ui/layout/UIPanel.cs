using System.Windows.Forms;

namespace lib.ui.layout
{
	/// <summary>
	/// A panel of a screen's layout.
	/// </summary>
	public class UIPanel : Panel
	{
		private System.Drawing.Size m_fixedSize = System.Drawing.Size.Empty;

		public UIPanel()
		{
		}

		/// <summary>The size the panel keeps; Size.Empty lets it size freely.</summary>
		public System.Drawing.Size FixedSize
		{
			get { return m_fixedSize; }
			set
			{
				m_fixedSize = value;
				if (!value.IsEmpty)
				{
					this.Size = value;
					this.MinimumSize = value;
				}
			}
		}

		/// <summary>The title of the form that shows the panel's view.</summary>
		public string FormCaption { get; set; }
	}
}
