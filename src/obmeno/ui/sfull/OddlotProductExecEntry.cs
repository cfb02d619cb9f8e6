/*
 * Models one execution belonging to an odd-lot product as a grid row with the same column ids,
 * derived buy and sell columns and notification path as the product row. It has no child list and
 * exposes no diff_qty, diff_price, pl, mkt_value, lot_size or queue_qty properties. A signed qty
 * drives the buy and sell quantity and average columns, and bsFlag is chosen from the stored buy
 * price. Only the exchangeCode, productCode and lastPos setters raise PropertyChanged, each
 * through Notify.
 */
using System;
using System.ComponentModel;
using Dapfor.Net.Data;

namespace obmeno.ui.sfull
{
    /// <summary>
    /// Bindable grid row for one execution under an odd-lot product. It declares a PropertyChanged
    /// event and implements INotifyPropertyChanged, so binders that look for that interface
    /// see its change notices.
    /// </summary>
    public class OddLotProductExecEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// The same id strings as the product row's constants, so both row types map to columns
        /// with identical ids.
        /// </summary>
        public const string FieldExchangeCode = "exchange_code";
        public const string FieldProductCode = "product_code";
        public const string FieldBuyQty = "buy_qty";
        public const string FieldSellQty = "sell_qty";
        public const string FieldAvgPbuy = "avg_pbuy";
        public const string FieldAvgPsell = "avg_psell";
        public const string FieldDiffQty = "diff_qty";
        public const string FieldLastPos = "last_pos";
        public const string FieldBuyPrice = "buy_price";
        public const string FieldSellPrice = "sell_price";
        public const string FieldDiffPrice = "diff_price";
        public const string FieldPl = "pl";
        public const string FieldMktValue = "mkt_value";
        public const string FieldLotSize = "lot_size";
        public const string FieldQueueQty = "queue_qty";
        public bool isOddLotProductExec => true;
        
        private string _exchangeCode;
        private string _productCode;
        private decimal _qty;
        private decimal _avgPbuy;
        private decimal _avgPsell;
        private decimal _diffQty;
        private decimal _lastPos;
        private decimal _buyPrice;
        private decimal _sellPrice;
        private decimal _diffPrice;
        private decimal _pl;
        private decimal _mktValue;
        private decimal _lotSize;
        private decimal _queueQty;
        private string _lastTradeMsgID;
        private decimal _cost;
        private decimal _nominal;

        /// <summary>
        /// Cached once per type and reused by each matching Notify call.
        /// </summary>
        private static readonly PropertyChangedEventArgs exchangeCodeArgs = new PropertyChangedEventArgs(FieldExchangeCode);
        private static readonly PropertyChangedEventArgs productCodeArgs = new PropertyChangedEventArgs(FieldProductCode);
        private static readonly PropertyChangedEventArgs buyQtyArgs = new PropertyChangedEventArgs(FieldBuyQty);
        private static readonly PropertyChangedEventArgs sellQtyArgs = new PropertyChangedEventArgs(FieldSellQty);
        private static readonly PropertyChangedEventArgs avgPbuyArgs = new PropertyChangedEventArgs(FieldAvgPbuy);
        private static readonly PropertyChangedEventArgs avgPsellArgs = new PropertyChangedEventArgs(FieldAvgPsell);
        private static readonly PropertyChangedEventArgs diffQtyArgs = new PropertyChangedEventArgs(FieldDiffQty);
        private static readonly PropertyChangedEventArgs lastPosArgs = new PropertyChangedEventArgs(FieldLastPos);
        private static readonly PropertyChangedEventArgs buyPriceArgs = new PropertyChangedEventArgs(FieldBuyPrice);
        private static readonly PropertyChangedEventArgs sellPriceArgs = new PropertyChangedEventArgs(FieldSellPrice);
        private static readonly PropertyChangedEventArgs diffPriceArgs = new PropertyChangedEventArgs(FieldDiffPrice);
        private static readonly PropertyChangedEventArgs plArgs = new PropertyChangedEventArgs(FieldPl);
        private static readonly PropertyChangedEventArgs mktValueArgs = new PropertyChangedEventArgs(FieldMktValue);
        private static readonly PropertyChangedEventArgs lotSizeArgs = new PropertyChangedEventArgs(FieldLotSize);
        private static readonly PropertyChangedEventArgs queueQtyArgs = new PropertyChangedEventArgs(FieldQueueQty);
        
