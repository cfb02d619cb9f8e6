/*
 * Client group monitor view with a refresh tool and a timer. A refresh reads the account number
 * and batch fields, switches the timer off, and converts the from and to date fields. It then
 * clears a fresh LogSendDS and calls loadCharacterBrush. Each timer tick clicks the refresh tool,
 * so the timer and the button go through the same handler.
 */
using System;
using System.Windows.Forms;

using lib.data;
using lib.util;
using lib.@event;
using lib.common;
using lib.common.control;
using lib.common.constant;
using lib.bizlet;
using lib.common.dialog;

using lib.ui;
using lib.ui.control;
using lib.ui.form;
using lib.common.command;
using lib.ui.document;
using lib.ui.onepiece;

using obmeno.common;
using obmeno.common.constant;
using obmeno.order.choice;
using obmeno.order.core;
using obmeno.order.dataset;
using obmeno.ui.appform;
using obmeno.ui.control;
using obmeno.ui.dialog;
using obmeno.ui.math;

namespace obmeno.ui.client
{
	/// <summary>
	/// ViewClientGroupMonitorPBS 的摘要说明。
	/// </summary>
	public class ViewClientGroupMonitorPBS : UIFunctionFormView
	{
		#region 构造函数
		public ViewClientGroupMonitorPBS() : base()
		{
			InitializeComponent();
		}

    /// <summary>
    /// ViewClass初始化
    /// </summary>
		public override void initializeUI()
		{
			// The timer starts disabled, and each refresh also sets it disabled again.
			this.tbRefresh.ActionPerformed += new EventHandler(this.tbRefresh_ActionPerformed);
			this.timer.Enabled = false;
			this.timer.Tick += new EventHandler(this.timer_Tick);
		}
		#endregion

    #region 控件事件

    /// <summary>
    /// 刷新数据
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
			// A new dataset is built on every refresh, so nothing is kept between refreshes.
			LogSendDS lobjDataSetOnServer = new LogSendDS();
			string lstrCacc,lstrAssetNo;
			// Convert.ToString turns a null field value into an empty string.
			lstrCacc = Convert.ToString(ctrlEdit_fldA_ACCNT_NO.Value);
			lstrAssetNo = Convert.ToString(ctrlEdit_fldIMPORT_BATCH.Value);
			// The timer is switched off before the dates are converted, so a conversion error
			// leaves it off.
			this.timer.Enabled = false;
			DateTime ldtmDTS,ldtmDCY;

			// A null string converts to DateTime.MinValue, while text that cannot be parsed throws
			// FormatException.
			ldtmDTS = Convert.ToDateTime((string) fldDATETIME_FROM.Value);
			ldtmDCY = Convert.ToDateTime((string) fldDATETIME_TO.Value);
			lobjDataSetOnServer.Clear();
			loadCharacterBrush();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			// Clicking the tool programmatically runs the same path as a user refresh.
			this.tbRefresh.Tool.PerformClick();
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
