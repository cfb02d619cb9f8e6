/*
 * Serializable BankSecuritiesMessage adding two reference strings, OrgRefNo and OrgItfNo, which
 * callers assign after construction.
 */
using System;

namespace obmeno.interfaces.banksecurities
{
    [Serializable()]
    public class BankSecuritiesAdminMessage : BankSecuritiesMessage
    {
        public string OrgRefNo;
        public string OrgItfNo;

        /// <summary>
        /// The type goes to the base; msg_num is filled here.
        /// </summary>
        public BankSecuritiesAdminMessage(string a_msg_type, string a_msg_num)
            : base(a_msg_type)
        {
            msg_num = a_msg_num;
        }
    }
}
