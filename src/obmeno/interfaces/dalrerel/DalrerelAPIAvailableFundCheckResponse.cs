/*
 * Serializable record of a client account id, a currency and a decimal amount.
 */
using System;

using obmeno.interfaces;

namespace obmeno.interfaces.dalrerel
{
    [Serializable()]
    public class DalrerelAPIAvailableFundCheckResponse
    {
        public string client_acc_id;
        public string ccy;
        public decimal amount;
    }
}
