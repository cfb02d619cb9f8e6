/*
 * Global-market variant of the interface file view. Both status retrieval overrides return null
 * instead of a table.
 */
using System.Data;

using lib.common;
using lib.common.constant;

using obmeno.order;
using obmeno.common.constant;

namespace obmeno.ui.client 
{
	/// <summary>
	/// 同BSS市场的BSMART事件接口。
	/// </summary>
	public class ViewInterfaceFileWELREVIA_Global : ViewInterfaceFileWELREVIA
	{
		//###############################################################################
		//	构造函数
		//###############################################################################
		#region 构造函数

		public ViewInterfaceFileWELREVIA_Global() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region 界面参数部分

		/// <summary>
		/// 下载当前账户在服务器端的处理状态。
		/// </summary>
		/// <returns></returns>
		protected override DataTable retrieveExportStatus()
		{
			// Callers of this override always receive null.
			return null;
		}

		/// <summary>
		/// 下载当前账户在服务器端的处理状态。
		/// </summary>
		/// <returns></returns>
		protected override DataTable retrieveUploadStatus()
		{
			// Callers of this override always receive null.
			return null;
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion
	}
}
