/*
 * Serializable response with released and outstanding decimal amounts, a hold id, bank reference
 * and remark, an error message and a session id.
 */
using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelUnearmarkQtyResponse
    {
        public decimal release_amt;
        public decimal os_amt;
        public string hold_id;
        public string bank_release_ref;
        public string bank_remark;
        public string error_msg;
        public string client_session_id;
    }
}
