using System;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;

namespace lib.ui.appform
{
	/// <summary>
	/// A pick list: the rows of the lookup's named query (Lookup.&lt;code&gt;, e.g. Lookup.ORDER_ENQUIRY)
	/// for the given conditions in a grid; OK or a double click closes it with the row chosen.
	/// </summary>
	public class UIViewLookup : UIView
	{
		#region fields
		public UIGrid gridLookup;
		private FlowLayoutPanel m_buttons;
		private Button btnOK;
		private Button btnCancel;
		private DataRow m_selectedRow;
		#endregion

		public UIViewLookup()
		{
			gridLookup = new UIGrid();
			gridLookup.Dock = DockStyle.Fill;
			gridLookup.DoubleClick += new EventHandler(btnOK_Click);
			btnOK = new Button();
			btnOK.Text = ClientInfo.msg("Btn.OK");
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel = new Button();
			btnCancel.Text = ClientInfo.msg("Btn.Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			m_buttons = new FlowLayoutPanel();
			m_buttons.Dock = DockStyle.Bottom;
			m_buttons.AutoSize = true;
			m_buttons.FlowDirection = FlowDirection.RightToLeft;
			m_buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
			Controls.Add(gridLookup);
			Controls.Add(m_buttons);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Size = new System.Drawing.Size(640, 400);
		}

		#region public method
		/// <summary>The lookup of a code with its rows retrieved for the conditions (a_sqlParameters: see IDBEngine.retrieveTable).</summary>
		public static UIViewLookup createViewLookup(string a_lookupCode, ParameterRow a_conditions, SqlParameterRow a_sqlParameters)
		{
			UIViewLookup l_view = new UIViewLookup();
			l_view.Text = ClientInfo.msg("Lookup." + a_lookupCode);
			l_view.gridLookup.DataSource = ClientInfo.CurrentDBEngine.retrieveTable("Lookup." + a_lookupCode, a_conditions, a_sqlParameters);
			return l_view;
		}

		/// <summary>Shows the lookup over the control's form; the row chosen, or null when cancelled.</summary>
		public static DataRow showLookup(Control a_control, string a_lookupCode, ParameterRow a_conditions)
		{
			UIViewLookup l_view = createViewLookup(a_lookupCode, a_conditions, null);
			return l_view.ShowDialog(a_control == null ? null : a_control.FindForm()) == DialogResult.OK ? l_view.getSelectedRow() : null;
		}

		/// <summary>The row chosen when the lookup closed with OK, else the grid's current row.</summary>
		public DataRow getSelectedRow()
		{
			return m_selectedRow ?? gridLookup.getSelectedRow();
		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_selectedRow = gridLookup.getSelectedRow();
			if (m_selectedRow != null)
			{
				closeWindow(DialogResult.OK);
			}
		}
	}
}
