using System;
using System.Windows.Forms;

using lib.core;
using lib.ui;
using lib.ui.form;
using obmeno.ui.lookup;
using lib.client.order;
using obmeno.order;
using lib.ui.appform;
using static obmeno.ui.WF;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputShortcutEdit.
	/// </summary>
	public class ViewOrderInputShortcutEdit : UIDataRowView
	{
		public ViewOrderInputShortcutEdit()
		{
			//初始化 component 標誌
			InitializeComponent();
			
			//去執行 UIManager 的委派,初始化 component, 同時連接 service 取得資料  
			lib.UILib.UIManager _UIManager = lib.UILib.UIManager.GetUIManager(); 
		}
		
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		private void ViewOrderInputShortcutEdit_Load(object sender, System.EventArgs e)
		{
		}

		private void setExchange(string a_exchange)
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			if(a_msg is int)
			{
				debug.debugOut((int) a_msg, a_param);
			}
			else
			{
				debug.writeVerbose(a_msg, a_param);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
        }
        
		private void txtExchange_Validated(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Changing the exchange lookup passes the new text to setExchange.
		/// </summary>
		private void txtExchange_LookupValueChanged(object sender, lib.ui.events.LookupValueChangedEventArgs e)
		{
			setExchange(txtExchange.Text);
		}

		private void txtBS_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void txtProduct_Validated(object sender, System.EventArgs e)
		{
		}

		private void cbBestPrice_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
