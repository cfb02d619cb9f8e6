using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.service;
using lib.ui.collection;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// The data-set control of a maintenance screen: opens the data set of its control key from the database
	/// engine (by key conditions), clears it for a new entry, saves and deletes its changes in one transaction,
	/// and raises an event before (cancellable) and after each step; just before a save or delete commits, the
	/// commit event lets the screen add statements to the transactions that run before and after the data set's.
	/// </summary>
	[ToolboxItem(false)]
	public class UIDataSetControl : Component
	{
		#region constants
		public const int STATE_NONE = 0;
		public const int STATE_OPENED = 1;
		public const int STATE_CLEARED = 2;
		public const int STATE_INSERTED = 3;
		public const int STATE_UPDATED = 4;
		public const int STATE_DELETED = 5;
		#endregion

		public delegate void UIDataSetControlDataSetEventHandler(object sender, UIDataSetControlDataSetEventArgs e);
		public delegate void UIDataSetControlDataSetCancelEventHandler(object sender, UIDataSetControlDataSetCancelEventArgs e);

		#region fields
		private string m_controlKey = "";
		/// <summary>The control whose bound controls show the data set.</summary>
		public Control containerControl;
		public DataSet m_dataSet;
		public UIDataSetControlEditStyle editStyle = UIDataSetControlEditStyle.Form;
		/// <summary>Tables (comma list) that hold one row only: a new entry gets a blank row in each.</summary>
		public string singleRowTableNames = "";
		public bool clearAfterSave = true;
		public bool displayMessageAfterSave = true;
		public bool displayExitBeforeSaveWarning = true;
		public bool openWhenInit;
		public bool ShowInitialOrder = true;
		/// <summary>Whether the data set holds a new entry (cleared, not yet saved).</summary>
		public bool isNewClientView;
		/// <summary>The controls the master key is typed in; the search ones give their text as key conditions.</summary>
		public List<ControlComponent> keyFieldControls = new List<ControlComponent>();
		private ParameterRow m_lastConditions;
		#endregion

		#region events
		public event UIDataSetControlDataSetCancelEventHandler DataSetOpenBefore;
		public event UIDataSetControlDataSetEventHandler DataSetOpenAfter;
		public event UIDataSetControlDataSetEventHandler DataSetKeySearchBefore;
		public event UIDataSetControlDataSetEventHandler DataSetClearAfter;
		public event UIDataSetControlDataSetCancelEventHandler DataSetSaveBefore;
		public event UIDataSetControlDataSetEventHandler DataSetCommitSaveBefore;
		public event UIDataSetControlDataSetEventHandler DataSetSaveAfter;
		public event UIDataSetControlDataSetCancelEventHandler DataSetDeleteBefore;
		public event UIDataSetControlDataSetEventHandler DataSetCommitDeleteBefore;
		public event UIDataSetControlDataSetEventHandler DataSetDeleteAfter;
		#endregion

		public UIDataSetControl()
		{
		}

		public UIDataSetControl(IContainer a_container)
		{
			if (a_container != null)
			{
				a_container.Add(this);
			}
		}

		#region data set
		/// <summary>The key the database engine knows the screen's data set by.</summary>
		public string controlKey
		{
			get { return m_controlKey; }
			set
			{
				m_controlKey = value == null ? "" : value;
				initSchema();
			}
		}

		public DataSet dataSet
		{
			get { return m_dataSet; }
			set
			{
				m_dataSet = value;
				initSchema();
			}
		}

		public DataSet DataSet
		{
			get { return dataSet; }
			set { dataSet = value; }
		}

		/// <summary>Adds the tables and columns of the control key's data set that the screen's data set lacks, so its controls can bind to them.</summary>
		private void initSchema()
		{
			if (m_dataSet == null || m_controlKey.Length == 0)
			{
				return;
			}
			System.ComponentModel.ISupportInitializeNotification l_init = m_dataSet;
			if (!l_init.IsInitialized)
			{
				// The designer is still adding the screen's own tables: merge after they are in.
				l_init.Initialized -= dataSet_Initialized;
				l_init.Initialized += dataSet_Initialized;
				return;
			}
			try
			{
				IDBEngine l_engine = ClientInfo.CurrentDBEngine;
				if (l_engine != null)
				{
					m_dataSet.Merge(l_engine.initControlDataSet(m_controlKey), false, MissingSchemaAction.Add);
				}
			}
			catch (Exception ex)
			{
				Library.debugOut(this, "no data set for control key " + m_controlKey, ex);
			}
		}

		private void dataSet_Initialized(object sender, EventArgs e)
		{
			((System.ComponentModel.ISupportInitializeNotification)sender).Initialized -= dataSet_Initialized;
			initSchema();
		}

		public DataSet getDataSet()
		{
			return m_dataSet;
		}

		/// <summary>The master table: the first of the data set.</summary>
		public DataTable DataTable
		{
			get { return m_dataSet == null || m_dataSet.Tables.Count == 0 ? null : m_dataSet.Tables[0]; }
		}

		/// <summary>The master row being edited: the current row of the master table in the bound controls.</summary>
		public DataRow EditMasterRow
		{
			get
			{
				DataTable l_table = DataTable;
				if (l_table == null)
				{
					return null;
				}
				if (containerControl != null)
				{
					BindingManagerBase l_manager = containerControl.BindingContext[l_table];
					if (l_manager.Count > 0 && l_manager.Position >= 0 && l_manager.Current is DataRowView)
					{
						return ((DataRowView)l_manager.Current).Row;
					}
				}
				foreach (DataRow l_row in l_table.Rows)
				{
					if (l_row.RowState != DataRowState.Deleted)
					{
						return l_row;
					}
				}
				return null;
			}
		}

		public DataRow CurrentDataRow
		{
			get { return EditMasterRow; }
		}

		public DataRow DataRowMaster
		{
			get { return EditMasterRow; }
		}

		public DataRowState CurrentRowState
		{
			get
			{
				DataRow l_row = EditMasterRow;
				return l_row == null ? DataRowState.Detached : l_row.RowState;
			}
		}

		/// <summary>Adds a row with the columns' default values to the table and returns it.</summary>
		public DataRow addRowWithDefaultValue(DataTable a_table)
		{
			DataRow l_row = a_table.NewRow();
			foreach (DataColumn l_key in a_table.PrimaryKey)
			{
				// a key column takes no null: the blank row's key is empty text until it is typed in
				if (l_key.DataType == typeof(string) && l_row.IsNull(l_key))
				{
					l_row[l_key] = "";
				}
			}
			a_table.Rows.Add(l_row);
			return l_row;
		}

		/// <summary>Ends the edits of the bound controls on every table.</summary>
		public void endCurrentEdit()
		{
			if (containerControl == null || m_dataSet == null)
			{
				return;
			}
			foreach (DataTable l_table in m_dataSet.Tables)
			{
				containerControl.BindingContext[l_table].EndCurrentEdit();
			}
		}
		#endregion

		#region open
		/// <summary>Opens the data set with no key conditions (all rows).</summary>
		public bool Retrieve()
		{
			return openDataSet(new ParameterRow());
		}

		/// <summary>Opens the data set again with the last conditions.</summary>
		public bool refresh()
		{
			return openDataSet(m_lastConditions ?? new ParameterRow());
		}

		/// <summary>Opens the data set for the key values of the master row being edited (its primary key or key field columns, else the filled columns of a new entry); a screen that lists its rows (not the form style) opens them all.</summary>
		public bool searchByKeyFields()
		{
			// the key typed in a key field control reaches the row before the row gives the key; none found, the row is as it was before the key was typed
			DataRow l_shown = editStyle == UIDataSetControlEditStyle.Form ? EditMasterRow : null;
			object[] l_values = l_shown == null ? null : l_shown.ItemArray;
			foreach (ControlComponent l_key in keyFieldControls)
			{
				if (l_key.control != null)
				{
					foreach (Binding l_binding in l_key.control.DataBindings)
					{
						// a Tab may have written the key typed already: an entry opened had its original one
						string l_field = l_binding.BindingMemberInfo.BindingField;
						if (l_shown != null && l_shown.HasVersion(DataRowVersion.Original) && l_shown.Table.Columns.Contains(l_field))
						{
							l_values[l_shown.Table.Columns[l_field].Ordinal] = l_shown[l_field, DataRowVersion.Original];
						}
						l_binding.WriteValue();
					}
				}
			}
			bool l_found = searchByKeyFields(l_shown);
			if (!l_found && l_shown != null && l_shown.RowState != DataRowState.Detached)
			{
				l_shown.ItemArray = l_values;
			}
			return l_found;
		}

		public bool searchByKeyFields(DataRow a_keyRow)
		{
			ParameterRow l_conditions = new ParameterRow();
			if (a_keyRow != null)
			{
				DataColumn[] l_keys = keyColumns(a_keyRow.Table);
				// no key known: the values given in a new entry are its key; an entry opened gives none, so Open lists them again
				if (l_keys.Length == 0 && a_keyRow.RowState == DataRowState.Added)
				{
					l_keys = new DataColumn[a_keyRow.Table.Columns.Count];
					a_keyRow.Table.Columns.CopyTo(l_keys, 0);
				}
				foreach (DataColumn l_column in l_keys)
				{
					if (!Library.isEmpty(a_keyRow[l_column]))
					{
						l_conditions.addParameter(l_column.ColumnName, a_keyRow[l_column]);
					}
				}
			}
			foreach (ControlComponent l_key in keyFieldControls)
			{
				if (l_key.isSearchControl && !Library.isEmpty(l_key.searchColumn) && l_key.control != null && l_key.control.Text.Trim().Length > 0)
				{
					l_conditions.addParameter(l_key.searchColumn, l_key.control.Text.Trim());
				}
			}
			UIDataSetControlDataSetEventArgs l_args = new UIDataSetControlDataSetEventArgs(m_dataSet, STATE_NONE);
			l_args.parameterRow = l_conditions;
			if (DataSetKeySearchBefore != null)
			{
				DataSetKeySearchBefore(this, l_args);
			}
			return openByKey(l_conditions);
		}

		/// <summary>The key columns of a_table: its primary key, else the columns the key field controls are bound to.</summary>
		private DataColumn[] keyColumns(DataTable a_table)
		{
			DataColumn[] l_keys = a_table.PrimaryKey;
			if (l_keys.Length == 0 && keyFieldControls.Count > 0)
			{
				// the key columns are those the key field controls are bound to
				List<DataColumn> l_bound = new List<DataColumn>();
				foreach (ControlComponent l_key in keyFieldControls)
				{
					if (l_key.control == null)
					{
						continue;
					}
					foreach (Binding l_binding in l_key.control.DataBindings)
					{
						if (a_table.Columns.Contains(l_binding.BindingMemberInfo.BindingField))
						{
							l_bound.Add(a_table.Columns[l_binding.BindingMemberInfo.BindingField]);
						}
					}
				}
				l_keys = l_bound.ToArray();
			}
			return l_keys;
		}

		/// <summary>Adds the columns of table a_table bound to the boxes under a_parent, but a password box's.</summary>
		private static void shownColumns(Control a_parent, string a_table, List<string> a_columns)
		{
			if (a_parent == null)
			{
				return;
			}
			foreach (Control l_control in a_parent.Controls)
			{
				TextBox l_text = l_control as TextBox;
				foreach (Binding l_binding in l_control.DataBindings)
				{
					string l_field = l_binding.BindingMemberInfo.BindingField;
					// bound to the data set by "table.column", or to the table (or a view of it) by "column"
					DataTable l_source = l_binding.DataSource is DataView ? ((DataView)l_binding.DataSource).Table : l_binding.DataSource as DataTable;
					string l_path = l_source != null ? l_source.TableName : l_binding.BindingMemberInfo.BindingPath;
					if ((l_text == null || (l_text.PasswordChar == '\0' && !l_text.UseSystemPasswordChar)) && l_path == a_table && !a_columns.Contains(l_field))
					{
						a_columns.Add(l_field);
					}
				}
				shownColumns(l_control, a_table, a_columns);
			}
		}

		/// <summary>
		/// A form shows one entry: of several found, the user picks one (none picked: false), and each other table
		/// keeps its rows: those that agree with it on its key columns, or, with none known, on each column whose
		/// value ties the row to one of the entries found.
		/// </summary>
		private bool pickEntry(DataSet a_result)
		{
			DataTable l_entries = a_result.Tables[0];
			// the list shows the key and search columns and those that the screen shows in its boxes, a password box's left out
			List<string> l_shown = new List<string>();
			foreach (DataColumn l_column in keyColumns(l_entries))
			{
				l_shown.Add(l_column.ColumnName);
			}
			foreach (ControlComponent l_key in keyFieldControls)
			{
				if (l_key.isSearchControl && !l_shown.Contains(l_key.searchColumn))
				{
					l_shown.Add(l_key.searchColumn);
				}
			}
			shownColumns(containerControl, l_entries.TableName, l_shown);
			l_shown.RemoveAll(delegate (string a_column) { return !l_entries.Columns.Contains(a_column); });
			DataTable l_list = l_shown.Count > 0 ? new DataView(l_entries).ToTable(false, l_shown.ToArray()) : l_entries;
			DataRow l_picked;
			using (UIViewLookup l_view = new UIViewLookup())
			{
				l_view.Text = ClientInfo.msg("App.Title");
				l_view.gridLookup.gridAttribute.allowEdit = false;
				l_view.gridLookup.DataSource = l_list;
				l_picked = l_view.ShowDialog(containerControl == null ? null : containerControl.FindForm()) == DialogResult.OK ? l_view.getSelectedRow() : null;
			}
			l_picked = l_picked == null ? null : l_entries.Rows[l_list.Rows.IndexOf(l_picked)];
			if (l_picked == null)
			{
				return false;
			}
			List<DataColumn> l_keys = new List<DataColumn>(keyColumns(l_entries));
			// a key typed is searched by its search column too (Client Account: the code typed, the other tables by client_acc_id)
			foreach (ControlComponent l_key in keyFieldControls)
			{
				if (l_key.isSearchControl && l_entries.Columns.Contains(l_key.searchColumn))
				{
					l_keys.Add(l_entries.Columns[l_key.searchColumn]);
				}
			}
			DataRow[] l_found = l_entries.Select();
			// the open is for the entry picked: its key (none known, its values) joins the conditions, as a key typed does
			foreach (DataColumn l_column in l_entries.Columns)
			{
				if ((l_keys.Count == 0 || l_keys.Contains(l_column)) && !Library.isEmpty(l_picked[l_column]))
				{
					m_lastConditions.addParameter(l_column.ColumnName, l_picked[l_column]);
				}
			}
			// the entries last: the others are told by them
			for (int i = a_result.Tables.Count - 1; i >= 0; i--)
			{
				DataTable l_table = a_result.Tables[i];
				foreach (DataRow l_row in l_table.Select())
				{
					bool l_keep = l_table != l_entries;
					foreach (DataColumn l_column in l_entries.Columns)
					{
						object l_value = l_table.Columns.Contains(l_column.ColumnName) ? l_row[l_column.ColumnName] : l_picked[l_column];
						if (l_keep && !object.Equals(l_value, l_picked[l_column])
							&& (l_keys.Count > 0 ? l_keys.Contains(l_column) : Array.Exists(l_found, delegate (DataRow a_entry) { return object.Equals(a_entry[l_column], l_value); })))
						{
							l_keep = false;
						}
					}
					if (!l_keep && l_row != l_picked)
					{
						l_table.Rows.Remove(l_row);
					}
				}
			}
			return true;
		}

		/// <summary>Opens the data set for the key values given.</summary>
		public bool searchByKeyFields(ParameterRow a_conditions)
		{
			UIDataSetControlDataSetEventArgs l_args = new UIDataSetControlDataSetEventArgs(m_dataSet, STATE_NONE);
			l_args.parameterRow = a_conditions;
			if (DataSetKeySearchBefore != null)
			{
				DataSetKeySearchBefore(this, l_args);
			}
			return openByKey(a_conditions);
		}

		/// <summary>Whether the open running is a search by the key fields.</summary>
		private bool m_keySearch;

		private bool openByKey(ParameterRow a_conditions)
		{
			m_keySearch = true;
			try
			{
				return openDataSet(a_conditions);
			}
			finally
			{
				m_keySearch = false;
			}
		}

		public bool directOpenDataSet(ParameterRow a_conditions)
		{
			return openDataSet(a_conditions);
		}

		/// <summary>Replaces the data set's rows with those the database engine has for the conditions.</summary>
		public virtual bool openDataSet(ParameterRow a_conditions)
		{
			UIDataSetControlDataSetCancelEventArgs l_before = new UIDataSetControlDataSetCancelEventArgs(m_dataSet, a_conditions ?? new ParameterRow(), null);
			if (DataSetOpenBefore != null)
			{
				DataSetOpenBefore(this, l_before);
			}
			if (l_before.Cancel)
			{
				return false;
			}
			m_lastConditions = l_before.parameterRow;
			string l_controlKey = controlKey;
			if (m_source != null)
			{
				// a source set by setDataSource (a key search handler) reads this open only
				l_controlKey += "." + m_source;
				m_lastConditions = m_sourceConditions;
				m_source = null;
			}
			// a control whose screen names no control key (its designer set none) has no entries to read
			DataSet l_result = l_controlKey.Length == 0 ? new DataSet() : ClientInfo.CurrentDBEngine.retrieveControlDataSet(l_controlKey, m_lastConditions);
			// a form opens one entry: none for the key searched is told, and the screen keeps what it shows
			if (m_keySearch && editStyle == UIDataSetControlEditStyle.Form && l_result != null && (l_result.Tables.Count == 0 || l_result.Tables[0].Rows.Count == 0))
			{
				MessageBox.Show(containerControl, ClientInfo.msg("Msg.RecordNotFound"), ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			if (m_keySearch && editStyle == UIDataSetControlEditStyle.Form && l_result != null && l_result.Tables.Count > 1 && l_result.Tables[0].Rows.Count > 1 && !pickEntry(l_result))
			{
				return false;
			}
			m_dataSet.Clear();
			if (l_result != null)
			{
				m_dataSet.Merge(l_result, false, MissingSchemaAction.Add);
			}
			m_dataSet.AcceptChanges();
			// a single-row table the entry has no row in gets a blank one, to be saved with it
			addSingleRows();
			isNewClientView = false;
			UIDataSetControlDataSetEventArgs l_after = new UIDataSetControlDataSetEventArgs(m_dataSet, STATE_OPENED);
			l_after.parameterRow = l_before.parameterRow;
			if (DataSetOpenAfter != null)
			{
				DataSetOpenAfter(this, l_after);
			}
			return true;
		}
		#endregion

		#region clear
		/// <summary>Gives each single-row table that has no row a blank one.</summary>
		private void addSingleRows()
		{
			foreach (string l_name in singleRowTableNames.Split(','))
			{
				string l_table = l_name.Trim();
				if (l_table.Length > 0 && m_dataSet.Tables.Contains(l_table) && m_dataSet.Tables[l_table].Rows.Count == 0)
				{
					addRowWithDefaultValue(m_dataSet.Tables[l_table]);
				}
			}
		}

		/// <summary>Empties the data set for a new entry; in the form style the master and single-row tables get a blank row.</summary>
		public virtual void clearDataSet()
		{
			m_dataSet.Clear();
			if (editStyle == UIDataSetControlEditStyle.Form && DataTable != null)
			{
				addRowWithDefaultValue(DataTable);
			}
			addSingleRows();
			isNewClientView = true;
			if (DataSetClearAfter != null)
			{
				DataSetClearAfter(this, new UIDataSetControlDataSetEventArgs(m_dataSet, STATE_CLEARED));
			}
		}
		#endregion

		#region save and delete
		/// <summary>Saves the changes of the data set; false when a handler cancelled or nothing changed.</summary>
		public virtual bool saveDataSet()
		{
			endCurrentEdit();
			Transaction l_before = new Transaction();
			UIDataSetControlDataSetCancelEventArgs l_args = new UIDataSetControlDataSetCancelEventArgs(m_dataSet, m_lastConditions, l_before);
			if (DataSetSaveBefore != null)
			{
				DataSetSaveBefore(this, l_args);
			}
			if (l_args.Cancel)
			{
				return false;
			}
			UIDataSetControlDataSetEventArgs l_commit = commitArgs(l_before, isNewClientView ? STATE_INSERTED : STATE_UPDATED);
			if (DataSetCommitSaveBefore != null)
			{
				DataSetCommitSaveBefore(this, l_commit);
			}
			if (!commit(l_commit, DataSetSaveAfter))
			{
				return false;
			}
			if (displayMessageAfterSave)
			{
				MessageBox.Show(ClientInfo.msg("Msg.SaveSuccess"), ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			if (clearAfterSave)
			{
				clearDataSet();
			}
			return true;
		}

		/// <summary>Deletes a row (with its child rows) and saves the deletion.</summary>
		public virtual bool DeleteRow(DataRow a_row)
		{
			if (a_row == null)
			{
				return false;
			}
			endCurrentEdit();
			Transaction l_before = new Transaction();
			UIDataSetControlDataSetCancelEventArgs l_args = new UIDataSetControlDataSetCancelEventArgs(m_dataSet, m_lastConditions, l_before);
			if (DataSetDeleteBefore != null)
			{
				DataSetDeleteBefore(this, l_args);
			}
			if (l_args.Cancel)
			{
				return false;
			}
			// the handlers after the delete read the rows deleted (the client account clears its cache by them): they get the data set as it was
			DataSet l_deleted = m_dataSet.Copy();
			a_row.Delete();
			UIDataSetControlDataSetEventArgs l_commit = commitArgs(l_before, STATE_DELETED);
			if (DataSetCommitDeleteBefore != null)
			{
				DataSetCommitDeleteBefore(this, l_commit);
			}
			l_commit.DataSet = l_deleted;
			if (!commit(l_commit, DataSetDeleteAfter))
			{
				return false;
			}
			if (editStyle == UIDataSetControlEditStyle.Form)
			{
				clearDataSet();
			}
			return true;
		}

		/// <summary>Deletes the master row being edited.</summary>
		public bool deleteDataSet()
		{
			return DeleteRow(EditMasterRow);
		}

		/// <summary>The arguments of a commit: the transaction that runs before the data set's statements and the one that runs after them.</summary>
		private UIDataSetControlDataSetEventArgs commitArgs(Transaction a_before, int a_state)
		{
			UIDataSetControlDataSetEventArgs l_args = new UIDataSetControlDataSetEventArgs(m_dataSet, a_state);
			l_args.before_transaction = a_before;
			l_args.after_transaction = new Transaction();
			l_args.parameterRow = m_lastConditions;
			return l_args;
		}

		private bool commit(UIDataSetControlDataSetEventArgs a_args, UIDataSetControlDataSetEventHandler a_afterEvent)
		{
			fillDetailKeys();
			DataSet l_changes = m_dataSet.GetChanges();
			if (l_changes == null && a_args.before_transaction.statements.Count == 0 && a_args.after_transaction.statements.Count == 0)
			{
				return false;
			}
			ClientInfo.CurrentDBEngine.saveControlDataSet(controlKey, l_changes, a_args.before_transaction, a_args.after_transaction);
			m_dataSet.AcceptChanges();
			isNewClientView = false;
			if (a_afterEvent != null)
			{
				a_afterEvent(this, a_args);
			}
			return true;
		}

		/// <summary>
		/// The rows added to the other tables belong to the master row: they take the values they lack of its
		/// key (its primary key, else the key field columns, and the columns the data set was opened by).
		/// </summary>
		private void fillDetailKeys()
		{
			DataRow l_master = EditMasterRow;
			if (l_master == null || l_master.RowState == DataRowState.Deleted)
			{
				return;
			}
			List<string> l_keys = new List<string>();
			foreach (DataColumn l_column in keyColumns(l_master.Table))
			{
				l_keys.Add(l_column.ColumnName);
			}
			if (m_lastConditions != null)
			{
				l_keys.AddRange(m_lastConditions.names);
			}
			foreach (DataTable l_table in m_dataSet.Tables)
			{
				if (l_table == l_master.Table)
				{
					continue;
				}
				foreach (DataRow l_row in l_table.Rows)
				{
					foreach (string l_key in l_keys)
					{
						if (l_row.RowState == DataRowState.Added && l_table.Columns.Contains(l_key) && l_master.Table.Columns.Contains(l_key)
							&& l_row.IsNull(l_key) && !l_master.IsNull(l_key))
						{
							l_row[l_key] = l_master[l_key];
						}
					}
				}
			}
		}

		/// <summary>Whether the data set has changes that are not saved.</summary>
		public bool hasChanges()
		{
			endCurrentEdit();
			if (m_dataSet == null)
			{
				return false;
			}
			// ending the edit writes the bound controls' values back, the same ones, and that alone marks a row modified
			foreach (DataTable l_table in m_dataSet.Tables)
			{
				foreach (DataRow l_row in l_table.Rows)
				{
					if (l_row.RowState == DataRowState.Modified && isUnchanged(l_row))
					{
						l_row.RejectChanges();
					}
				}
			}
			return m_dataSet.HasChanges();
		}

		private static bool isUnchanged(DataRow a_row)
		{
			foreach (DataColumn l_column in a_row.Table.Columns)
			{
				object l_original = a_row[l_column, DataRowVersion.Original];
				object l_current = a_row[l_column, DataRowVersion.Current];
				// an empty text written back as no value (or the other way) is the same to the user
				if (!object.Equals(l_original, l_current) && !(Library.isEmpty(l_original) && Library.isEmpty(l_current)))
				{
					return false;
				}
			}
			return true;
		}
		#endregion
		#region request
		public Transaction createTransaction()
		{
			return new Transaction();
		}

		/// <summary>Runs the transaction on the database engine and answers its callback: MessageType "ERR" with the reason when it failed, else "OK".</summary>
		public void sendRequest(Transaction a_transaction)
		{
			Transaction.Response l_response = new Transaction.Response();
			try
			{
				ClientInfo.CurrentDBEngine.executeTransaction(a_transaction);
				l_response.MessageType = "OK";
			}
			catch (Exception ex)
			{
				l_response.MessageType = "ERR";
				l_response.Message = ex.Message;
			}
			finally
			{
				if (containerControl != null)
				{
					containerControl.Cursor = Cursors.Default;
				}
			}
			a_transaction.respond(l_response);
		}
		#endregion

		/// <summary>Empties the data set for a new entry and gives it a new master row (with the columns' default values).</summary>
		public DataRow DataSet_Create_data()
		{
			clearDataSet();
			if (DataTable == null)
			{
				return null;
			}
			return CurrentRowState == DataRowState.Added ? CurrentDataRow : addRowWithDefaultValue(DataTable);
		}

		#region sources
		private string m_source;
		private ParameterRow m_sourceConditions;

		/// <summary>The source of the data set: its control key.</summary>
		public string Sql
		{
			get { return controlKey; }
		}

		/// <summary>The next open reads the source a_source of the control key (control set "&lt;controlKey&gt;.&lt;a_source&gt;") with a_conditions.</summary>
		public void setDataSource(string a_source, ParameterRow a_conditions)
		{
			m_source = a_source;
			m_sourceConditions = a_conditions;
		}
		#endregion
	}
}
