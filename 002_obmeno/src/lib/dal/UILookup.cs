using System.ComponentModel;
using System.Data;

namespace lib.dal
{
	/// <summary>
	/// The lookup behind a code box: which lookup it is (lookupID), its search settings
	/// (searchPanel; activeOnly) and the row taken from it last.
	/// </summary>
	public class UILookup : Component
	{
		#region Fields

		private UILookupSearchPanel m_searchPanel = new UILookupSearchPanel();
		private DataRow m_selectedRow = null;
		private string m_lookupID = null;

		#endregion

		#region Constructors

		public UILookup()
			: base()
		{
		}

		#endregion

		#region Properties

		[Browsable(false)]
		public UILookupSearchPanel searchPanel
		{
			get { return m_searchPanel; }
		}

		/// <summary>
		/// Only rows of status A are looked up.
		/// </summary>
		[DefaultValue(false)]
		public bool activeOnly
		{
			get { return m_searchPanel.SearchParam.ActiveOnly; }
			set { m_searchPanel.SearchParam.ActiveOnly = value; }
		}

		[DefaultValue(null)]
		public string lookupID
		{
			get { return m_lookupID; }
		}

		#endregion

		#region Methods

		public void setLookupID(string a_lookupID)
		{
			m_lookupID = a_lookupID;
		}

		/// <summary>
		/// The row taken last; null when none is.
		/// </summary>
		public DataRow getSelectedRow()
		{
			return m_selectedRow;
		}

		public void setSelectedRow(DataRow a_row)
		{
			m_selectedRow = a_row;
		}

		#endregion
	}
}
