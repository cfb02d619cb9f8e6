/*
 * Input form for one IPO quantity row. Typing in the quantity box copies its text into the row's
 * "Maxqty" column on each change.
 */
using System;
using System.Windows.Forms;
using lib.util;

using lib.ui;
using lib.ui.app;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.common;
using lib.data.dataentity;
using lib.data.dataset;
using lib.data.dao;
using lib.client;
using lib.events;

using obmeno.ui;
using obmeno.common.appsrv;
using obmeno.common.model;

namespace obmeno.ui.view
{
	public partial class ViewProductIPOQtyDetailInput : UIDetailDataRowInputView
	{
		public ViewProductIPOQtyDetailInput() : base()
		{
			//
			//窗體設計支持所必須
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清除正在使用的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing);
		}

		/// <summary>
		/// 創建添加域
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewProductIPOQtyDetailInput
			// 
			this.ResumeLayout(false);
		}

		
		private void uiNumericTextBox1_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtQty_TextChanged(object sender, EventArgs e)
		{
            try
            {
                // Stores the raw text, not a parsed number. Every keystroke updates the row, so
                // partial entries are written too.
                this.inputDataRow.data["Maxqty"] = this.txtQty.ValueText;
            }
            catch (Exception ex3)
            {
                // Only the exception message is shown, and the text box keeps whatever was typed.
                MsgBox.ShowError(ex3.Message);
            }
		}

	}
}
