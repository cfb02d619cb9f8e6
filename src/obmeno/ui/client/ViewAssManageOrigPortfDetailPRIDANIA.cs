/*
 * Account asset detail input view that rewrites the OFF_BUY_PRICE field every time the values of
 * its data row change. The constructor runs the designer set-up and then attaches the change
 * handler, so the handler is live for any row loaded afterwards. The price it writes is built only
 * from constants, so it does not depend on what the user typed in any other field. createInputView
 * supplies no row input view of its own, and the handler writes through whatever InputView the
 * base view exposes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Extension;

using lib.util;
using lib.data;
using lib.bizlet;
using lib.ui.onepiece;
using lib.common;
using lib.common.constant;
using lib.common.control;
using lib.common.dialog;
using lib.common.form;
using lib.common.renderer;
using lib.@event;
using lib.ui.appform;
using obmeno.common;
using obmeno.common.constant;
using obmeno.order;
using obmeno.order.Accounting;
using obmeno.ui;
using obmeno.ui.client;
using obmeno.ui.control;
using obmeno.ui.dialog;
using obmeno.ui.math;
using Janus.Windows.GridEX;
using mts.bizlet;

namespace obmeno.ui.client 
{
	/// <summary>
	/// 账户资产明细维护控件
	/// </summary>
	public class ViewAssManageOrigPortfDetailPRIDANIA : UIDetailInputView
	{
		//################################################################################
		//	构造函数
		//################################################################################
		#region 构造函数
		public ViewAssManageOrigPortfDetailPRIDANIA() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The handler is attached after InitializeComponent, so it is only subscribed once the
			// designer set-up has finished.
			this.DataRowValuesChanged += new System.EventHandler(this.ViewAssManageOrigPortfDetailPRIDANIA_DataRowValuesChanged);
	}

		protected override UIDetailDataRowInputView createInputView()
		{
			// No row input view is built at this level, and callers of createInputView receive
			// null.
			return null;

        }
		#endregion

		//################################################################################
		//	控件事件
		//################################################################################
		#region 控件事件

		private void ViewAssManageOrigPortfDetailPRIDANIA_DataRowValuesChanged(object sender, EventArgs e)
		{
      // The price starts as an empty decimal object and is filled only by the three calls below.
      IEDecimal_ lobjPrice = new IEDecimal_();
      // The calls run in order: assign 2, then multiply by 3, then add 9, all on the same object.
      lobjPrice.assign(new IEDecimal_(2));
      lobjPrice.mul(new IEDecimal_(3));
      lobjPrice.add(new IEDecimal_(9));
      
			// The string form of the computed value replaces whatever OFF_BUY_PRICE held, on every
			// row change.
			this.InputView.SetFieldValue(AssManageOrigPortfTable.OFF_BUY_PRICE, lobjPrice.ToString());

		}
    #endregion



    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, never from the finalizer
			// path.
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
