/*
 * Serializable response pairing a customer id and role id with account and sub-account ids and a
 * numeric result code and message.
 */
using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelAPIEnquireCustomerIdResponse
    {
        // ref: DALREREL API Spec
        public string customer_id;
        public string role_id;          // BCAN - 01, SDAN - 03
        public string customer_account_id;
        public string sub_account_id;
        public int result_code;
        public string result_msg;
    }
}
