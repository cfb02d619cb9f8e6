using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.info;
using lib.ui.control;
using lib.util;

namespace obmeno.control
{
	/// <summary>
	/// A label bound to a code column (bindingDataSource / bindingDataMember) that shows the code's text
	/// from the system lookup (query Lookup.SYS_LOOKUP, code group lookupCondition); an unknown code
	/// shows as it is.
	/// </summary>
	public class LabelSysLookup : UILabel
	{
		#region Fields
		private DataTable m_lookupTable = null;
		#endregion

		#region Constructors
		public LabelSysLookup()
			: base()
		{
			this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(dataBindings_CollectionChanged);
		}
		#endregion

		#region Properties
		/// <summary>The code group of the system lookup whose texts the label shows.</summary>
		protected virtual string lookupCondition
		{
			get { return null; }
		}
		#endregion

		#region Methods
		/// <summary>The text of a_code in the lookup; a_code itself when the lookup has none.</summary>
		public string getCodeText(object a_code)
		{
			string l_code = Library.toString(a_code);
			if (Library.isEmpty(l_code))
			{
				return "";
			}
			if (m_lookupTable == null && ClientInfo.CurrentDBEngine != null)
			{
				m_lookupTable = UIWinCombo.retrieveLookupTable("SYS_LOOKUP", lookupCondition, null);
			}
			if (m_lookupTable != null)
			{
				foreach (DataRow l_row in m_lookupTable.Rows)
				{
					if (l_code.Equals(Library.toString(l_row[0])))
					{
						return Library.toString(l_row[1]);
					}
				}
			}
			return l_code;
		}

		private void dataBindings_CollectionChanged(object a_sender, CollectionChangeEventArgs a_e)
		{
			Binding l_binding = a_e.Element as Binding;
			if (a_e.Action == CollectionChangeAction.Add && l_binding != null && l_binding.PropertyName == "Text")
			{
				l_binding.Format += new ConvertEventHandler(binding_Format);
			}
		}

		private void binding_Format(object a_sender, ConvertEventArgs a_e)
		{
			if (a_e.DesiredType == typeof(string))
			{
				a_e.Value = getCodeText(a_e.Value);
			}
		}
		#endregion
	}
}
