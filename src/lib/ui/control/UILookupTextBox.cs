using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.dal;
using lib.data;
using lib.ui.events;

namespace lib.ui.control
{
	/// <summary>
	/// A text box for a code of a lookup (lookupKey): when left, the typed code is looked up in the
	/// lookup's code table (see UIWinCombo.retrieveLookupTable; first column the code, second the
	/// description) and the description goes to LabelDescription. LookupValueChanging lets
	/// handlers pick or refuse the row before it is taken, LookupValueValidating sees the row
	/// found. Text is bound to bindingDataMember of bindingDataSource.
	/// </summary>
	public class UILookupTextBox : UITextBox
	{
		#region Fields

		private DataTable m_lookupTable = null;
		private string m_lookupKey = null;

		/// <summary>
		/// The lookup of the box: its search settings and the row taken last.
		/// </summary>
		protected UILookup mLookup = new UILookup();

		#endregion

		#region Events

		public event LookupValueChangingEventHandler LookupValueChanging;

		public event LookupValueValidatingEventHandler LookupValueValidating;

		#endregion

		#region Constructors

		public UILookupTextBox()
			: base()
		{
		}

		#endregion

		#region Properties

		[DefaultValue(null)]
		public string lookupKey
		{
			get { return m_lookupKey; }
			set
			{
				m_lookupKey = value;
				m_lookupTable = null;
				mLookup.setLookupID(value);
			}
		}

		/// <summary>
		/// The search settings of the lookup (mLookup).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected UILookupSearchPanel searchPanel
		{
			get { return mLookup.searchPanel; }
		}

		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ParameterRow lookupParameter { get; set; }

		/// <summary>
		/// The label that shows the description of the code.
		/// </summary>
		[DefaultValue(null)]
		public Label LabelDescription { get; set; }

		/// <summary>
		/// The form (screen) the box serves; subclasses decide by it.
		/// </summary>
		[DefaultValue(null)]
		public string formName { get; set; }

		/// <summary>
		/// The code last taken from the lookup, or null.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string lookupValue { get; protected set; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LookupValue
		{
			get { return this.lookupValue; }
		}

		/// <summary>
		/// The code held: the text as it stands.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Value
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		/// <summary>
		/// Why the last validation failed; empty when it passed.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ErrorMsg { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// The lookup's code table, read once per lookupKey.
		/// </summary>
		protected DataTable getLookupTable()
		{
			if (m_lookupTable == null && !string.IsNullOrEmpty(m_lookupKey))
			{
				ParameterRow l_parameter = this.lookupParameter;
				if (mLookup.activeOnly)
				{
					l_parameter = new ParameterRow();
					if (this.lookupParameter != null)
					{
						foreach (string l_name in this.lookupParameter.names)
						{
							l_parameter.addParameter(l_name, this.lookupParameter[l_name]);
						}
					}
					l_parameter.addParameter("status", "A");
				}
				m_lookupTable = UIWinCombo.retrieveLookupTable(m_lookupKey, null, l_parameter);
			}
			return m_lookupTable;
		}

		/// <summary>
		/// The row of code a_code in the lookup's table, or null.
		/// </summary>
		public DataRow findRow(string a_code)
		{
			DataTable l_table = getLookupTable();
			if (l_table == null || string.IsNullOrEmpty(a_code))
			{
				return null;
			}
			foreach (DataRow l_row in l_table.Rows)
			{
				if (Convert.ToString(l_row[0]).Trim() == a_code)
				{
					return l_row;
				}
			}
			return null;
		}

		/// <summary>
		/// Takes a_row as the value: its code and, on LabelDescription, its description; a null
		/// row clears them.
		/// </summary>
		protected virtual void setSelectedRow(DataRow a_row)
		{
			mLookup.setSelectedRow(a_row);
			this.lookupValue = (a_row == null) ? null : Convert.ToString(a_row[0]).Trim();
			if (this.LabelDescription != null)
			{
				this.LabelDescription.Text = (a_row == null || a_row.Table.Columns.Count < 2) ? "" : Convert.ToString(a_row[1]);
			}
		}

		protected virtual void OnLookupValueChanging(LookupValueChangingEventArgs e)
		{
			LookupValueChangingEventHandler l_handler = this.LookupValueChanging;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		protected virtual void OnLookupValueValidating(LookupValueValidatingEventArgs e)
		{
			LookupValueValidatingEventHandler l_handler = this.LookupValueValidating;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		/// <summary>
		/// The text as it is looked up: trimmed.
		/// </summary>
		protected virtual string formatValidatingText(string a_text)
		{
			return (a_text == null) ? "" : a_text.Trim();
		}

		/// <summary>
		/// Looks the text up and takes the row found (or the one a LookupValueChanging handler
		/// picks). An empty text clears the value; a code not in the lookup fails with ErrorMsg
		/// set, as does a change a handler cancels.
		/// </summary>
		public virtual bool requestValidate()
		{
			string l_text = formatValidatingText(this.Text);
			LookupValueChangingEventArgs l_changing = new LookupValueChangingEventArgs(getLookupTable(), m_lookupKey, l_text);
			l_changing.selectedRow = findRow(l_text);
			OnLookupValueChanging(l_changing);
			if (l_changing.Cancel)
			{
				return false;
			}
			DataRow l_row = l_changing.ChangedRow ?? l_changing.selectedRow;
			this.ErrorMsg = string.Empty;
			if (l_text.Length > 0 && l_row == null && !string.IsNullOrEmpty(m_lookupKey))
			{
				this.ErrorMsg = l_text;
				return false;
			}
			LookupValueValidatingEventArgs l_validating = new LookupValueValidatingEventArgs(l_row, this.lookupValue, l_text);
			OnLookupValueValidating(l_validating);
			if (l_validating.Cancel)
			{
				return false;
			}
			this.Text = l_text;
			setSelectedRow(l_row);
			return true;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			if (!requestValidate())
			{
				e.Cancel = true;
			}
			base.OnValidating(e);
		}

		#endregion

		/// <summary>
		/// Takes a_table as the lookup's code table (its first column the code), in place of the one read.
		/// </summary>
		protected void setLookupTable(DataTable a_table)
		{
			m_lookupTable = a_table;
		}
	}
}
