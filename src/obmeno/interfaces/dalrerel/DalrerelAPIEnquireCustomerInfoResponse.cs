/*
 * Serializable response with a customer id, a date of birth, and a result code and message.
 */
using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelAPIEnquireCustomerInfoResponse
    {
        // ref: DALREREL API Spec
        public string customer_id;
        public DateTime dateOfBirth;
        public int result_code;
        public string result_msg;
    }
}
