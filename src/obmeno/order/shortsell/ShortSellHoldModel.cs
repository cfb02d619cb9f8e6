/*
 * Tracks short-sell amounts and required holds, split into portfolio and OS parts. Every total is
 * computed on each read from the four stored decimals, which start at zero. Merge sums two models
 * part by part into a new instance. ClientShortSellHoldModel only wraps a string-keyed dictionary
 * of these models, which is null until assigned.
 */
using System;
using System.Collections.Generic;

namespace obmeno.order.shortsell
{
    [Serializable]
    public class ShortSellHoldModel
    {
        private decimal m_ShortSellPortfolioAmount = 0;
        private decimal m_ShortSellPortfolioReqHold = 0;
        private decimal m_ShortSellOSAmount = 0;
        private decimal m_ShortSellOSReqHold = 0;
        public string ClientAccId { get; set; }

        public decimal ShortSellPortfolioAmount { get => m_ShortSellPortfolioAmount; set => m_ShortSellPortfolioAmount = value; }
        public decimal ShortSellPortfolioReqHold { get => m_ShortSellPortfolioReqHold; set => m_ShortSellPortfolioReqHold = value; }
        /// <summary>
        /// Portfolio amount plus its required hold, e.g. 1000 + 150 = 1150.
        /// </summary>
        public decimal ShortSellPortfolioHold { get => ShortSellPortfolioAmount + ShortSellPortfolioReqHold; }
        public decimal ShortSellOSAmount { get => m_ShortSellOSAmount; set => m_ShortSellOSAmount = value; }
        public decimal ShortSellOSReqHold { get => m_ShortSellOSReqHold; set => m_ShortSellOSReqHold = value; }
        /// <summary>
        /// Sum of all four stored values, e.g. portfolio 1000 + 150 and OS 200 + 30 give 1380.
        /// </summary>
        public decimal ShortSellTotalHold { get => ShortSellPortfolioAmount + ShortSellPortfolioReqHold + ShortSellOSAmount + ShortSellOSReqHold; }
        /// <summary>
        /// Amounts only, with both required holds left out; with the figures above, 1000 + 200 =
        /// 1200.
        /// </summary>
        public decimal ShortSellTotalAmount { get => ShortSellPortfolioAmount + ShortSellOSAmount; }

        /// <summary>
        /// Leaves both inputs unchanged. A null argument throws NullReferenceException.
        /// </summary>
        public ShortSellHoldModel Merge(ShortSellHoldModel l_model)
        {
            ShortSellHoldModel l_merge = new ShortSellHoldModel();
            // Only this instance's ClientAccId is kept, so merging models with different ids
            // raises no error.
            l_merge.ClientAccId = this.ClientAccId;
            l_merge.ShortSellPortfolioAmount = this.ShortSellPortfolioAmount + l_model.ShortSellPortfolioAmount;
            l_merge.ShortSellPortfolioReqHold = this.ShortSellPortfolioReqHold + l_model.ShortSellPortfolioReqHold;
            l_merge.ShortSellOSAmount = this.ShortSellOSAmount + l_model.ShortSellOSAmount;
            l_merge.ShortSellOSReqHold = this.ShortSellOSReqHold + l_model.ShortSellOSReqHold;
            return l_merge;
        }
    }

    public class ClientShortSellHoldModel
    {
        private Dictionary<string, ShortSellHoldModel> m_ShortSellDic = null;

        public Dictionary<string, ShortSellHoldModel> ShortSellDic { get => m_ShortSellDic; set => m_ShortSellDic = value; }
    }
}
