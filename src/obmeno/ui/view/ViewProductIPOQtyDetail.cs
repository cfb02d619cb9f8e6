/*
 * Detail view for IPO quantity rows. It adds no behaviour to UIDetailInputView beyond supplying
 * ViewProductIPOQtyDetailInput as its input view.
 */
using System.Windows.Forms;
using System.Drawing.Text;


using lib.ui;
using lib.ui.app;
using lib.ui.control;
using lib.ui.appform;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;

namespace obmeno.ui.view
{
	public class ViewProductIPOQtyDetail : UIDetailInputView
	{
		public ViewProductIPOQtyDetail() : base()
		{
			//
			//窗體設計支持所必須
			//
			InitializeComponent();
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
			// ViewProductIPOQtyDetail
			// 
			this.ResumeLayout(false);

		}


		/// <summary>
		/// A new ViewProductIPOQtyDetailInput is created on each call.
		/// </summary>
		protected override UIDetailDataRowInputView createInputView()
		{
			return new ViewProductIPOQtyDetailInput();
		}
	}
}
