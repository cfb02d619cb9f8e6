using System;
using System.Data;

using lib.ui.events;

namespace lib.ui.control
{
	/// <summary>
	/// One lookup of a UILookupField: its Profile, the handler that answers its query
	/// (defaultQueryData) and those that say what the query appends (defaultQueryConditions), and
	/// the code the user chose from it.
	/// </summary>
	public class UILookupObject
	{
		/// <summary>The list shows each code beside its name.</summary>
		public const int APPEND_CONDITION_METADATA = 1;

		public UILookupProfile Profile;
		public LookupDataEventHandler defaultQueryData;
		public event LookupConditionEventHandler defaultQueryConditions;

		/// <summary>The code the user chose, null when none.</summary>
		public string chosenCode;

		/// <summary>Asks the handlers for the list; null when no handler answers.</summary>
		public DataTable query(object a_sender, out int a_appendCondition)
		{
			LookupConditionEventArgs l_conditions = new LookupConditionEventArgs();
			if (defaultQueryConditions != null)
			{
				defaultQueryConditions(a_sender, EventArgs.Empty, l_conditions);
			}
			a_appendCondition = l_conditions.AppendCondition;
			LookupDataEventArgs l_data = new LookupDataEventArgs();
			if (defaultQueryData != null)
			{
				defaultQueryData(a_sender, l_data);
			}
			return l_data.IsDone ? l_data.Result : null;
		}

		public LookupSelectedValue SaveAndClearSelected()
		{
			LookupSelectedValue l_saved = new LookupSelectedValue();
			l_saved.Code = chosenCode;
			l_saved.Chosen = chosenCode != null;
			chosenCode = null;
			return l_saved;
		}

		public void LoadFromSaved(LookupSelectedValue a_saved)
		{
			chosenCode = a_saved.Chosen ? a_saved.Code : null;
		}
	}
}
