/*
 * Declares the journal-settings dialog view. initializeUI runs the base setup and then init, and
 * OK and Cancel close the form with the matching DialogResult. setDataSet and getDataSet are the
 * exchange points for a DSTradeJournalSetting.
 */
using System;
using System.Windows.Forms;
using lib.ui;
using lib.control;
using lib.common;
using lib.schema.val;
using Janus.Windows.GridEX;
using lib.column.format;
using obmeno.order;
using lib.schema.enu;
using System.ComponentModel;
using Dapfor.Net.Util;
using System.Data.SqlClient;



namespace obmeno.ui
{
	public partial class ViewTradeJournalSetting : lib.ui.control.UIView
	{
		public ViewTradeJournalSetting()
		{
		}
		
		public override void initializeUI()
		{
			base.initializeUI();

			init();
		}

		private void init()
		{
		}



		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewTradeJournalSetting));
		}


		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set before Close so that a caller showing this form modally reads
			// Cancel; btnOK does the same with OK.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{		
			DialogResult = DialogResult.OK;
			Close();
		}




		public void setDataSet(obmeno.order.DSTradeJournalSetting a_setting)
		{

		}


		/// <summary>
		/// Each call returns a newly created DSTradeJournalSetting, not the object passed to
		/// setDataSet.
		/// </summary>
		public obmeno.order.DSTradeJournalSetting getDataSet()
		{
			return new DSTradeJournalSetting();
		}


		private void debugOut(object a_msg, params object[] a_param) 
		{
			Debugger.log(GetType().Name + ".\t" + a_msg, a_param);		
		}
		

		private void btnBrowse_Click(object sender, EventArgs e)
		{

		}

		private void uiGroupBox1_Enter(object sender, EventArgs e)
		{

		}

		private void ViewTradeJournalSetting_Load(object sender, EventArgs e)
		{
		}

		private void btnAddChannel_Click(object sender, EventArgs e)
		{

		}


		private void btnAddUser_Click(object sender, EventArgs e)
		{
		}


		private void uiCheckBox2_CheckedChanged(object sender, EventArgs e)
		{
		}
	}
}
