/*
 * Hosts the order-journal settings control in a form with OK and Cancel, plus a few global
 * options. The constructor builds the controls and then passes the name "initializeUI" to
 * UIUtility.FindViewMethodToCall; initializeUI registers txtEditList for validation, resizes the
 * label box when word wrap is on, and caps the edit list at nine characters. OK saves the
 * confirmed-read flag and applies the shared setting only when getDataSet returns data, which
 * happens only for blotter "1"; either button closes the window. The four add buttons each mark
 * the right-clicked config row's filter as enabled and reload the data set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.core;
using lib.ui;
using lib.ui.control;
using lib.ui.form;
using obmeno.order;
using obmeno.ui.lookup;
using System.Resources;
using lib.client.misc;
using static obmeno.ui.WF;
using System.Runtime.CompilerServices;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderJournalSetting.
	/// </summary>
	public partial class ViewOrderJournalSetting : UIView
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderJournalSetting()
		{
			//初始化 component 標誌
			InitializeComponent();
			//especially in personalization form, this should be checked
			UIUtility uiUtility = new UIUtility();
			// The method is passed by name as a string, so renaming initializeUI also needs this
			// literal changed.
			uiUtility.FindViewMethodToCall(this, "initializeUI");

			//去執行 UIManager 的委派,初始化 component, 同時連接 service 取得資料
			lib.UILib.UIManager _UIManager = lib.UILib.UIManager.GetUIManager();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			// txtEditList is registered with the validation helper before init sets its MaxLength.
			lib.UILib.LibUIValidation2.AddEditsTo(this.txtEditList);

			init();

			lib.UILib.UIManager _UIManager = lib.UILib.UIManager.GetUIManager();
		}

		void init()
		{
			// With word wrap enabled, the label text box becomes multi-line and 95 pixels wide (5
			// × 19); otherwise it keeps its designer size.
			if (obmeno.Global.enableWordWrapOfOJAndNB)
			{
				this.txtLebal.Multiline = true;
				this.txtLebal.Width = 5 * 19;
            }
            // The edit-list box accepts at most 9 characters, whatever the wrap setting.
            this.txtEditList.MaxLength = 9;
		}
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.createControls();
			//替換成UIManager
			lib.UILib.UIManager _UIManager = lib.UILib.UIManager.GetUIManager();
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.closeWindow();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// When getDataSet returns null (any blotter other than "1"), neither the
			// confirmed-read flag nor the shared setting is applied, but the window still closes.
			if (this.getDataSet() != null)	//20061208
			{
				//set confirmed read enable, let others call it
				HelpUtil.ConfirmedRead = chkConfirmedRead.Checked;
				//append to history shouldn't be affected by local setting
				controlOrderJournalSetting.applyField_SharedSetting();				
			}
		
			this.closeWindow();
		
		}		

		/// <summary>
		/// Loads a_setting into the control, turns off its grid right-click, and shows the current
		/// global confirmed-read value so that OK can write it back.
		/// </summary>
		public void setDataSet(DSOrderJournalSetting a_setting)
		{
			controlOrderJournalSetting.setDataSet(a_setting);
			controlOrderJournalSetting.GridRightClickEnabled = false;
			//set confirmed read effect, submitted by whoever closes the form
			this.chkConfirmedRead.Checked = HelpUtil.ConfirmedRead;
		}
		
		/// <summary>
		/// Returns the control's data set, logged through miscUtil.debugOut, only when CurBlotter
		/// is "1"; any other value, null included, yields null.
		/// </summary>
		public DSOrderJournalSetting getDataSet()
		{
			if (controlOrderJournalSetting.CurBlotter == "1")
			{
				DSOrderJournalSetting l_dataSet = controlOrderJournalSetting.getDataSet();
				miscUtil.debugOut(l_dataSet);
				return l_dataSet;
			}
			else
				return null;
		}
		
		private void debugOut(object a_msg, params object[] a_param)
		{
			if(a_msg is int)
			{
				lib.util.Library.debugOut(this, a_msg, a_param);
			}
			else
			{
				lib.util.Library.debugOut(this, a_msg, a_param);
			}
		}

		private void cbSelectAll_CheckedChanged(object sender, System.EventArgs e)
		{
		}		

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
		}

		private void uiGroupBox1_Enter(object sender, EventArgs e)
		{

		}

		private void ViewOrderJournalSetting_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Uses the row index from the control's last right-click, and nothing changes when
		/// getSelectedRow reports -1. Every row's enabled_filter is rewritten to FLAG_NO if it
		/// equals FLAG_NO and to FLAG_YES otherwise, so any other value becomes FLAG_YES. The
		/// right-clicked row is then set to FLAG_YES and the data set is pushed back. Rows[index]
		/// requires the index to be a valid position in tbl_config.
		/// </summary>
		private void btnAddChannel_Click(object sender, EventArgs e)
		{
			int index = controlOrderJournalSetting.rightClickIndex.Index;
			if (controlOrderJournalSetting.getSelectedRow(index) != -1)
			{
				DSOrderJournalSetting dsOrderJournalSetting = (DSOrderJournalSetting)controlOrderJournalSetting.getDataSet();
				foreach (DSOrderJournalSetting.tbl_config_dataRow dr in dsOrderJournalSetting.tbl_config.Rows)
				{
					dr.enabled_filter = (dr.enabled_filter.Equals(obmeno.Constant.FLAG_NO))
						? obmeno.Constant.FLAG_NO.ToString()
						: obmeno.Constant.FLAG_YES.ToString();
				}
				DSOrderJournalSetting.tbl_config_dataRow l_filter_dataRow = (DSOrderJournalSetting.tbl_config_dataRow)dsOrderJournalSetting.tbl_config.Rows[index];
				l_filter_dataRow.enabled_filter = obmeno.Constant.FLAG_YES.ToString();
				controlOrderJournalSetting.setDataSet(dsOrderJournalSetting);
			}
		}

		/// <summary>
		/// Same steps as btnAddChannel_Click; the user, AE and exchange buttons all enable the
		/// right-clicked row's filter in the same way.
		/// </summary>
		private void btnAddUser_Click(object sender, EventArgs e)
		{
			int index = controlOrderJournalSetting.rightClickIndex.Index;
			if (controlOrderJournalSetting.getSelectedRow(index) != -1)
			{
				DSOrderJournalSetting dsOrderJournalSetting = (DSOrderJournalSetting)controlOrderJournalSetting.getDataSet();
				foreach (DSOrderJournalSetting.tbl_config_dataRow dr in dsOrderJournalSetting.tbl_config.Rows)
				{
					dr.enabled_filter = (dr.enabled_filter.Equals(obmeno.Constant.FLAG_NO))
						? obmeno.Constant.FLAG_NO.ToString()
						: obmeno.Constant.FLAG_YES.ToString();
				}
				DSOrderJournalSetting.tbl_config_dataRow l_filter_dataRow = (DSOrderJournalSetting.tbl_config_dataRow)dsOrderJournalSetting.tbl_config.Rows[index];
				l_filter_dataRow.enabled_filter = obmeno.Constant.FLAG_YES.ToString();
				controlOrderJournalSetting.setDataSet(dsOrderJournalSetting);
			}
		}

		private void btnAddAE_Click(object sender, EventArgs e)
		{
			int index = controlOrderJournalSetting.rightClickIndex.Index;
			if (controlOrderJournalSetting.getSelectedRow(index) != -1)
			{
				DSOrderJournalSetting dsOrderJournalSetting = (DSOrderJournalSetting)controlOrderJournalSetting.getDataSet();
				foreach (DSOrderJournalSetting.tbl_config_dataRow dr in dsOrderJournalSetting.tbl_config.Rows)
				{
					dr.enabled_filter = (dr.enabled_filter.Equals(obmeno.Constant.FLAG_NO))
						? obmeno.Constant.FLAG_NO.ToString()
						: obmeno.Constant.FLAG_YES.ToString();
				}
				DSOrderJournalSetting.tbl_config_dataRow l_filter_dataRow = (DSOrderJournalSetting.tbl_config_dataRow)dsOrderJournalSetting.tbl_config.Rows[index];
				l_filter_dataRow.enabled_filter = obmeno.Constant.FLAG_YES.ToString();
				controlOrderJournalSetting.setDataSet(dsOrderJournalSetting);
			}
		}

		private void btnAddExchange_Click(object sender, EventArgs e)
		{
			int index = controlOrderJournalSetting.rightClickIndex.Index;
			if (controlOrderJournalSetting.getSelectedRow(index) != -1)
			{
				DSOrderJournalSetting dsOrderJournalSetting = (DSOrderJournalSetting)controlOrderJournalSetting.getDataSet();
				foreach (DSOrderJournalSetting.tbl_config_dataRow dr in dsOrderJournalSetting.tbl_config.Rows)
				{
					dr.enabled_filter = (dr.enabled_filter.Equals(obmeno.Constant.FLAG_NO))
						? obmeno.Constant.FLAG_NO.ToString()
						: obmeno.Constant.FLAG_YES.ToString();
				}
				DSOrderJournalSetting.tbl_config_dataRow l_filter_dataRow = (DSOrderJournalSetting.tbl_config_dataRow)dsOrderJournalSetting.tbl_config.Rows[index];
				l_filter_dataRow.enabled_filter = obmeno.Constant.FLAG_YES.ToString();
				controlOrderJournalSetting.setDataSet(dsOrderJournalSetting);
			}
		}

		private void txtAE_TextChanged(object sender, EventArgs e)
		{
			// Sets upper-case casing on each text change, so from the first change on, typed
			// letters are entered in upper case.
			txtAE.CharacterCasing = CharacterCasing.Upper;
		}

		public void enableEditOrderJournalRemark(bool a_enable)
		{
			controlOrderJournalSetting.enableEditOrderJournalRemark(a_enable);
		}
		
		#region [ID3.6_20090603]
		public void HideHighlightBuySellBackGround()
		{
			uiLabel1.Visible = false;
			btnColorBuySell.Visible = false;
		}
		#endregion
		
		#region [ID3.7_20090902]
		public void HideShortCutSetting()
		{
			// The chained assignment hides all eight shortcut-setting labels and boxes at once.
			lblEditList.Visible = lblFromRowsToRows.Visible = lblLabel.Visible = lblRows.Visible = txtEditList.Visible = lblCharacters.Visible = txtLebal.Visible = lblChars.Visible = false;
		}
		#endregion

        private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
