/*
 * Function-form view with a refresh button. Its click handler and designer setup add no behaviour
 * of their own, so everything it does comes from UIFunctionFormView.
 */
using System;
using System.Windows.Forms;

using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.util;
using lib.common;
using lib.common.DataSystemHelper;

namespace obmeno.ui.view
{
	public class ViewRefreshSystemProductSPAN : UIFunctionFormView
	{
		public ViewRefreshSystemProductSPAN()
			: base()
		{
			InitializeComponent();
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 清除所有正在使用的資源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// 創建添加域
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewRefreshSystemProductSPAN
			// 

			this.ResumeLayout(false);
		}
	}

}
