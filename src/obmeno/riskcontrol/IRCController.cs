/*
 * Declares a risk control contract for starting processors, setting and getting price and
 * portfolio-change alert data, and recording results. It also covers per-product lookups of
 * nominal, trading status, turnover, illiquidity and derivative status, and issuing new message
 * IDs.
 */
using System;


namespace obmeno.riskcontrol
{
    public interface IRCController
    {
        void startProcessors();
        void SetPriceAlertData(RCPriceAlertData a_data);
        RCPriceAlertData GetPriceAlertData();
        void SetDBAlertData(RCPortfolioChangeAlertData a_data);
        RCPortfolioChangeAlertData GetDBAlertData();
        bool SetRiskControlResults(RCResults a_Result);
        DateTime GetCaccPortfolioChangedTime();
        decimal GetLastNominalRef(string a_product_id);
        string GetTradingStatusRef(string a_product_id);
        decimal GetTurnOverRef(string a_product_id);
        bool IsIlliquidStock(string a_product_id);
        bool IsDerivatives(string a_product_id);
        string NewMessageID();
    }
}
