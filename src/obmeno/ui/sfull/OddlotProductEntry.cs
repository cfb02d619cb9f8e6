/*
 * Represents one odd-lot product position as a bindable row for a Dapfor grid, with a nested list
 * of execution rows beneath it. Column ids declared as constants tie each [Field] property to a
 * grid column, and the cached event-args objects carry those same ids into change notices.
 * Quantities are kept as one signed qty, and the buy and sell columns are worked out from its sign
 * on every read. Only the exchangeCode, productCode, lastPos and queueQty setters raise
 * PropertyChanged, and they do so through Notify, which waits for the client context and pushes
 * the event onto the UI task handler's thread.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using Dapfor.Net.Data;

namespace obmeno.ui.sfull
{
    public class OddLotProductEntry : INotifyPropertyChanged
    {
        /// <summary>
        /// Column ids matched by the [Field] attributes below and by the cached
        /// PropertyChangedEventArgs; renaming one changes the id a property is bound under.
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
        /// <summary>
        /// Always true; the execution row type exposes the same flag with the same value.
        /// </summary>
        public bool isOddLotProductExec => true;
        
        /// <summary>
        /// Child execution rows for this product; the reference is stored as given, and replacing
        /// it raises no change notice.
        /// </summary>
        private ThreadSafeBindingList<OddLotProductExecEntry> _oddlotProductExecs;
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
        private string _bsFlag;
        private decimal _cost;
        private decimal _productLotSize;
        private decimal _nominal;
        private decimal _dayBeginQty;
        private decimal _dayBeginCost;

        /// <summary>
        /// Built once per type and reused by every Notify call for the matching property.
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
        
        /// <summary>
        /// The HierarchicalField attribute exposes this list to the grid as nested rows under the
        /// product row.
        /// </summary>
        [HierarchicalField]
        public ThreadSafeBindingList<OddLotProductExecEntry> oddlotProductExec
        {
            get => _oddlotProductExecs;
            set => _oddlotProductExecs = value;
        }
        
        /// <summary>
        /// Plain stored values: cost, qty, nominal, the day-begin figures, productLotSize and
        /// lastTradeMsgID raise no PropertyChanged when set.
        /// </summary>
        public decimal cost
        {
            get => _cost;
            set => _cost = value;
        } 
        
        
        
        /// <summary>
        /// Signed position quantity that the buy and sell columns read; setting it sends no notice,
        /// so bound buy_qty, sell_qty, avg_pbuy and avg_psell cells are not told of the change by
        /// this setter.
        /// </summary>
        public decimal qty
        {
            get => _qty;
            set => _qty = value;
        } 
        
        public decimal nominal
        {
            get => _nominal;
            set => _nominal = value;
        }
        
        public decimal dayBeginCost
        {
            get => _dayBeginCost;
            set => _dayBeginCost = value;
        }
        
        public decimal dayBeginQty
        {
            get => _dayBeginQty;
            set => _dayBeginQty = value;
        }
        
        public decimal productLotSize
        {
            get => _productLotSize;
            set => _productLotSize = value;
        }
        
        public string lastTradeMsgID
        {
            get => _lastTradeMsgID;
            set => _lastTradeMsgID = value;
        }
        
        [Field(FieldExchangeCode)]
        public string exchangeCode
        {
            get => _exchangeCode;
            set
            {
                // Compares first so that assigning the current value raises nothing; the string
                // comparison is by value.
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
        /// A positive qty counts as a buy: qty 500 gives buyQty 500 and sellQty 0.
        /// </summary>
        [Field(FieldBuyQty)]
        public decimal buyQty => _qty > 0 ? _qty : 0;
        
        /// <summary>
        /// A negative qty counts as a sell and is shown as a magnitude: qty -300 gives sellQty 300
        /// and buyQty 0, and qty 0 gives 0 for both.
        /// </summary>
        [Field(FieldSellQty)]
        public decimal sellQty => _qty < 0 ? Math.Abs(_qty) : 0;
        
        /// <summary>
        /// The stored buy average is shown only while qty is positive, and reads as 0 otherwise.
        /// </summary>
        [Field(FieldAvgPbuy)]
        public decimal avgPbuy => _qty > 0 ? _avgPbuy : 0;
        
        private decimal avgPbuyWithoutLastPos {
            get
            {
                var avgPbuy = _qty > 0 ? _avgPbuy : 0;
                if (_lastPos > 0)
                {
                    return Math.Abs(avgPbuy - ((_nominal * _lastPos) / _qty));
                }
                return avgPbuy;
            }
        }

        
        /// <summary>
        /// Mirrors avgPbuy for the sell side and drops the sign of the stored average, so a stored
        /// -12.5 with qty -300 shows 12.5.
        /// </summary>
        [Field(FieldAvgPsell)]
        public decimal avgPsell => _qty < 0 ? Math.Abs(_avgPsell) : 0;
        
        [Field(FieldDiffQty)]
        public decimal diffQty => _diffQty;
        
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
        /// Stored prices of zero or less are shown as 0: -1 shows as 0, and 25.4 shows as 25.4.
        /// </summary>
        [Field(FieldBuyPrice)]
        public decimal buyPrice => _buyPrice > 0 ? _buyPrice : 0;
        
        [Field(FieldSellPrice)]
        public decimal sellPrice => _sellPrice > 0 ? _sellPrice : 0;
        
        [Field(FieldDiffPrice)]
        public decimal diffPrice => _diffPrice;
        
        [Field(FieldPl)]
        public decimal pl => _pl;
        
        [Field(FieldMktValue)]
        public decimal mktValue => _mktValue;
        
        [Field(FieldLotSize)]
        public decimal lotSize => _lotSize;
        
        /// <summary>
        /// Like lastPos, this setter notifies only on an actual change.
        /// </summary>
        [Field(FieldQueueQty)]
        public decimal queueQty
        {
            get => _queueQty;
            set
            {
                if (_queueQty != value)
                {
                    _queueQty = value;

                    Notify(queueQtyArgs);
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// With no subscribers it returns at once. Otherwise it blocks until ClientContext reports
        /// readiness, then uses Control.Invoke on the task handler, which runs the delegate on that
        /// control's thread and makes the caller wait for it; inside, the actual PropertyChanged
        /// call is handed to ClientContext.StickHandlers with priority HIGH.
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
