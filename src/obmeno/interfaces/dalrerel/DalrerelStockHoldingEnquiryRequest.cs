/*
 * Serializable request naming a client account, sub-account and session, plus the holding to ask
 * about: exchange, product and several custodian identifiers.
 */
using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelStockHoldingEnquiryRequest
    {
        // ref: DALREREL API Spec
        public string client_acc_id;
        public string sub_account_no;
        public string client_session_id;

        // request details
        public string company_code;
        public string exchange_code;
        public string product_code;
        public string custodian_party_id;
        public string custodian_sub_account;
        public string custodian_account;
        public string custodian_account_number;

        /// <summary>
        /// Sets only the client account, sub-account, exchange, product, custodian_account and
        /// session; company_code, custodian_party_id, custodian_sub_account and
        /// custodian_account_number stay null unless they are assigned afterwards.
        /// </summary>
        public DalrerelStockHoldingEnquiryRequest(string a_client_acc_id, string a_sub_account_no, string a_exchange_code, string a_product_code, string a_custodian_account, string a_client_session_id)
        {
            client_acc_id = a_client_acc_id;
            sub_account_no = a_sub_account_no;
            exchange_code = a_exchange_code;
            product_code = a_product_code;
            custodian_account = a_custodian_account;
            client_session_id = a_client_session_id;
        }
    }
}
