using System;
using System.Data;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// The input box of one detail row (UIDetailInputView opens it for Add and Edit): it edits dataRow of
	/// tableData; OK raises BeforeOK (a handler stops the save with cancelSave) and closes it with OK.
	/// </summary>
	public class UIDetailDataRowInputView : UIView
	{
		#region fields
		/// <summary>The row being edited: a new, detached row of tableData in new mode.</summary>
		public DataRow dataRow;
		public DataTable tableData;
		public DataSet dataSet;
		/// <summary>The detail view that opened the input box.</summary>
		public UIDetailInputView OwnerView;
		/// <summary>Shown inside its owner rather than as a dialog.</summary>
		public bool suspendCheckBeforeOK;
		private bool m_cancelSave;
		protected Button btnOK = new Button();
		protected Button btnCancel = new Button();
		#endregion

		#region events
		public event EventHandler BeforeOK;
		/// <summary>Raised when the input box gets its row; handlers protect the key fields of existing rows.</summary>
		public event EventHandler DataRowChanged;
		public event EventHandler ProtectKeyFields;
		#endregion

		public UIDetailDataRowInputView()
		{
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			btnOK.Text = ClientInfo.msg("Btn.OK");
			btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnOK.Location = new System.Drawing.Point(Width - 170, Height - 30);
			btnOK.Click += delegate (object sender, EventArgs e) { btnOK_Click(sender, e); };
			btnCancel.Text = ClientInfo.msg("Btn.Cancel");
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Location = new System.Drawing.Point(Width - 85, Height - 30);
			btnCancel.Click += delegate (object sender, EventArgs e) { btnCancel_Click(sender, e); };
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>Whether initializeUI has run.</summary>
		public bool initializedUI
		{
			get { return isInitialized; }
		}

		/// <summary>The window group of the screen whose detail view opened the input box; 0 for none.</summary>
		public short formGroupCode
		{
			get
			{
				for (Control l_control = OwnerView; l_control != null; l_control = l_control.Parent)
				{
					lib.ui.form.UIFunctionFormView l_view = l_control as lib.ui.form.UIFunctionFormView;
					if (l_view != null)
					{
						return l_view.formGroupCode;
					}
				}
				return 0;
			}
		}

		/// <summary>Gives the input box the row to edit.</summary>
		public virtual void setDataRow(DataTable a_table, DataRow a_row)
		{
			tableData = a_table;
			dataSet = a_table == null ? null : a_table.DataSet;
			dataRow = a_row;
			raise(DataRowChanged);
			raise(ProtectKeyFields);
		}

		/// <summary>Whether the row is a new one, not yet in its table.</summary>
		public bool isNewMode()
		{
			return dataRow == null || dataRow.RowState == DataRowState.Detached || dataRow.RowState == DataRowState.Added;
		}

		/// <summary>Called by a BeforeOK handler: the OK does not save or close.</summary>
		public void cancelSave()
		{
			m_cancelSave = true;
		}

		/// <summary>Checks before OK; false keeps the input box open.</summary>
		public virtual bool validateBeforeOK()
		{
			return validateActiveControl();
		}

		public bool validateActiveControl()
		{
			Form l_form = FindForm();
			return validateFocusedControl(l_form == null ? (ContainerControl)this : l_form);
		}

		/// <summary>The OK button: BeforeOK, the checks, then closes with OK.</summary>
		public virtual void btnOK_Click(object sender, EventArgs e)
		{
			if (!validateActiveControl())
			{
				return;
			}
			m_cancelSave = false;
			if (!suspendCheckBeforeOK)
			{
				System.ComponentModel.CancelEventArgs l_args = new System.ComponentModel.CancelEventArgs();
				if (BeforeOK != null)
				{
					BeforeOK(this, l_args);
				}
				if (m_cancelSave || l_args.Cancel || !validateBeforeOK())
				{
					return;
				}
			}
			closeWindow(DialogResult.OK);
		}

		public virtual void btnCancel_Click(object sender, EventArgs e)
		{
			closeWindow(DialogResult.Cancel);
		}

		/// <summary>Sets a column of the row being edited.</summary>
		public void setDataValue(string a_column, object a_value)
		{
			if (dataRow != null)
			{
				dataRow[a_column] = a_value ?? DBNull.Value;
			}
		}

		#region messages
		public DialogResult showMessage(string a_message)
		{
			return MessageBox.Show(this, a_message, ClientInfo.msg("App.Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
		}

		public DialogResult showConfirmMessage(string a_message)
		{
			return MessageBox.Show(this, a_message, ClientInfo.msg("App.Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public DialogResult showQuestionMessage(string a_message)
		{
			return MessageBox.Show(this, a_message, ClientInfo.msg("App.Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
		}

		public void showErrorMessage(string a_message)
		{
			MessageBox.Show(this, a_message, ClientInfo.msg("Msg.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public void InfoMessageBox(string a_message)
		{
			MessageBox.Show(this, a_message, ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		#endregion

		private void raise(EventHandler a_handler)
		{
			if (a_handler != null)
			{
				a_handler(this, EventArgs.Empty);
			}
		}

		#region data row handler
		private UIDataRowHandler m_dataRowHandler;

		/// <summary>Binds the row's columns to the box's controls (made on first use).</summary>
		public UIDataRowHandler dataRowHandler
		{
			get
			{
				if (m_dataRowHandler == null)
				{
					m_dataRowHandler = new UIDataRowHandler(this);
				}
				return m_dataRowHandler;
			}
		}
		#endregion

		#region designer settings of the CRS input boxes
		public Panel CurrentPanel { get; set; }
		public Panel HeaderPanel { get; set; }
		public UIGrid GridControl { get; set; }
		public string FormID { get; set; }
		public string FormIndex { get; set; }
		/// <summary>The help page of the input box.</summary>
		public string HelpIndex { get; set; }
		/// <summary>The input box whose events (BeforeOK, ProtectKeyFields) the CRS input boxes handle: the box itself.</summary>
		protected UIDetailDataRowInputView esmInput
		{
			get { return this; }
		}
		#endregion

		#region framework of the authorized person boxes
		/// <summary>The box's run mode ("" normal, "test" on a development machine).</summary>
		public string lib_mode = "";

		/// <summary>The rows of the box's grid queued for deletion when the box saves.</summary>
		public readonly UIDataRowList DataRowToDelete = new UIDataRowList();

		public void showWarningMessage(string a_message)
		{
			MessageBox.Show(this, a_message, ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>Shows a_view as a modal dialog titled a_title over the box.</summary>
		public DialogResult createModalForm(string a_title, UIView a_view)
		{
			a_view.Text = a_title;
			return a_view.ShowDialog(FindForm());
		}

		/// <summary>
		/// Puts a_value (when not null) into the box's control named a_control; with API.replace_obligate
		/// it counts only when the control then holds a value. False when there is no such control.
		/// </summary>
		public bool replace(int a_mode, string a_control, object a_value)
		{
			Control[] l_found = Controls.Find(a_control, true);
			if (l_found.Length == 0)
			{
				return false;
			}
			if (a_value != null)
			{
				l_found[0].Text = Convert.ToString(a_value);
			}
			return a_mode != lib.common.API.replace_obligate || l_found[0].Text.Trim().Length > 0;
		}
		#endregion

		/// <summary>The checks before OK, as an event handler runs them (validateBeforeOK).</summary>
		public bool validateBeforeOK(object sender, EventArgs e)
		{
			return validateBeforeOK();
		}

		#region page
		private UIViewPage m_page;

		/// <summary>The page of the input box (its row, queries and menu).</summary>
		public UIViewPage getPage()
		{
			if (m_page == null)
			{
				m_page = new UIViewPage(this);
			}
			return m_page;
		}

		/// <summary>The control of a key column: it can be changed on a new row only.</summary>
		public void userProtectField(string a_column, Control a_control)
		{
			a_control.Enabled = isNewMode();
		}

		/// <summary>Protects the key fields now (the ProtectKeyFields handlers name them).</summary>
		public void enableProtection()
		{
			raise(ProtectKeyFields);
		}
		#endregion

		/// <summary>Whether the lookups show only active codes: a new row takes active codes only, an existing row keeps its own.</summary>
		public bool getFilterActive()
		{
			return isNewMode();
		}
	}
}
