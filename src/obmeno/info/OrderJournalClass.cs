/*
 * Holds string codes for order journal double-click and right-click actions, portfolio show modes
 * and context menu items, plus product type labels. The codes are plain constants. Most of the
 * product labels are rebuilt on every read from the current market group and category in
 * Settings.Instance.
 */
namespace obmeno.info
{
    /// <summary>
    /// For OrderJournal double click
    /// </summary>
    public class OrderJournalDoubleClickFunc
    {
        public const string Enquiry = "ENQ";
        public const string Update_Cancel_Enquiry = "CR_ENQ";
        /// <summary>
        /// Same "MENU" value as OrderJournalRightClickFunc.ShowMenu, so both click kinds can share
        /// one menu check.
        /// </summary>
        public const string ShowMenu = "MENU";

    }

    /// <summary>
    /// For OrderJournal right click
    /// </summary>
    public class OrderJournalRightClickFunc
    {
        public const string Fast_UpdateOrder = "CR_FAST";
        public const string UpdateOrder = "CR";
        public const string ShowMenu = "MENU";

    }

    /// <summary>
    /// Each mode is a one-letter code; the member name is the only clue to its meaning.
    /// </summary>
    public class OrderJournalShowPortfolio
    {
        public const string New = "N";
        public const string LeftTop = "L";
        public const string LastFocused = "F";
    }

    /// <summary>
    /// OrderContextMenuFunction is used to filter menu item on the 
    /// OrderContextMenu
    /// </summary>
    public class OrderContextMenuFunction
    {
        public const string AcknowledgeOrder = "Ack";
        public const string CancelOrder = "Cancel";
        public const string ClientInfo = "ClientInfo";
        public const string EnquireOrder = "Enquire";
        public const string FilterOrder = "Filter";
        public const string ReleaseHoldOrder = "ReleaseHold";
        public const string Setting = "Setting";
        public const string UpdateOrder = "Update";
        public const string OrderAlloc = "OrderAlloc";
        public const string OrderFormQuasaTix = "OrderFormQuasaTix";
        /// <summary>
        /// The stored value "AveragePrice" differs from the member name, so any text matching uses
        /// the value.
        /// </summary>
        public const string AvgPriceCalc = "AveragePrice";
    }

    public class ProductTypeText
    {
        /// <summary>
        /// Built again on each get, so the label follows the current settings, e.g. "Futures(" +
        /// short name + ")".
        /// </summary>
        public static string Futures { get { return string.Format("{0}({1})", "Futures", Util.GetMarketGroupShortName(Settings.Instance.MarketGroupID, Settings.Instance.CurrentMarketCategoryID)); } }
        public static string Underlying { get { return string.Format("{0}({1})", "Underlying", Util.GetMarketGroupShortName(Settings.Instance.MarketGroupID, Settings.Instance.CurrentMarketCategoryID)); } }
        public static string Options { get { return string.Format("{0}({1})", "Options", Util.GetMarketGroupShortName(Settings.Instance.MarketGroupID, Settings.Instance.CurrentMarketCategoryID)); } }
        /// <summary>
        /// Fixed text with no market group suffix, unlike the three labels above.
        /// </summary>
        public static string Spreads { get { return "Spreads"; } }
        public static string Straddle { get { return "Straddle"; } }
        public static string Strangle { get { return "Strangle"; } }
    }
}
