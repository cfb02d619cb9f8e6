using System;
using System.Data;

namespace obmeno.order
{
    /// <summary>
    /// Binary serialization copies every field, including the private table, so any field added
    /// here must be of a serializable type.
    /// </summary>
    [Serializable]
    public class FundOrderAction
    {
        public string product_id;
        public string client_acc_id;
        public string remark;
        public string bs_flag;
        public string order_action;
        public string reference;
        public string reference1;
        public string dividend_class;
        public string input_channel;
        public decimal price;
        public decimal qty;
        public decimal order_amt;
        public decimal fee_rate;
        public bool enableCreditChecking;
        public bool enableApprovalWarning;
        public string status;
        public string exposures;
        public bool validate_new;
        public bool is_init_subs;
        public bool is_switch_order;
        public bool is_intra_switch;
        public decimal percentage;
        public string fund_tran_id;
        public string fund_switch_id;
        public bool overrideUpdateCancel;
        public bool is_get_server_fee_rate;
        public string cr_amend_id;
        public string approve_reason;
        public string reject_reason;
        private DataTable _orders_approval;

        public DataTable orders_approval
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Leaves every string null, every decimal zero and every flag false, so callers must set
        /// each field they rely on before the object is used.
        /// </summary>
        public FundOrderAction()
        {
        }
    }
}
