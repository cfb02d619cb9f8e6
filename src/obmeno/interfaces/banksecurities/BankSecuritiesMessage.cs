using System;

namespace obmeno.interfaces.banksecurities
{
    /// <summary>
    /// A message exchanged with the bank-securities interface: its type and, when it has one, its
    /// message number.
    /// </summary>
    [Serializable()]
    public class BankSecuritiesMessage
    {
        public string msg_type;
        public string msg_num;

        public BankSecuritiesMessage(string a_msg_type)
        {
            msg_type = a_msg_type;
        }
    }
}
