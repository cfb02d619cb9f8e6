/*
 * Account input view built on ViewClientAccWELREVIA. After the base set-up, it passes the entity
 * conversion member and the transaction date to the fund entry view. It also adds the link time
 * and link status fields to the pipeline's ignore list, so the pipeline skips them.
 */
using lib.@event;
using lib.common.command;
using lib.common.control;
using lib.common.constant;
using lib.common.dialog;
using lib.common.renderer;
using lib.data;
using lib.util;
using lib.bizlet;
using lib.ui;
using lib.ui.onepiece;
using lib.ui.control;
using lib.ui.table;
using lib.ui.appform;
using obmeno.ui;
using obmeno.ui.client;
using obmeno.ui.control;
using obmeno.ui.dialog;
using Janus.Data.Dapfor;
using lib.common;
using obmeno.common.constant;
using obmeno.order.core;
using System.Data.SqlClient;

using obmeno.order.Check;
using obmeno.order;
using obmeno.order.dataset;
using obmeno.order.Accounting;

namespace obmeno.ui.client 
{
	/// <summary>
	/// 账户基本信息ViewClass
	/// </summary>
	public class WELREVIAViewClientAccNoLimitInput : ViewClientAccWELREVIA
	{
		//##############################################################################
		//	构造函数
		//##############################################################################
		#region 构造函数

		public WELREVIAViewClientAccNoLimitInput() :base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
	}

    /// <summary>
    /// Helper初始化
    /// </summary>
		public override void initializeUI()
		{
			// The base set-up runs first, and the values passed on below are read only after it
			// finishes.
			base.initializeUI();
			// The fund entry view gets this view's clientAccTable2_ToEntity, so both views convert
			// account rows the same way.
			fundEntryView1.clientAccTable2_ToEntity = this.clientAccTable2_ToEntity;
			// The transaction date is copied once here, so a later change to transDate does not
			// reach the fund entry view.
			fundEntryView1.TransDate = transDate;
            //增加账户联动时间和联动状态字段
            this.PipelineControl.IgnoreFields.Add((string)fldLinkTime);
            // Both field names go on the ignore list, so the pipeline leaves the link time and
            // link status fields alone.
            this.PipelineControl.IgnoreFields.Add((string)fldLinkStatus);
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
