/*
 * Serializable BankSecuritiesMessage describing a file-based IPO task: file name, batch id, record
 * count, product code, client account list and a cut-off time, plus a record id exposed through
 * RecId. The public fields are set by callers; neither constructor fills them.
 */
using System;
using System.Linq;

using obmeno.interfaces;

namespace obmeno.interfaces.banksecurities
{
    [Serializable()]
    public class BankSecuritiesFileIpoMessage : BankSecuritiesMessage
    {
        // from and to BankSecurities
        private string _recId;

        // to BankSecurities
        public string TaskType;
        public string FileName;
        public string BatchId;
        public decimal TotalCount;
        public string ProductCode;
        public string ClientAccList;
        public DateTime CutOffTime;

        /// <summary>
        /// Does not assign msg_num, unlike the two-argument overload below.
        /// </summary>
        public BankSecuritiesFileIpoMessage(string a_msg_type)
            : base(a_msg_type)
        {
        }

        public BankSecuritiesFileIpoMessage(string a_msg_type, string a_msg_num)
            : base(a_msg_type)
        {
            msg_num = a_msg_num;
        }

        /// <summary>
        /// Plain get and set over _recId, with no checks.
        /// </summary>
        public string RecId
        {
            get { return _recId; }
            set { _recId = value; }
        }
    }
}