        public decimal cost
        {
            get => _cost;
            set => _cost = value;
        } 
        
        /// <summary>
        /// Signed quantity: positive reads as a buy, negative as a sell. Setting it raises no
        /// notice, so cells derived from it are not notified by this setter.
        /// </summary>
        public decimal qty
        {
            get => _qty;
            set => _qty = value;
        } 
        
        /// <summary>
        /// Picks the flag from the stored buy price, not from qty: a buy price of 0 or below yields
        /// TradeConstant.SlsFlag, so 0 gives the sell flag and 10.5 gives the buy flag.
        /// </summary>
        public string bsFlag => _buyPrice <= 0 ? TradeConstant.SlsFlag : TradeConstant.BuyFlag;
        /// <summary>
        /// Free-form auto-property with no change notice.
        /// </summary>
        public string tranType { get; set; }
        
        [Field(FieldExchangeCode)]
        public string exchangeCode
        {
            get => _exchangeCode;
            set
            {
                // Skips the notice when the value is unchanged.
                if (_exchangeCode != value)
                {
                    _exchangeCode = value;

                    Notify(exchangeCodeArgs);
                }
            }
        }
        
        [Field(FieldProductCode)]
        public string productCode
        {
            get => _productCode;
            set
            {
                if (_productCode != value)
                {
                    _productCode = value;

                    Notify(productCodeArgs);
                }
            }
        }
        
        /// <summary>
        /// qty 200 gives buyQty 200 and sellQty 0; qty -200 gives buyQty 0 and sellQty 200.
        /// </summary>
        [Field(FieldBuyQty)]
        public decimal buyQty => _qty > 0 ? _qty : 0;
        
        [Field(FieldSellQty)]
        public decimal sellQty => _qty < 0 ? Math.Abs(_qty) : 0;
        
        /// <summary>
        /// Each stored average appears only on the side that matches qty's sign, and the sell
        /// average is shown without its sign; qty 0 shows 0 for both.
        /// </summary>
        [Field(FieldAvgPbuy)]
        public decimal avgPbuy => _qty > 0 ? _avgPbuy : 0;
        
        [Field(FieldAvgPsell)]
        public decimal avgPsell => _qty < 0 ? Math.Abs(_avgPsell) : 0;
        
        [Field(FieldLastPos)]
        public decimal lastPos
        {
            get => _lastPos;
            set
            {
                if (_lastPos != value)
                {
                    _lastPos = value;

                    Notify(lastPosArgs);
                }
            }
        }
        
        /// <summary>
        /// Prices at or below 0 are shown as 0, while bsFlag reads the unclamped stored buy price.
        /// </summary>
        [Field(FieldBuyPrice)]
        public decimal buyPrice => _buyPrice > 0 ? _buyPrice : 0;
        
        [Field(FieldSellPrice)]
        public decimal sellPrice => _sellPrice > 0 ? _sellPrice : 0;

        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Returns at once with no subscribers. Otherwise it waits for ClientContext readiness and
        /// marshals to the task handler control's thread through Control.Invoke, where
        /// StickHandlers is given the PropertyChanged call with HIGH priority, so a setter does not
        /// return until that Invoke delegate has run.
        /// </summary>
        protected void Notify(PropertyChangedEventArgs args)
        {
            if (PropertyChanged != null)
            {
                if (!ClientContext.Launched)
                    ClientContext.WaitUntilReady();

                (ClientContext.GetTaskHandler() as System.Windows.Forms.Control).Invoke(new Action(
                    delegate
                    {
                        ClientContext.StickHandlers(() => { PropertyChanged(this, args); }, 0,
                            ClientContext.StickyPriority.HIGH);
                    }));
            }
        }
    }
}
