using System;

namespace obmeno.order
{
    /// <summary>
    /// 子請求資訊
    /// </summary>
    [Serializable]
    public class OrderUpdateRevokeInfo
    {
        /// <summary>
        /// 委託書號
        /// </summary>
        public string order_id;

        /// <summary>
        /// 參考訊息
        /// </summary>
        public string reference;
        /// <summary>
        /// This field has no summary of its own; no code here gives it a meaning beyond its name.
        /// </summary>
        public string reference1;

        /// <summary>
        /// 持委託解除條件
        /// </summary>
        public string hold_release_condition;

        /// <summary>
        /// 人工單備註
        /// </summary>
        public string fix_order_remark;

        /// <summary>
        /// 程式單註記
        /// </summary>
        public string prog_trade;

        /// <summary>
        /// ip
        /// </summary>
        public string ip;

        /// <summary>
        /// 取消者ID
        /// </summary>
        public string cancel_user;

        /// <summary>
        /// 訊息來源
        /// </summary>
        public string update_channel;

        /// <summary>
        /// 委託訊息
        /// </summary>
        public string order_remark;

        /// <summary>
        /// 換價價格
        /// </summary>
        public decimal cancel_replace_price;

        /// <summary>
        /// 換價數量
        /// </summary>
        public decimal cancel_replace_qty;

        /// <summary>
        /// 實際下單人
        /// </summary>
        public string actual_user;

        #region 建構式

        /// <summary>
        /// 建構式
        /// </summary>
        public OrderUpdateRevokeInfo(string a_channel)
        {
            // Only the channel is set here; every other field keeps its default, so strings stay
            // null and the price and quantity start at zero. There is no parameterless
            // constructor, which XmlSerializer needs to create this type, though binary
            // serialization through Serializable does not.
            update_channel = a_channel;
        }

        #endregion
    }
}
