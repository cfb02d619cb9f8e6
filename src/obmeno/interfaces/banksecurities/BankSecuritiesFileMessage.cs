/*
 * Serializable BankSecuritiesMessage for a file-based batch: file name, batch id, record count,
 * total amount with its currency, a client bank account id and a task type, plus RecId over a
 * private field. Callers set the public fields directly.
 */
using System;
using System.Linq;

using obmeno.interfaces;

namespace obmeno.interfaces.banksecurities
{
    [Serializable()]
    public class BankSecuritiesFileMessage : BankSecuritiesMessage
    {
        // from and to BankSecurities
        private string _recId;
        public string FileName;
        public string BatchId;
        public decimal TotalCount;
        public decimal TotalAmount;
        public string Ccy;
        public string ClientBankAccId;

        // to BankSecurities
        public string TaskType;

        /// <summary>
        /// Leaves msg_num unassigned, unlike the overload below.
        /// </summary>
        public BankSecuritiesFileMessage(string a_msg_type)
            : base(a_msg_type)
        {
        }
        public BankSecuritiesFileMessage(string a_msg_type, string a_msg_num)
            : base(a_msg_type)
        {
            msg_num = a_msg_num;
        }

        public string RecId
        {
            get { return _recId; }
            set { _recId = value; }
        }
    }
}
