using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A tab control that loads each page's data on demand: RetrievePage is raised the first time
	/// a page is selected after a reset.
	/// </summary>
	public class UITabControl : TabControl
	{
		#region Fields

		private readonly HashSet<TabPage> m_retrieved = new HashSet<TabPage>();

		#endregion

		#region Events

		/// <summary>
		/// Raised when the selected page has not retrieved its data since the last reset.
		/// </summary>
		public event EventHandler RetrievePage;

		#endregion

		#region Constructors

		public UITabControl()
			: base()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Marks every page as not retrieved, except the selected one, which the caller fills
		/// itself.
		/// </summary>
		public void resetPageRetrieved()
		{
			m_retrieved.Clear();
			if (this.SelectedTab != null)
			{
				m_retrieved.Add(this.SelectedTab);
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			TabPage l_page = this.SelectedTab;
			if (l_page != null && m_retrieved.Add(l_page))
			{
				EventHandler l_handler = this.RetrievePage;
				if (l_handler != null)
				{
					l_handler(this, EventArgs.Empty);
				}
			}
		}

		#endregion
		public TabPage SelectedTabPage
		{
			get { return SelectedTab; }
			set { SelectedTab = value; }
		}
	}
}
