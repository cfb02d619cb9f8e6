using System;

namespace obmeno.interfaces.banksecurities
{
    /// <summary>
    /// One matching entry of a BankSecuritiesMatchingMessage.
    /// </summary>
    [Serializable()]
    public class BankSecuritiesAccountOpenMessage : BankSecuritiesMessage
    {
        public BankSecuritiesAccountOpenMessage(string a_msg_type)
            : base(a_msg_type)
        {
        }
    }
}
