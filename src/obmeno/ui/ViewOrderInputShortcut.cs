/*
 * Declares a list-edit form view whose constructor only runs an empty InitializeComponent. The
 * refresh, save, row-formatting and row-click handlers are empty, and the misc settings are
 * neither stored nor returned.
 */
using System;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.ui.appform;

using obmeno.ui.table;
using lib.client.order;

namespace obmeno.ui
{
	/// <summary>
	/// ViewOrderInputShortcut 的摘要描述。
	/// </summary>
	public class ViewOrderInputShortcut : UIListEditFormView
	{
		public ViewOrderInputShortcut()
		{
			//初始化 component 標誌
			InitializeComponent();
		}

		/// <summary>
		/// Hides the grid's row headers, turns on the record navigator and labels it with the
		/// localized text for the given key followed by "/".
		/// </summary>
		private void init()
		{
			gridData.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			gridData.RecordNavigator = true;
			gridData.RecordNavigatorText = getLanguage("0x1071")+"/";//Rec: 
		}

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
			}
			base.Dispose (disposing);
		}


		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		private void ViewOrderInputShortcut_FormRefresh(object sender, System.EventArgs e)
		{
		}

		private void ViewOrderInputShortcut_FormSave(object sender, System.EventArgs e)
		{
		}

		private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
		}

		private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		
		#region [ID3.4_20090119]
		public override void setMiscSettings(string a_setting)
		{
		}
		
		/// <summary>
		/// Returns null, so a caller that saves this view's settings gets no string back.
		/// </summary>
		public override string getMiscSettings()
		{
			return null;
		}
		#endregion

		#region [ID3.6_20090630]
		public override void initializeUI()
		{
			base.initializeUI();
		}
		#endregion
	}
}
