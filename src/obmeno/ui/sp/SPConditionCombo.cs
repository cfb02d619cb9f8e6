using System.Data;
using System.Windows.Forms;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The drop-down list of SP order conditions: a table given as DataSource is listed through its
	/// default view (so two lists of the same table share the choice); TextMember names the column
	/// shown, ValueMember the code column, Response the chosen code.
	/// </summary>
	public class SPConditionCombo : ComboBox
	{
		public SPConditionCombo()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
		}

		#region Properties
		public new object DataSource
		{
			get { return base.DataSource; }
			set { base.DataSource = value is DataTable ? ((DataTable)value).DefaultView : value; }
		}

		public string TextMember
		{
			get { return DisplayMember; }
			set { DisplayMember = value; }
		}

		/// <summary>The chosen condition code, null when none is chosen.</summary>
		public object Response
		{
			get { return SelectedValue; }
		}
		#endregion
	}
}
