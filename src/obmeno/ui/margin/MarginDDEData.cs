using System;
using System.Runtime.CompilerServices;

using mts.connector;

using Newtonsoft.Json.Linq;

namespace obmeno.ui.margin
{
    #region Below are the order informations used in margin process

    /// <summary>订单信息</summary>
    public class OrderInfo
    {
        /// <summary>买卖标记</summary>
        public string bs_flag;
        /// <summary>订单类型</summary>
        public string order_type;
        /// <summary>客户账户编码</summary>
        public string client_acc_code;
        /// <summary>交易所代码</summary>
        public string exchange_code;
        /// <summary>产品编码</summary>
        public string product_code;
        /// <summary>reference</summary>
        public string reference;
        /// <summary>reference1</summary>
        public string reference1;

        /// <summary>数量</summary>
        public decimal qty;
        /// <summary>价格</summary>
        public decimal price;
        /// <summary>序列号</summary>
        public int seq_no;
    }


	/// <summary>产品信息</summary>
	public class ProductInfo : IEquatable<ProductInfo>
    {
        #region with properties getterssetters

        /// <summary>产品编码，自动化过滤</summary>
        string l_product_code;
        /// <summary>产品编码</summary>
        public string product_code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return l_product_code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { l_product_code = value; }
        }


        /// <summary>BUY数量，自动化过滤</summary>
        decimal l_buy_qty;
        /// <summary>BUY数量</summary>
        public decimal buy_qty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return l_buy_qty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                l_buy_qty = value;
            }
        }

        /// <summary>卖出量，自动化过滤</summary>
        decimal l_sell_qty;
        /// <summary>卖出量</summary>
        public decimal sell_qty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return l_sell_qty; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { l_sell_qty = value; }
        }

		#endregion


		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProductInfo()
		{
			l_product_code = null;
			l_buy_qty = 0;
			l_sell_qty = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(ProductInfo other)
		{
			return product_code == other.product_code;
		}
	}
#endregion
}
