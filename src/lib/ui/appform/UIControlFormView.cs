using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.info;
using lib.ui.form;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// The base of a maintenance screen: its data set (dataSet) is opened, cleared, saved and deleted by the
	/// data-set control (datasetControl) through the New, Open, Save and Delete task actions of the toolbar.
	/// </summary>
	public class UIControlFormView : UIFunctionFormView
	{
		#region fields
		public DataSet dataSet;
		public UIDataSetControl datasetControl;
		public UITaskAction tbNew;
		public UITaskAction tbOpen;
		public UITaskAction tbSave;
		public UITaskAction tbDelete;
		#endregion

		public UIControlFormView()
		{
			dataSet = new DataSet("dataSet");
			datasetControl = new UIDataSetControl();
			datasetControl.dataSet = dataSet;
			datasetControl.containerControl = this;
			tbNew = createTask("New", new EventHandler(tbNew_ActionPerformed));
			tbNew.shortCutKeyCode = Keys.Control | Keys.N;
			tbOpen = createTask("Open", new EventHandler(tbOpen_ActionPerformed));
			tbOpen.shortCutKeyCode = Keys.Control | Keys.O;
			tbSave = createTask("Save", new EventHandler(tbSave_ActionPerformed));
			tbSave.shortCutKeyCode = Keys.Control | Keys.S;
			tbDelete = createTask("Delete", new EventHandler(tbDelete_ActionPerformed));
			BeforeExit += new CancelEventHandler(UIControlFormView_BeforeExit);
		}

		protected override void addStandardTaskActions(List<UITaskAction> a_actions)
		{
			if (datasetControl.editStyle != UIDataSetControlEditStyle.NoNewAndDelete && datasetControl.editStyle != UIDataSetControlEditStyle.ICEVIEW)
			{
				a_actions.Add(tbNew);
			}
			a_actions.Add(tbOpen);
			a_actions.Add(tbSave);
			if (datasetControl.editStyle != UIDataSetControlEditStyle.NoNewAndDelete && datasetControl.editStyle != UIDataSetControlEditStyle.ICEVIEW)
			{
				a_actions.Add(tbDelete);
			}
		}

		/// <summary>Opens the data set when the control asks to, else starts with a new entry unless the view's initializeUI already opened one.</summary>
		public override void initializeUIForm()
		{
			base.initializeUIForm();
			try
			{
				if (datasetControl.openWhenInit)
				{
					datasetControl.Retrieve();
				}
				else if (datasetControl.editStyle == UIDataSetControlEditStyle.Form && datasetControl.EditMasterRow == null)
				{
					datasetControl.clearDataSet();
				}
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		#region task actions
		public virtual void tbNew_ActionPerformed(object sender, EventArgs e)
		{
			runTask(delegate { datasetControl.clearDataSet(); });
		}

		/// <summary>Opens the data set for the key values typed in the master row (all rows when none).</summary>
		public virtual void tbOpen_ActionPerformed(object sender, EventArgs e)
		{
			runTask(delegate { datasetControl.searchByKeyFields(); });
		}

		public virtual void tbSave_ActionPerformed(object sender, EventArgs e)
		{
			if (!validateActiveControl())
			{
				return;
			}
			runTask(delegate { datasetControl.saveDataSet(); });
		}

		public virtual void tbDelete_ActionPerformed(object sender, EventArgs e)
		{
			if (datasetControl.EditMasterRow == null)
			{
				return;
			}
			if (MessageBox.Show(this, ClientInfo.msg("Msg.ConfirmDelete"), ClientInfo.msg("App.Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			runTask(delegate { datasetControl.deleteDataSet(); });
		}

		/// <summary>Keeps the values of the master row being edited as a new entry.</summary>
		public virtual void tbCopyNew_ActionPerformed(object sender, EventArgs e)
		{
			DataRow l_source = datasetControl.EditMasterRow;
			if (l_source == null)
			{
				return;
			}
			object[] l_values = l_source.ItemArray;
			runTask(delegate
			{
				datasetControl.clearDataSet();
				DataRow l_row = datasetControl.EditMasterRow;
				if (l_row != null)
				{
					l_row.ItemArray = l_values;
				}
			});
		}

		private void runTask(MethodInvoker a_task)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				a_task();
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}
		#endregion

		private void UIControlFormView_BeforeExit(object sender, CancelEventArgs e)
		{
			if (datasetControl.displayExitBeforeSaveWarning && datasetControl.hasChanges() && !datasetControl.isNewClientView)
			{
				e.Cancel = MessageBox.Show(this, ClientInfo.msg("Msg.ExitWithoutSave"), ClientInfo.msg("App.Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
			}
		}

		#region reset
		/// <summary>Puts the screen back as it opened, after a clear or a save: the focus on its first control.</summary>
		public virtual void resetScreen()
		{
			SelectNextControl(null, true, true, true, true);
		}
		#endregion
		#region transactions
		public UIAppControlAccessMode AccessMode = UIAppControlAccessMode.Edit;
		protected lib.ui.cfg.ConfUtil confUtil = new lib.ui.cfg.ConfUtil();

		/// <summary>The data-set control, which also sends the screen's transactions.</summary>
		public UIDataSetControl DataCtrl
		{
			get { return datasetControl; }
		}

		public UIDataSetControl DatasetControl
		{
			get { return datasetControl; }
		}

		/// <summary>The fields of the row being edited.</summary>
		public UIInputView InputView
		{
			get { return new UIInputView(datasetControl); }
		}

		/// <summary>The login session the screen works in.</summary>
		public lib.security.SecuritySession SessionInfo
		{
			get { return AppInfo.CurrentSecuritySession; }
		}

		public virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		public virtual void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		/// <summary>A transaction is on its way: the wait cursor shows until the data-set control has its answer.</summary>
		protected void _onTransactionStart()
		{
			Cursor = Cursors.WaitCursor;
		}
		#endregion

		#region task rights
		/// <summary>The task (function code) whose rights the screen's actions follow.</summary>
		public string TaskCode { get; set; }

		/// <summary>
		/// New, Save and Delete are enabled only when the user's access to TaskCode is ALL; with no right
		/// to it they are all disabled.
		/// </summary>
		protected void initAppAuth()
		{
			string l_access = UIMainForm.activeMainForm == null ? null : UIMainForm.activeMainForm.getFunctionAccessAction(TaskCode);
			bool l_edit = "ALL".Equals(l_access);
			tbNew.enabled = l_edit;
			tbSave.enabled = l_edit;
			tbDelete.enabled = l_edit;
		}
		#endregion

		#region role and detail tabs
		/// <summary>A view opened for a role (or several, comma separated), kept in ScreenID.</summary>
		public UIControlFormView(string a_role)
			: this()
		{
			ScreenID = a_role;
		}

		private TabControl m_detailTabFolder;

		/// <summary>The data set control of the screen (datasetControl).</summary>
		protected UIDataSetControl m_datasetControl
		{
			get { return datasetControl; }
		}

		/// <summary>The tabs of the detail views (addDetailUserControl), docked at the bottom of the screen.</summary>
		public TabControl detailTabFolder
		{
			get
			{
				if (m_detailTabFolder == null)
				{
					m_detailTabFolder = new TabControl();
					m_detailTabFolder.Dock = DockStyle.Bottom;
					m_detailTabFolder.Height = 220;
					Controls.Add(m_detailTabFolder);
				}
				return m_detailTabFolder;
			}
		}

		/// <summary>Adds a_view as a tab of detailTabFolder, titled by its Text.</summary>
		public void addDetailUserControl(Control a_view)
		{
			TabPage l_page = new TabPage(a_view.Text);
			a_view.Dock = DockStyle.Fill;
			l_page.Controls.Add(a_view);
			detailTabFolder.TabPages.Add(l_page);
		}
		#endregion

		#region required fields
		/// <summary>Refuses the action (an AppException, shown to the user) when one of the fields is empty.</summary>
		protected void checkIfNull(params Control[] a_fields)
		{
			foreach (Control l_field in a_fields)
			{
				UIFieldRowInput l_row = l_field as UIFieldRowInput;
				string l_text = l_row != null ? l_row.textBox.Text : l_field.Text;
				if (l_text.Trim().Length == 0)
				{
					string l_caption = l_row != null ? l_row.label.Text : l_field.Name;
					throw new lib.exception.AppException("Msg.FieldRequired", l_caption.TrimStart('=').Trim());
				}
			}
		}
		#endregion
	}
}
