/*
 * Serializable data carriers for holding cash amounts or security quantities, releasing them, and
 * checking funds. Four request classes extend a bank-hold base type: the fund and quantity hold
 * requests extend HoldFundRequest, and the two release requests extend ReleaseFundRequest. The
 * response classes stand alone and carry a hold id, a bank reference and remark, error text, and
 * an amount or quantity. All classes expose public fields only, and CheckFundRequest's constructor
 * is the only logic.
 */
using System;
using obmeno.interfaces.bankhold;
using obmeno.order;
using obmeno.exception;
using mtdb.exception;

namespace obmeno.interfaces.dalrerel
{
    #region DALREREL HoldFund

    /// <summary>
    /// Cash hold request carrying both hold_amt and order_amt plus the DSOrders order itself;
    /// transaction_date sits beside the override_transaction_date flag.
    /// </summary>
    [Serializable]
    public class DalrerelHoldFundRequest : obmeno.interfaces.bankhold.HoldFundRequest
    {
        public string hold_fund_user;
        public string hold_id;
        public string client_session_id;
        public string client_acc_id;
        public string sub_account_id;
        public string ccy;
        public string remark;
        public string company_code;
        public string hold_fund_reason;
        public string hold_fund_type;
        public decimal hold_amt;
        public decimal order_amt;
        public DSOrders order;
        public bool append_seq;
        public bool hold_APICall;
        public bool override_transaction_date;
        public DateTime transaction_date;
    }

    [Serializable]
    public class DalrerelHoldFundResponse
    {
        public string hold_id;
        public string bank_hold_ref;
        public string bank_remark;
        public string error_msg;
        public decimal hold_amt;
    }

    #endregion

    #region DALREREL HoldQty

    /// <summary>
    /// Quantity hold request built on the same HoldFundRequest base as the cash request. It
    /// identifies the security by exchange and product code and the custodian party, sub-account
    /// and account number, with hold_qty and order_qty in place of amounts.
    /// </summary>
    [Serializable]
    public class DalrerelEarmarkQtyRequest : obmeno.interfaces.bankhold.HoldFundRequest
    {
        public string hold_fund_user;
        public string hold_id;
        public string dividend_class;
        public string client_session_id;

        public string client_acc_id;
        public string sub_account_id;
        public string exchange_code;
        public string product_code;
        public string custodian_party_id;
        public string custodian_sub_account;
        public string custodian_account_number;
        public string company_code;
        public string hold_reason;
        public string remark;
        public decimal hold_qty;
        public decimal order_qty;
        public DSOrders order;
        public bool append_seq;
        public bool hold_APICall;
        public bool override_transaction_date;
        public DateTime transaction_date;
    }

    [Serializable]
    public class DalrerelEarmarkQtyResponse
    {
        public string hold_id;
        public string bank_hold_ref;
        public string bank_remark;
        public string error_msg;
        public decimal hold_qty;
    }

    #endregion

    #region DALREREL Check Fund
    [Serializable]
    public class CheckFundRequest
    {
        public string client_acc_id;
        public string sub_account_id;
        public string ccy;
        public string company_code;
        public string client_session_id;

        /// <summary>
        /// Sets four of the five fields, so client_session_id stays null until a caller assigns it.
        /// There is no parameterless constructor.
        /// </summary>
        public CheckFundRequest(string a_client_acc_id, string a_sub_account_id, string a_ccy, string a_company_code)
        {
            client_acc_id = a_client_acc_id;
            sub_account_id = a_sub_account_id;
            ccy = a_ccy;
            company_code = a_company_code;
        }
    }
    #endregion
    #region DALREREL ReleaseFund
    [Serializable]
    public class DalrerelReleaseFundRequest : obmeno.interfaces.bankhold.ReleaseFundRequest
    {
        public string unhold_fund_reason;
        public string client_session_id;
        public string client_acc_id;
    }

    /// <summary>
    /// Reports release_amt and os_amt as two separate amounts.
    /// </summary>
    [Serializable]
    public class DalrerelReleaseFundResponse
    {
        public decimal release_amt;
        public decimal os_amt;
        public string hold_id;
        public string bank_release_ref;
        public string bank_remark;
        public string error_msg;
        public string client_session_id;
    }

    /// <summary>
    /// Shares the ReleaseFundRequest base with DalrerelReleaseFundRequest, but carries company_code
    /// where that class carries client_session_id.
    /// </summary>
    [Serializable]
    public class DalrerelUnearmarkQtyRequest : obmeno.interfaces.bankhold.ReleaseFundRequest
    {
        public string unhold_fund_reason;
        public string company_code;
        public string client_acc_id;
    }

    #endregion


}
