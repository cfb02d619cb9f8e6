/*
 * Declares serializable data holders for price alerts, a per-product reference price, portfolio
 * change alerts and alert results. Each is only public fields plus a parameterless constructor,
 * with no checks or behaviour, so callers set every value.
 */
using System; 

namespace obmeno.riskcontrol
{
    [Serializable]
    public class RCPriceAlertData
    {
        public string ExchangeCode;
        public string ProductCode;
        public string AlertType;
        public string AlertValues;
        /// <summary>
        /// Stays DateTime.MinValue until assigned, and the string fields start as null.
        /// </summary>
        public DateTime LastUpdateTime;
        
        public RCPriceAlertData()
        {
        }

    }
    
    [Serializable]
    public class RCPriceRefData
    {
        public string product_id;
        public decimal lastNomialRef;
        
        public RCPriceRefData()
        {
        }

    }

    [Serializable]
    public class RCPortfolioChangeAlertData
    {
        public string ClientAccId;
        public string ProductId;        
        public DateTime LastUpdateTime;
        public string ProcessAlertType;
        public string Param1;
        public string Param2;
        public string Param3;
        public string Param4;
        public string Param5;
        public string Param6;
        
        public RCPortfolioChangeAlertData()
        {
        }

    }    

    [Serializable]
    public class RCResults
    {
        public string MessageID;
        public string AlertType;
        public string MessageParam1;
        public string MessageParam2;
        public string MessageParam3;
        public string MessageParam4;
        public string MessageParam5;
        public string MessageParam6;
        /// <summary>
        /// Defaults to 0 when not assigned.
        /// </summary>
        public int AlertLevel;
        public DateTime AlertTime;
        public string Identifier;
        public DateTime LastUpdateTime;
        
        public RCResults()
        {
        }

    }   
}
