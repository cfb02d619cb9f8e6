/*
 * Serializable BankSecuritiesMessage bundling BankSecuritiesAccountOpenMessage and
 * BankSecuritiesFundIOMessage entries in two lists.
 */
using System;
using System.Collections.Generic;

using obmeno.interfaces;

namespace obmeno.interfaces.banksecurities
{
    [Serializable()]
    public class BankSecuritiesMatchingMessage : BankSecuritiesMessage
    {
        public List<BankSecuritiesAccountOpenMessage> Acc_matchings;
        public List<BankSecuritiesFundIOMessage> Fund_matchings;

        /// <summary>
        /// Neither list is created here, so both stay null until a caller assigns them.
        /// </summary>
        public BankSecuritiesMatchingMessage(string a_msg_type)
            : base(a_msg_type)
        {
        }
    }
}
