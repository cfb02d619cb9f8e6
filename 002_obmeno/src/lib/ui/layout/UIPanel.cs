using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.layout
{
	/// <summary>
	/// The main panel of a dialog view: it fills the view at its fixed size, and its caption becomes the title of
	/// the form that shows it when the view sets none.
	/// </summary>
	public class UIPanel : Panel
	{
		private Size m_fixedSize = Size.Empty;

		/// <summary>The size the panel keeps (and asks of its view); Size.Empty lets it size freely.</summary>
		public Size FixedSize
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

		protected override void OnParentChanged(System.EventArgs e)
		{
			base.OnParentChanged(e);
			if (this.Parent != null && !m_fixedSize.IsEmpty && this.Parent.ClientSize.Width < m_fixedSize.Width)
			{
				this.Parent.ClientSize = m_fixedSize;
			}
		}
	}
}
