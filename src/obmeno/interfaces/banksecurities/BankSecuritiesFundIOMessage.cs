using System;

namespace obmeno.interfaces.banksecurities
{
    /// <summary>
    /// One matching entry of a BankSecuritiesMatchingMessage.
    /// </summary>
    [Serializable()]
    public class BankSecuritiesFundIOMessage : BankSecuritiesMessage
    {
        public BankSecuritiesFundIOMessage(string a_msg_type)
            : base(a_msg_type)
        {
        }
    }
}
