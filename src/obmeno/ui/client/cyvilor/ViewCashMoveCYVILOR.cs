/*
 * Cash-movement entry form. When the dataset control is about to save, the form makes a positive
 * move-out amount negative, then packs the dataset into a CaccCashMoveInfo through cal. It passes
 * that info to beforeSave, saves it through cal and cancels the dataset control's own save. After
 * a clear tagged by this view it resets status and dates in the first Data row. Changing the type
 * locks or unlocks the amount and balance fields, and changing account or currency narrows the
 * bank-account lookup SQL when the only-client-account flag is "yes".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using lib.core;
using lib.ui;
using lib.ui.events;
using lib.ui.appform;
using lib.util;
using obmeno.order;
using obmeno.common;


namespace obmeno.ui.client.cyvilor
{
	/// <summary>
	/// Summary description for ViewCashMoveCYVILOR.
	/// </summary>
    public partial class ViewCashMoveCYVILOR : UIControlFormView
    {
		#region 建構及解建構
		public ViewCashMoveCYVILOR()
		{
			// Windows Form 設計工具支援的
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{

			if (disposing){
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing); 
		}
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        #region 實作 abstract 方法
        #region Before save method
        /// <summary>
        /// Called after packing and before cal.SaveData. It is empty here, so the packed info is
        /// saved unchanged unless a subclass overrides this.
        /// </summary>
        protected virtual void beforeSave(CaccCashMoveInfo a_info)
        {
        }
        #endregion
        #region initializeUI
        public override void initializeUI()
        {
            // Ties the form's dataset, the account field and cal's account-description reader
            // together through ClientUtil.
            ClientUtil.bindData(datasetControl.DataSet, txtCaccID, cal.CaccDescReader);
      }
        #endregion
        #endregion
        #region debug
        private void debugOut(object a_msg, params object[] a_param)
        {
            ModuleUtil.DebugOut(a_msg, a_param);
        }
        #endregion

        #region 取得相關 data

        protected DataRow getClientInfo()
        {
            // Always returns null in this class.
            return null;
        }
        #endregion

        #region datasetControl Event Handler

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
            // 避免有人將"移出"做為單筆存出帳
            if (this.txtType.Value != null && this.txtType.Value.ToString().Equals("MOVE_OUT"))
            {
                // Only positive amounts are flipped. A move-out entered as 100 is saved as -100,
                // while -100 or 0 is left as it is.
                if (this.txtAmtMove.Value > 0)
                    this.txtAmtMove.Value *= -1;
            }

            // Runs after the sign adjustment, so packing sees the amount field as it stands after
            // any negation.
            CaccCashMoveInfo info = cal.PackData(e.DataSet);//呼叫cal處理資料
            this.beforeSave(info);
            cal.SaveData(info); //Call cal save data

            // Cancelling stops the dataset control from saving the dataset itself, because the
            // data has already gone through cal.SaveData.
            e.Cancel = true;//不save dataset
        }

        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            // Only clears raised with this view's caller tag get these defaults; other clears
            // leave the row alone. Rows[0] must exist in the Data table.
            if (e.CallerTag.ToString().Equals("ViewCashMoveCYVILOR"))//確認 function[FUNC_INS_CLACC_AMT]要清除dataset
            {
                // Both the column default and the current first row are set, so the existing row
                // and any row added later start with status "O" and the GetJavaMinDate value for
                // both dates.
                e.DataSet.Tables["Data"].Columns["Status"].DefaultValue = "O";
                e.DataSet.Tables["Data"].Rows[0]["Status"] = "O";
                e.DataSet.Tables["Data"].Columns["MoveDate"].DefaultValue = DateTimeUtility.GetJavaMinDate();
                e.DataSet.Tables["Data"].Rows[0]["MoveDate"] = DateTimeUtility.GetJavaMinDate();
                e.DataSet.Tables["Data"].Columns["TranDate"].DefaultValue = DateTimeUtility.GetJavaMinDate();
                e.DataSet.Tables["Data"].Rows[0]["TranDate"] = DateTimeUtility.GetJavaMinDate();

                // Focus returns to the account field, and its value is reset for the next entry.
                txtCaccID.Focus(); //激活主畫面Field
                txtCaccID.resetValue();
            }
        }
       
        #endregion

        private void txtType_ValueChanged(object sender, EventArgs e)
        {
            // MISVNSSOW001 : add security trsf
            string type = (string)txtType.Value;
            // Security and principal transfers lock the amount and current balance fields; any
            // other type, including null, unlocks them. The Disabled checks skip the assignments
            // when the state already matches.
            if (type == TranType.SECURITY_TRSF || type == TranType.PRINCIPAL_TRSF)
            {
                if (!txtAmtMove.Disabled)
                {
                    txtAmtMove.Disabled = true;
                    txtCurrCashBal.Disabled = true;
                }
            }
            else
            {
                if (txtAmtMove.Disabled)
                {
                    txtAmtMove.Disabled = false;
                    txtCurrCashBal.Disabled = false;
                }
            }
        }

        private void txtCcy_ValueChanged(object sender, EventArgs e)
        {
            retrieveClientBankAcc();
        }

        private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
            retrieveClientBankAcc();
        }

        /// <summary>
        /// Holds the bank-account field's original lookup SQL, captured on the first
        /// retrieveClientBankAcc call.
        /// </summary>
        private string bankAccLookupSQL;

        private void retrieveClientBankAcc()
        {
            // Captured once, so each filter is appended to the original SQL rather than to an
            // already filtered one. Changing the currency twice still gives base SQL plus a single
            // filter.
            if (bankAccLookupSQL == null)
                bankAccLookupSQL = this.txtBankAcc.LookupSQL;

            // With the flag not "yes", or with account or currency empty, the lookup SQL stays as
            // it was last set, which may still be an earlier filtered version.
            if (txtOnlyClAcc.Value != null && txtOnlyClAcc.Value.Equals(IConstants.FLAG_YES))
            {
                if (this.txtCacc.Value != null &&
                    this.txtCcy.Value != null)
                {
                    // Single quotes are doubled so that a value such as O'B becomes O''B inside
                    // the SQL string literal.
                    string filter = "CLIENT_ACC_ID = '" + this.txtCacc.Value.ToString().Replace("'", "''") + "' AND CASH_CCY = '" + this.txtCcy.Value.ToString().Replace("'", "''") + "'";
                    // Only the first column gets the table prefix. Account A1 with currency USD
                    // yields base + " AND <table>.CLIENT_ACC_ID = 'A1' AND CASH_CCY = 'USD'".
                    this.txtBankAcc.LookupSQL = bankAccLookupSQL + " AND " + lib.core.SqlConstants.TBL_REF_BANK_ACC + "." + filter;
                }
            }
        }
    }
}
