/*
 * Serializable request carrying an account number, sub-account number, customer id and session id,
 * all set through one of two constructors.
 */
using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelAPIEnquireClientInfoRequest
    {
        // ref: DALREREL API Spec
        public string account_no;
        public string sub_account_no;
        public string customer_id;
        public string session_id;

        /// <summary>
        /// Use when no customer id is known; customer_id keeps its default of null.
        /// </summary>
        public DalrerelAPIEnquireClientInfoRequest(string a_account_no, string a_sub_account_no, string a_session_id)
        {
            account_no = a_account_no;
            sub_account_no = a_sub_account_no;
            session_id = a_session_id;
        }

        /// <summary>
        /// Same as the overload above, but it also fills customer_id.
        /// </summary>
        public DalrerelAPIEnquireClientInfoRequest(string a_account_no, string a_sub_account_no, string a_customer_id, string a_session_id)
        {
            account_no = a_account_no;
            sub_account_no = a_sub_account_no;
            customer_id = a_customer_id;
            session_id = a_session_id;
        }
    }
}
