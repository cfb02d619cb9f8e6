using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelAPIEnquireAccountInfoResponse
    {
        // ref: DALREREL API Spec
        public string customer_acc_id;
        public string ae_code;
        public string vcFormIndicator;          // information available based on customer’s C017 (cash) or M106 (margin) account 
        public string corpAccountIndicator;     // information available based on customer’s C017 (cash) or M106 (margin) account 
        public string w8;
        public string status;
        public int result_code;
        public string result_msg;

        /// <summary>
        /// This property has no setter or backing assignment, so it always reads as DateTime's
        /// default value.
        /// </summary>
        public DateTime W8ExpiryDate { get; }
    }
}
