/*
 * Shows orders in the gridOrder grid of a UIView and turns user actions on that grid into order
 * requests. The static initOrderGrid sets the column data formats. The constructors run init,
 * which wires the grid events and needs gridOrder to exist already, before InitializeComponent;
 * initializeUI then picks the visible columns, rebuilds the grid rows from data through
 * DSOrdersFeeder and restores the user's saved filter. Keys and clicks on the current row lead to
 * updateOrder or manageOrder calls on m_api, each with a BroadcastReceiver that routes the reply
 * to this view's onMessage. Filtering fills gridOrder.ActiveInmem.FilterRowKeys, from a
 * StreamingFilter (setFilter) or from a UserFilter matched row by row (applyFilter), while
 * reloadData, removeData and updateData rebuild the rows and the shared data store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Web;

using lib.ui.control;
using Dapfor.Net.Ui;
using obmeno.order;
using lib.util;
using obmeno.ui.form;
using lib.client;
using lib.api;
using lib.ui;
using obmeno.api;
using obmeno.command;
using obmeno.common;
using obmeno.constant;
using lib.json;
using Janus.Windows.UI.Dock;
using lib.security;
using lib.streaming;
using lib.ui.file;
using lib.ui.resource;
using lib.ui.widget;
using lib.data;
using obmeno.streaming;
using obmeno.streaming.appx.be;
using lib.common;
using Dapfor.Net.Ui.Style.Core;
using obmeno.streaming.appx.be.dto;
using obmeno.streaming.appx.be.request;
using obmeno.streaming.appx.be.response;
using obmeno.streaming.appx.be.service;
using Dapfor.Net;
using Janus.Data.QueryBuilder;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using lib.ui.events;
using lib.ui.form;
using lib.ui.data;
using obmeno.streaming.util;
using lib.application;
using obmeno.streaming.filter;
using lib.ui.priceBoard;
using lib.ui.component;
using obmeno.instrument;
using obmeno.law;
using Newtonsoft.Json;
using System.Data;
using Janus.Data;


namespace obmeno.ui
{
    public partial class ViewOrders2 : UIView
    {
        #region Static Methods

        /// <summary>
        /// Sets the behaviour flags and per-column data formats on a grid. It is static, so any
        /// UIGrid2 can take it, and initializeUI calls it on gridOrder each time the view is
        /// initialised. Columns are named by data member, so a name here must match the column
        /// names that setColumnsVisible later makes visible.
        /// </summary>
        public static void initOrderGrid( UIGrid2 a_grid )
        {
            // Rows that fail validation cannot be edited, and the grid shows its notifications.
            a_grid.AllowEditInvalidRow = false;
            a_grid.ShowNotification = true;

            // Column widths are left as configured rather than auto-sized, and users may sort and
            // open the header context menu.
            a_grid.ColumnAutoSizeMode = Dapfor.Net.Ui.ColumnAutoSizeMode.None;
            a_grid.AllowSorting = true;
            a_grid.ColumnHeaderContextMenu = true;

            // Editing starts enabled. The edit-grid shortcut in viewOrder_KeyDown flips AllowEdit
            // between True and False afterwards.
            a_grid.AllowEdit = InheritableBoolean.True;
            a_grid.ApplyLastEditInChannel = false;
            a_grid.CancelEditWhenLostDataKeyFocus = false;

            // Sorting can take order price type and side into account, and each row gets a border
            // that reflects its order status.
            a_grid.SortByOrderPriceType = true;
            a_grid.SortByOrderSide = true;
            a_grid.ShowOrderStatusBorder = true;
            a_grid.AllowUpdateBookmarkRow = false;

            // The short name sb404 is rewritten to the longer name, and the format right after it
            // is registered under the short name.
            a_grid.AddNameRewrite("sb404", "santan_bei404");
            a_grid.addCellFormat("sb404", Dapfor.Net.Ui.CellDataType.String);
            a_grid.addCellFormat("host_order_id", Dapfor.Net.Ui.CellDataType.String);
            a_grid.addCellFormat("appx_issue_id", Dapfor.Net.Ui.CellDataType.String);

            // ItemReference columns show a referenced item rather than the raw value. Several of
            // them (input_channel, order_type_name, bs_flag, cr_action_code) also get a localized
            // replacement in setColumnsVisible.
            a_grid.addCellFormat("input_channel", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("order_type_name", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("filler_user_id", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("orig_appx_order", Dapfor.Net.Ui.CellDataType.UInt);

            a_grid.addCellFormat("term_condition", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("cr_by_channel", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("cr_reason_code", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("final_cr_flag", Dapfor.Net.Ui.CellDataType.String);

            // Date columns: order, execution and change times keep their time of day, while
            // active_date and expire_date are shown as plain dates.
            a_grid.addCellFormat("order_date", Dapfor.Net.Ui.CellDataType.DateTime);
            a_grid.addCellFormat("OrderDateTime", Dapfor.Net.Ui.CellDataType.DateTime);
            a_grid.addCellFormat("active_date", Dapfor.Net.Ui.CellDataType.Date);
            a_grid.addCellFormat("expire_date", Dapfor.Net.Ui.CellDataType.Date);
            a_grid.addCellFormat("fill_str", Dapfor.Net.Ui.CellDataType.String);
            a_grid.addCellFormat("last_exec_time", Dapfor.Net.Ui.CellDataType.DateTime);
            a_grid.addCellFormat("last_cr_time", Dapfor.Net.Ui.CellDataType.DateTime);
            a_grid.addCellFormat("last_cr_date", Dapfor.Net.Ui.CellDataType.DateTime);
            a_grid.addCellFormat("EditDateTime", Dapfor.Net.Ui.CellDataType.DateTime);

            // offline_order is shown as yes/no, and mvix_convert and short_order as booleans.
            // grid_PaintCell reads mvix_convert as the text "Y".
            a_grid.addCellFormat("offline_order", Dapfor.Net.Ui.CellDataType.YesNo);
            a_grid.addCellFormat("cb_part", Dapfor.Net.Ui.CellDataType.String);
            a_grid.addCellFormat("mvix_convert", Dapfor.Net.Ui.CellDataType.Boolean);
            a_grid.addCellFormat("short_order", Dapfor.Net.Ui.CellDataType.Boolean);

            // Each numeric column is registered twice, once with addCellFormat and once with
            // addNumericalCellFormat, with the same type. Quantities use ULong and prices and
            // amounts use Float, so a new numeric column should follow the same pair pattern.
            a_grid.addCellFormat("buy_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addNumericalCellFormat("buy_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addCellFormat("sell_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addNumericalCellFormat("sell_qty", Dapfor.Net.Ui.CellDataType.ULong);

            a_grid.addCellFormat("order_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("order_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("amt", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("amt", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("net_amount", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("net_amount", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("exec_avg_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("exec_avg_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("exec_amt", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("exec_amt", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("exec_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addNumericalCellFormat("exec_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addCellFormat("outstand_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addNumericalCellFormat("outstand_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addCellFormat("cr_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("cr_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("cr_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addNumericalCellFormat("cr_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addCellFormat("reject_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addNumericalCellFormat("reject_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addCellFormat("trigger_price2", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trigger_price2", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("charge", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("charge", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("budget", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("budget", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("order_value", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("order_value", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("sl_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("sl_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("accept_price", Dapfor.Net.Ui.CellDataType.Boolean);

            a_grid.addCellFormat("target_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("target_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("trailing_stop_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trailing_stop_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("next_trail_stop_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("next_trail_stop_price", Dapfor.Net.Ui.CellDataType.Float);

            a_grid.addCellFormat("trigger_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trigger_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("reject_qty", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("reject_qty", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("input_user_id", Dapfor.Net.Ui.CellDataType.String);
            a_grid.addCellFormat("last_cr_user", Dapfor.Net.Ui.CellDataType.ItemReference);

            a_grid.addCellFormat("pend_reason_code", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("short_term_lending", Dapfor.Net.Ui.CellDataType.Boolean);
            a_grid.addCellFormat("ott_order", Dapfor.Net.Ui.CellDataType.Boolean);
            a_grid.addCellFormat("acc_type", Dapfor.Net.Ui.CellDataType.ItemReference);

            // condition_code and order_status use SortableItemReference, unlike the other
            // reference columns, so the grid can sort them.
            a_grid.addCellFormat("condition_code", Dapfor.Net.Ui.CellDataType.SortableItemReference);
            a_grid.addCellFormat("action_settle", Dapfor.Net.Ui.CellDataType.String);
            a_grid.addCellFormat("GSOrderStatus", Dapfor.Net.Ui.CellDataType.ItemReference); 
            a_grid.addCellFormat("bs_flag", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("order_status", Dapfor.Net.Ui.CellDataType.SortableItemReference);
            a_grid.addCellFormat("GrdHostOrderStatus", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("cr_action_code", Dapfor.Net.Ui.CellDataType.ItemReference);
            a_grid.addCellFormat("stop_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("stop_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("buy_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addNumericalCellFormat("sell_qty", Dapfor.Net.Ui.CellDataType.ULong);
            a_grid.addCellFormat("filler_name", Dapfor.Net.Ui.CellDataType.String);
            a_grid.addCellFormat("acc_type", Dapfor.Net.Ui.CellDataType.ItemReference);

            #region HS2 With
            
            // Stop and trailing columns. Whether stop_limit_flag is visible is decided later in
            // initializeUI from the feature setting.
            a_grid.addCellFormat("stop_limit_flag", Dapfor.Net.Ui.CellDataType.Boolean);
            a_grid.addCellFormat("trigger_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trigger_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("trail_amount", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trail_amount", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("trail_percent", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trail_percent", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("trail_step_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trail_step_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("trail_step_percent", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("trail_step_percent", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addCellFormat("last_trail_price", Dapfor.Net.Ui.CellDataType.Float);
            a_grid.addNumericalCellFormat("last_trail_price", Dapfor.Net.Ui.CellDataType.Float);

            #endregion

            // budget, amt and net_amount are registered for summing. The two trailColumn groups
            // take quantity columns, including buy_qty_today and sell_qty_today, which get no
            // format above.
            a_grid.sumColumn("budget", "amt", "net_amount");
            a_grid.trailColumn("outstand_qty", "reject_qty", "buy_qty", "sell_qty", "buy_qty_today", "sell_qty_today");
            a_grid.trailColumn("exec_qty", "cr_qty");
        }

        #endregion // Static Methods

        #region Events

        /// <summary>
        /// A context-menu item that carries an order function key. Its Click is wired to
        /// mnuItem_Click in addContextMenuFunction, which raises OrderContextMenuFunctionClicked
        /// with that key. It also implements UIControl so that its text and antialiasing follow the
        /// view's settings.
        /// </summary>
        public class OrderContextMenuItem : MenuItem, UIControl
        {
            #region Properties

            /// <summary>
            /// Order Context Menu Function Key
            /// </summary>
            public string orderContextMenuFunction { get; private set; }

            /// <summary>The text given to the constructor, which resetText goes back to.</summary>
            private string m_text;

            #endregion // Properties

            #region Constructors

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="a_func">Order Context Menu Function Key</param>
            /// <param name="a_text">Text</param>
            /// <param name="a_shortcut_key">Shortcut Key</param>
            public OrderContextMenuItem(string a_func, string a_text, Keys a_shortcut_key )
                : base()
            {
                // m_text keeps the constructor text so that resetText can fall back to it after a
                // language change. The Keys value is cast straight to Shortcut, whose members
                // share the Keys numeric values, for example Keys.Control|Keys.A and
                // Shortcut.CtrlA.
                this.orderContextMenuFunction = a_func;
                this.Text = this.m_text = a_text;
                this.Shortcut = (Shortcut) a_shortcut_key;

                // initializeUI runs resetText, so the text is already localized when the
                // constructor returns. Parent is still null until the item is added to a menu,
                // which addContextMenuFunction does after construction, so applyAntialiasingText
                // copies nothing at this point.
                this.initializeUI();
                this.applyAntialiasingText();
            }

            #endregion // Constructors
            

            /// <summary>
            /// Text sources in priority order: the fixed Left Cut label, then the server column
            /// dictionary entry for this function key, then the context-menu resource with the same
            /// ID. If none matches, the item takes its constructor text again ("=key" read as that
            /// key's message). Only the Left Cut label carries the shortcut suffix.
            /// </summary>
            public void resetText()
            {
                // The Left Cut function gets a fixed English label with the shortcut suffix and
                // skips every lookup below.
                if (this.orderContextMenuFunction == OrderContextMenuFunctionConstant.ACTION_SETTLE_LEFT_CUT_FUND_ORDER)
                {
                    this.Text = "Left Cut" + shortcutKeyText; return;
                }
                // The server column dictionary is keyed by function key. A null or empty
                // dictionary skips straight to the resource fallback.
                Dictionary<string, object> info = ResourceManager.getInstance().resource.get1stLevelDictionary(EnumResourcePackage.CONFIG_SERVER, StreamID.GRID_COL_ALL);
                if (info != null && info.Count > 0)
                {
                    // For Thai the th_TH header is tried first. After that the order is en_GB,
                    // th_TH, zh_CN, vi_VN. So a Thai user whose entry has only en_GB and zh_CN
                    // sees en_GB, and a non-Thai user sees th_TH only when there is no en_GB.
                    string lang = LanguageManager.language.Equals(LanguageManager.LANGUAGE_THAI) ? "th" : "en";
                    if (info.ContainsKey(this.orderContextMenuFunction))
                    {
                        // The entry must be a Dictionary<string, object>, or the cast throws, and
                        // a header that is present but null throws on ToString.
                        Dictionary<string, object> content = (Dictionary<string, object>)info[this.orderContextMenuFunction];

                        if (lang.Equals("th"))
                        {
                            if (content.ContainsKey("header_name_th_TH")) { this.Text = content["header_name_th_TH"].ToString(); return; }
                        }
                        if (content.ContainsKey("header_name_en_GB")) { this.Text = content["header_name_en_GB"].ToString(); return; }
                        if (content.ContainsKey("header_name_th_TH")) { this.Text = content["header_name_th_TH"].ToString(); return; }
                        if (content.ContainsKey("header_name_zh_CN")) { this.Text = content["header_name_zh_CN"].ToString(); return; }
                        if (content.ContainsKey("header_name_vi_VN")) { this.Text = content["header_name_vi_VN"].ToString(); return; }
                    }
                }
                // If no server header matched, the constructor text is localized first. A
                // context-menu resource whose ID equals the function key then overrides it, and
                // only the first match is used.
                this.Text = lib.ui.form.UITaskAction.localize(this.m_text);
                foreach (var item in context_menu.ResourceDictionary)
                {
                    if (this.orderContextMenuFunction.Equals(item.ID))
                    { this.Text = item.forceReplacer(LanguageManager.getInstance().currentLanguage).getExpression(); break; }
                }

            }

            /// <summary>
            /// Empty when there is no shortcut. Otherwise a carriage return and two tabs come
            /// before the key text, which places the key text apart from the label.
            /// </summary>
            public string shortcutKeyText {
                get { return this.Shortcut == Shortcut.None ? "" : "\r\t\t" + UIShortcutKeyHelper.getShortcutKeyStringX(this.Shortcut); }
            }
            /// <summary>
            /// Appends the suffix to whatever Text is now, so calling it twice doubles the suffix.
            /// Call resetText first to start again from a clean label.
            /// </summary>
            public void resetTextIncludeShortcutKey()
            {
                this.Text = this.Text + shortcutKeyText;
            }

            #region UIControl

            public bool UseTextAntialiasing { get; set; }

            public Color AntialiasingBackColor { get; set; }

            public void initializeUI()
            {
                this.resetText();
            }

            /// <summary>
            /// Copies the text antialiasing settings from the parent only when the parent
            /// implements UIControl. Otherwise the current values stay.
            /// </summary>
            public virtual void applyAntialiasingText()
            {
                if (this.Parent != null && this.Parent is UIControl)
                {
                    this.UseTextAntialiasing = ((UIControl)this.Parent).UseTextAntialiasing;
                    this.AntialiasingBackColor = ((UIControl)this.Parent).AntialiasingBackColor;
                }
            }

            #endregion // UIControl
        }

        /// <summary>
        /// Carries the function key of the clicked OrderContextMenuItem to
        /// OrderContextMenuFunctionClicked handlers.
        /// </summary>
        public class OrderContextMenuFunctionEventArgs : EventArgs
        {
            public string orderContextMenuFunction
            {
                get;
                private set;
            }

            public OrderContextMenuFunctionEventArgs(string a_func)
            {
                this.orderContextMenuFunction = a_func;
            }
        }

        /// <summary>
        /// A cancellable event argument that carries a DSOrders set. Handlers can set Cancel to
        /// stop the action.
        /// </summary>
        public class OrderEventArgs : CancelEventArgs
        {
            public DSOrders order;

            public OrderEventArgs(DSOrders a_order)
            {
                this.order = a_order;
            }
        }

        #endregion // Events

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewOrders2()
        {
            // init runs before InitializeComponent and already dereferences gridOrder and both
            // tool strips, so those must exist by the time the constructor body starts.
            this.init();

            this.InitializeComponent();

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewOrders2(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            // The container overload registers the view with the container first and then runs the
            // same init and InitializeComponent steps.
            this.init();

            this.InitializeComponent();

        }

        #endregion // Constructors

        #region Common Method

        /// <summary>
        /// The grid's content is cleared before the base disposal. This happens on every Dispose
        /// call, whether or not disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            gridOrder.ClearContent();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.createComponents();
            this.gridOrder.Columns["CRAmteng"].HeaderAlignment = TextAlignment.Near;
            this.gridOrder.Columns["OrderAmteng"].HeaderAlignment = TextAlignment.Near;
            this.gridOrder.Columns["order_value"].HeaderAlignment = TextAlignment.Near;
            this.gridOrder.Columns["order_equivalent"].HeaderAlignment = TextAlignment.Near;
            this.gridOrder.Columns["ExecAmteng"].HeaderAlignment = TextAlignment.Near;
        }

        #endregion

        /// <summary>
        /// Wires the grid events and sets defaults. DesignTimeName is built from the view's Name as
        /// it is at this moment; for a view named journal it is journal_gridOrder.
        /// </summary>
        private void init()
        {
            this.gridOrder.Name = "gridOrder";
            this.gridOrder.DesignTimeName = this.Name + "_" + this.gridOrder.Name;

            // Filters are refreshed automatically when rows are removed.
            // gridOrder_SelectionChanged turns this off only for the moment it clears the filter
            // keys.
            this.autoRefreshFilterWhenRemove = true;

            // Double-click, key, mouse-down, row paint, row added and row updated events are wired
            // here, so those are the handlers that run for gridOrder.
            this.gridOrder.DoubleClick += new EventHandler(this.viewOrder_DoubleClick);
            this.gridOrder.KeyDown += new KeyEventHandler(this.viewOrder_KeyDown);
            this.gridOrder.MouseDown += new MouseEventHandler(this.gridOrder_MouseDown);
            this.gridOrder.PaintRow += new Dapfor.Net.Ui.PaintRowEventHandler(this.gridOrder_PaintRow);
            this.gridOrder.RowAdded += new Dapfor.Net.Ui.GridRowEventHandler(this.gridOrder_RowAdded);
            this.gridOrder.RowUpdated += new EventHandler<Dapfor.Net.Ui.GridRowUpdateEventArgs>(this.gridOrder_RowUpdated);
            // The chained assignment sets TopLevel and Visible of both tool strips to false.
            // setEnableOrderJournalOfflineOrder repeats the same hiding.
            this.instantToolStrip.TopLevel = this.instantToolStrip.Visible = this.editToolStrip.TopLevel = this.editToolStrip.Visible = false;
        }

        #endregion // Common Method

        #region UIControl

        #region UIControl - UIView Override

        [EditorBrowsable(EditorBrowsableState.Never)]
        protected void viewOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.readOnly)
                return;

            // Shortcuts are handled only when a context menu exists, a real row is current
            // (position 0 or more) and no cell is being edited.
            if (m_context_menu != null && this.gridOrder.CurrentRow.Position >= 0 && !this.gridOrder.ActiveInmem.IsEditing)
            {
                // If a visible menu item has the same shortcut text as the pressed key, the key is
                // marked handled, so the Space and edit-grid branches below do not also act on it.
                foreach (MenuItem menu in m_context_menu.MenuItems)
                {
                    if (UIShortcutKeyHelper.getShortcutKeyStringX(menu.Shortcut).Equals(UIShortcutKeyHelper.getShortcutKeyStringX(e.KeyData)) && menu.Visible)
                    {
                        e.Handled = true;
                        break;
                    }
                }

                if (!e.Handled)
                {
                    // Space on a current row sends that row's update with the next step count.
                    if (e.KeyData == Keys.Space
                        && !this.grid.IsInEditMode
                        && !this.grid.ActiveInmem.IsEditing
                        && this.grid.CurrentRow.Position >= 0)
                    {
                        // The data row found here supplies only step_count. updateOrder itself
                        // reads the fields from gridOrder.CurrentRow, which is the same grid as
                        // this.grid, so both refer to the row under the cursor.
                        DSOrders.ordersRow order = (DSOrders.ordersRow)this.data.FirstOrDefault(x => isAcceptUpdateRow(x as DSOrders.ordersRow) && ((DSOrders.ordersRow)x).ord_id == this.grid.CurrentRow["ord_id"].ToString());

                        if (order != null)
                            this.updateOrder(order.step_count + 1);
                        // Space is handled even when no updatable row matched, so it never reaches
                        // the base handler.
                        e.Handled = true;
                    }

                    #region CtrlG
                    else if (e.KeyData == UIShortcutKeys.EDIT_ORDER_GRID
                    && !this.grid.IsInEditMode
                    && this.grid.CurrentRow.Position >= 0)
                    {
                        // Each press flips editing for the whole grid: True becomes False and
                        // anything else becomes True.
                        this.grid.AllowEdit = this.grid.AllowEdit == InheritableBoolean.True ? InheritableBoolean.False : InheritableBoolean.True;

                        e.Handled = true;
                    }
                    #endregion
                }
            }

            base.viewOrder_KeyDown(sender, e);
        }

        /// <summary>
        /// Picks the visible columns from the stored configuration, then rebuilds the grid from
        /// data and restores the saved filter. The order matters: the formats from initOrderGrid
        /// must be in place before rows are created and before changeLanguage relabels the columns.
        /// </summary>
        public override void initializeUI()
        {
            this.applyAntialiasingText();

            ConfigAPI api = ConfigAPI.getInstance();
            string l_config = config.util.InitialConfigUtil.getStrColumns(ModuleID.ORDER_INST, ModuleID.YYYY, api);
            // liteMode always returns true, and both branches choose the same way. A null or empty
            // stored column string gives the initial module config, and any other string gives the
            // old preset config. The string from getStrColumns only decides which of the two is
            // used and is replaced either way.
            if (liteMode)
            {
                if (l_config == null || l_config.Length == 0)
                    l_config = config.util.InitialConfigUtil.getInitialModuleConfig(this.moduleID, api);
                else
                    l_config = config.util.InitialConfigUtil.getOldPresetModuleConfig(this.moduleID, api);
            }
            else
            {
                if (l_config == null || l_config.Length == 0)
                    l_config = config.util.InitialConfigUtil.getInitialModuleConfig(this.moduleID, api);
                else
                    l_config = config.util.InitialConfigUtil.getOldPresetModuleConfig(this.moduleID, api);
            }
            this.setColumnsVisible(l_config);

            // The context-menu resources switch language before any OrderContextMenuItem reads
            // them in resetText.
            if (context_menu != null)
                context_menu.ResourceDictionary.changeLanguage();

            initOrderGrid(gridOrder);
            // Each item of data becomes a grid row through a DSOrdersFeeder. An item that is not a
            // DataRow is passed as null. The first row is selected only when data has at least one
            // item.
            if (this.data != null) {
                foreach (Object row in this.data)
                {
                    gridOrder.createGridRow(new ViewOrders2.DSOrdersFeeder(row as DataRow));
                }
                if (this.data.Count > 0)
                    gridOrder.setRowToFirstPosition();
            }
            gridOrder.GridTextSearch.MatchWholeColumn = false;
            // The saved filter must hold GRID_CONDITION, and inside it an entry under this grid's
            // name, both as dictionaries. A profile without the grid's entry throws
            // KeyNotFoundException. The result becomes the active filter keys through
            // getFilterRowKeys.
            Dictionary<String, Object> l_filter = UserProfile.getInstance().getGridFilter(this.moduleType, gridOrder.Name, this.name);
            if (l_filter != null && l_filter.Count > 0)
            {
                UserFilter a_filter = new UserFilter((Dictionary<string, object>)((Dictionary<string, object>)l_filter["GRID_CONDITION"])[gridOrder.Name]);
                gridOrder.ActiveInmem.FilterRowKeys = getFilterRowKeys(gridOrder, a_filter);
            }

            this.gridOrder.changeLanguage();

            #region HS2 With
            // stop_limit_flag is shown only when the feature setting asks for it, and this runs
            // after the language change, which therefore does not override it.
            this.gridOrder.Columns["stop_limit_flag"].Visible = obmeno.engine.orderpad.OrderpadUtility.appSetting.FeatureType.ShowStopLimitFlagColumnField;
            #endregion
        }

        #endregion // UIControl - UIView Override

        #endregion // UIControl

        #region Support Broadcast Receiver

        /// <summary>
        /// Connection events of the broadcast receiver are re-raised from the view with the same
        /// sender and arguments, through the three handlers below.
        /// </summary>
        public event BroadcastReceiverEventHandler Disconnected;
        public event BroadcastReceiverEventHandler Reconnected;
        public event BroadcastReceiverEventHandler Reconnecting;

        /// <summary>
        /// Events offered to listeners of this view for received and updated orders.
        /// </summary>
        public event OrderEventHandler OrderReceived;
        public event OrderEventHandler OrderUpdated;

        private broadcast.BroadcastReceiver broadcastReceiver;
        /// <summary>
        /// Each call creates a new receiver that delivers messages to this view's onMessage, and
        /// subscribes to its connection events again.
        /// </summary>
        public void initBroadcastReceiver()
        {
            this.broadcastReceiver = new obmeno.broadcast.BroadcastReceiver(this, "onMessage");

            this.broadcastReceiver.Receiver.Disconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Disconnected);
            this.broadcastReceiver.Receiver.Reconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnected);
            this.broadcastReceiver.Receiver.Reconnecting += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnecting);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            base.debugOut(a_msg, a_param);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void debugOutOrderJournal(object a_msg, params object[] a_param)
        {
            base.debugOut(a_msg, a_param);
        }

        /// <summary>
        /// Relays reconnection. Nothing happens when no one subscribes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
            if (this.Reconnected != null)
                this.Reconnected(sender, e);
        }

        /// <summary>
        /// Relays the reconnecting state in the same way.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
            if (this.Reconnecting != null)
                this.Reconnecting(sender, e);
        }

        /// <summary>
        /// Relays disconnection in the same way.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
            if (this.Disconnected != null)
                this.Disconnected(sender, e);
        }

        #endregion // Support Broadcast Receiver

        #region Support Data

        private List<KeyValuePair<string, Type>> ColList
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The columns come from the DSOrders orders table definition, so a table built here
        /// matches what the update paths read.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void addColumnsToDataTable(DataTable a_dt)
        {
            DSOrders.ordersDataTable.addColumnsToDataTable(a_dt);
        }

        /// <summary>
        /// Every assignment, including one with the same table, calls showDataTable again.
        /// </summary>
        public DataTable dataTable { get { return m_dataTable; } set { m_dataTable = value; this.showDataTable(); } }
        #endregion // Support Data

        #region Clear ViewOrders2

        /// <summary>
        /// เคลียร์ Order ทั้งหมดใน grid เพื่อ initial เริ่มต้นรับข้อมูล order ใหม่
        /// </summary>
        public void clearAllRows()
        {
            this.gridOrder.clearRows();
        }

        #endregion
        #region OnDemand

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
            // The message is re-dispatched from this view as an ON_DEMAND UI event.
            this.dispatchUIevent(new UIbroadcastReceiverEvent(this, ViewOrders2.ON_DEMAND, e.broadcastMessage));
        }

        #endregion // OnDemand

        #region Public Methods

        /// <summary>
        /// Replaces the grid's sort keys. With no arguments it sorts by step_count and then ord_id,
        /// both ascending, and records ord_id asc in m_sort_columns. Two arguments give a column
        /// and a direction: desc in any letter case sorts descending, and any other text sorts
        /// ascending, after a step_count sort. Any other count, such as one or three, clears the
        /// sort keys and adds none, and m_sort_columns keeps its old value.
        /// </summary>
        public void setSortOrder(params string[] a_sort_columns)
        {
            this.gridOrder.ActiveInmem.SortKeys.Clear();

            if (a_sort_columns == null || a_sort_columns.Length == 0)
            {
                m_sort_columns = new string[2] { "ord_id", "asc" };
                this.gridOrder.ActiveInmem.SortKeys.Add(new SortKey("step_count", Dapfor.Net.Ui.RowSortOrder.ASC));
                this.gridOrder.ActiveInmem.SortKeys.Add(new SortKey("ord_id", Dapfor.Net.Ui.RowSortOrder.ASC));
            }
            else if (a_sort_columns.Length == 2)
            {
                m_sort_columns = a_sort_columns;
                this.gridOrder.gridSortInStep("step_count");

                if (a_sort_columns[1].ToLower() == "desc")
                    this.gridOrder.gridSortByColumnName(a_sort_columns[0], Dapfor.Net.Ui.RowSortOrder.DESC);
                else
                    this.gridOrder.gridSortByColumnName(a_sort_columns[0], Dapfor.Net.Ui.RowSortOrder.ASC);
            }
        }

        /// <summary>
        /// The base filter is set first. Then the grid keys are rebuilt with one entry per filter
        /// field, holding that filter's key values. Each key must be an object[], or the cast
        /// throws. A null or empty filter leaves the keys cleared and does not refresh the summary.
        /// </summary>
        public void setFilter(StreamingFilter a_filter)
        {
            base.setFilter(a_filter);
            this.gridOrder.ActiveInmem.FilterRowKeys.Clear();

            if (a_filter != null && a_filter.count > 0)
            {
                foreach (KeyValuePair<string, StreamingFilter.IFilter> pair in a_filter)
                {
                    this.gridOrder.ActiveInmem.FilterRowKeys.Add(pair.Value.field, new List<object>((object[])pair.Value.key));
                }
                //updating summary
                this.refreshSummary();
            }
        }

        public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
        {
            // When the grid's key index and its source hold different numbers of rows, the filter
            // keys are cleared before the regular setFilter runs, which clears them again in any
            // case.
            if (this.gridOrder.DataKeyIndex.Count != this.gridOrder.ActiveInmem.Source.Count)
            {
                this.gridOrder.ActiveInmem.FilterRowKeys.Clear();
            }

            this.setFilter(a_filter);
        }

        /// <summary>
        /// Sends a check-room command carrying this client's custom endpoint name and the module
        /// id. The reply is not used. A wait-reply timeout is only logged, while any other failure
        /// is reported to the user as a failed server connection.
        /// </summary>
        public void reconnectSocketConnector()
        {
            Dictionary<string, object> ldict_request = new Dictionary<string, object>();
            ldict_request[AppxParamConstant.APPX_CMD_TYPE] = streaming.constant.CommandType.APPX_CHECKROOM;
            ldict_request[AppxParamConstant.APPX_CUSTOM_NAME] = streaming.util.EndpointNameGenerator.getInstance().clientCustomName;
            ldict_request[AppxParamConstant.APPX_MODULE_ID] = this.moduleID;

            try {
                get_Streaming_Connector().sendMessage(ldict_request);
            }
            catch (SocketConnector.WaitReplyTimeoutException ex) {
                debug("reconnectSocketConnector() WaitReplyTimeout:", ex);
            } catch (Exception) {
               debugError(EnumErrorMessage.ERROR_CONNECTION_SERVER_FAIL, EnumErrorMessageDetail.EM119);
            }
         }

        public void setColumnsVisible(string a_columns)
        {
            // A null or empty column string leaves the visible columns as they are.
            if (a_columns != null && a_columns.Length > 0)
            {
                this.gridOrder.setColumnVisible(a_columns);
                debug("setColumnsVisible:" + string.Join(",", this.gridOrder.getColumns().Select(x => x.DataMember).ToArray()));

                /// Support create replace of order edit dialog build in local languages
                this.gridOrder.addColumnReplace(this.gridOrder.Columns, "inst_id", StreamingFilterField.REP_INST_ID);
                // Each of these columns gets a StreamingFilterField replacement, so its values can
                // be shown in the local language.
                this.gridOrder.addColumnReplace(this.gridOrder.Columns, "input_channel", StreamingFilterField.REP_INPUT_CHANNEL);
                this.gridOrder.addColumnReplace(this.gridOrder.Columns, "condition_code", StreamingFilterField.REP_CONDITION_CODE);
                this.gridOrder.addColumnReplace(this.gridOrder.Columns, "order_type_name", StreamingFilterField.REP_ORDER_TYPE);
                this.gridOrder.addColumnReplace(this.gridOrder.Columns, "bs_flag", StreamingFilterField.REP_BS_FLAG);
                this.gridOrder.addColumnReplace(this.gridOrder.Columns, "order_status", StreamingFilterField.REP_ORDER_STATUS);
                this.gridOrder.addColumnReplace(this.gridOrder.Columns, "cr_action_code", StreamingFilterField.REP_CR_ACTION);
            }
        }

        #endregion // Public Methods

        #region gridOrder - Event

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void gridOrder_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click opens the context menu. A left click acts according to the current
            // column.
            if (e.Button == MouseButtons.Right)
            {
                showContextMenu();
            }
            else if (e.Button == MouseButtons.Left)
            {
                // On an updatable row, the CRATEng columns send the update with the next step
                // count. The SL columns start the SL flow instead, and isCRATEngColumn is checked
                // first.
                if (this.gridOrder.CurrentRow != null
                    && isAcceptUpdateRow(this.gridOrder.CurrentRow.DataRow as DSOrders.ordersRow))
                {
                    if (isCRATEngColumn(this.gridOrder.CurrentColumn.DataMember))
                    {
                        this.updateOrder((this.gridOrder.CurrentRow.DataRow as DSOrders.ordersRow).step_count + 1);
                    }
                    else if (isSLColumn(this.gridOrder.CurrentColumn.DataMember))
                    {
                        // The SL flow runs only when the row has an sl_price. The body sent holds
                        // nothing but that price.
                        if (this.getDataRowFromGridRow(this.gridOrder.CurrentRow)["sl_price"].ToStringEmptyOrNull() != string.Empty)
                        {
                            // The startSL method name also becomes the receiver's description
                            // through getMethodDescription.
                            ManageOrdersMethod o = ManageOrdersMethod.startSL;

                            Dictionary<string, object> l_update_dict = new Dictionary<string, object>();
                            Dictionary<string, object> l_order_dict = new Dictionary<string, object>();

                            l_order_dict[DSOrders.ordersDataTable.COL_SL_PRICE] = this.getDataRowFromGridRow(this.gridOrder.CurrentRow)["sl_price"].ToStringEmptyOrNull();

                            l_update_dict[Constants.COMPONENT_RET_BODY] = l_order_dict;
                            obmeno.broadcast.BroadcastReceiver receiver = new obmeno.broadcast.BroadcastReceiver(
                                getMethodDescription(o.ToString()),
                                this.moduleID,
                                this,
                                "onMessage");
                            // The order is identified by its ord_id, as on the update paths.
                            m_api.manageOrder(
                                  receiver.id,
                                  this.getDataRowFromGridRow(this.gridOrder.CurrentRow)["ord_id"].ToString(),
                                  l_update_dict,
                                  o,
                                  new PlaceOrderClientReceiver(this, receiver, new obmeno.dialog.DialogWaiting(this), null));
                        }
                    }
                }
                else
                {
                    // When there is no current row, or the row is not updatable, a click on the
                    // action_settle column raises ActionSettleClick.
                    if (this.gridOrder.CurrentColumn != null && this.gridOrder.CurrentColumn.DataMember == "action_settle")
                    {
                        gsActionSettle_LinkClicked(sender, null);
                    }
                }
            }
        }

        public event Janus.Windows.GridEX.EditingCellEventHandler EditingCell;

        /// <summary>
        /// Decides whether a cell may be edited. It cancels when the view is read-only, when there
        /// is no column, or when the row is not an orders row. On a row that refuses updates only
        /// OrderAmteng, ExecAmteng and CRAmtth stay editable, and on an updatable row every column
        /// is editable. A pending order then overrides both cases.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void gridOrder_EditingCell(object sender, EditingCellEventArgs e)
        {
            if (this.readOnly)
                e.Cancel = true;
            else if (e.Column == null)
                e.Cancel = true;
            else if (!(e.Row.DataRow is DSOrders.ordersRow))
            {
                e.Cancel = true;
            }
            if (e.Cancel)
                return;
            if (!isAcceptUpdateRow((DSOrders.ordersRow)e.Row.DataRow))
            {
                switch (e.Column.Key)
                {
                    case "OrderAmteng":
                    case "ExecAmteng":
                    case "CRAmtth":
                    e.Cancel = false;
                    break;
                    default:
                    e.Cancel = true;
                    break;
                }
            }
            else
            {
                e.Cancel = false;
            }

            // Status P is read from gridOrder.CurrentRow, not from e.Row, and it overrides the
            // decision above. For example, P with BC and ATO keeps that decision, P with SE and
            // any unlisted condition cancels, and P with any other side cancels.
            if (((ViewOrders2.DSOrdersFeeder)gridOrder.CurrentRow.DataRow).order_status == "P")
            {
                switch (((ViewOrders2.DSOrdersFeeder)gridOrder.CurrentRow.DataRow).bs_flag)
                {
                    case "BC":
                    case "SE":
                        switch (((ViewOrders2.DSOrdersFeeder)gridOrder.CurrentRow.DataRow).condition_code)
                        {
                            case "ATT":
                            case "AON":
                            case "ATC":
                            case "AOF":
                            case "ATO":
                            case "MAT":
                            case "MTL":
                            case "RTM":
                            case "ROR":

                            break;
                            default:

                            e.Cancel = true;
                            break;

                        }
                        break;
                    default:
                        e.Cancel = true;
                        break;

                }
            }

        }

        #region RowClick

        public event MouseEventHandler RowClick;
        /// <summary>
        /// Only left-button clicks are passed on to RowClick subscribers.
        /// </summary>
        private void gridOrder_RowClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.RowClick != null)
                {
                    this.RowClick(sender, e);
                }
            }
        }

        #endregion // RowClick

        #region Context Menu

        /// <summary>
        /// Places a box of the given size next to a container inside the view. x is the container's
        /// right edge when the container starts at the display rectangle's X, and its left edge
        /// otherwise. y is the cursor's Y when the container starts at the display Y, and otherwise
        /// the container bottom minus the height. Example: container X equal to the display X,
        /// Right 200, width 100, display width 250, ViewXPosition 0 gives x 200; 200 + 100 &gt;
        /// 250, so x becomes 100.
        /// </summary>
        private Rectangle getInsideObjectBound(Rectangle a_container_bound, int a_obj_width, int a_obj_height)
        {
            int x = a_container_bound.X == this.DisplayRectangle.X ? a_container_bound.Right : a_container_bound.Left;
            int y = a_container_bound.Y == this.DisplayRectangle.Y ? Cursor.Position.Y : a_container_bound.Bottom - a_obj_height;

            if (x + a_obj_width > this.DisplayRectangle.Width + this.ViewXPosition)
                x -= a_obj_width;

            if (y + a_obj_height > this.DisplayRectangle.Height + this.ViewYPosition)
                y -= a_obj_height;

            return new Rectangle(x, y, a_obj_width, a_obj_height);
        }

        /// <summary>
        /// Add Context Menu Function
        /// </summary>
        /// <param name="a_func_key">Function Key</param>
        /// <param name="a_text">Text</param>
        /// <param name="a_shortcut_key">Shortcut Key</param>
        /// <param name="a_index">Index</param>
        public OrderContextMenuItem addContextMenuFunction(string a_func_key, string a_text, Keys a_shortcut_key, int a_index)
        {
            // The item's Click goes to mnuItem_Click. m_context_menu must already exist, and
            // a_index is the insertion position among its items.
            OrderContextMenuItem l_menu_item = new OrderContextMenuItem(a_func_key, a_text, a_shortcut_key);
            l_menu_item.Click += new EventHandler(this.mnuItem_Click);

            m_context_menu.MenuItems.Add(a_index, l_menu_item);

            return l_menu_item;
        }

        public event OrderContextMenuFunctionEventHandler OrderContextMenuFunctionClicked;

        public event EventHandler OrderContextMenuPopup;
        
        private void contextMenu_Popup(object sender, EventArgs e)
        {
            dispatchUIevent(new UIEvent(this, UIEvent.CONTEXT_MENU_POPUP));
            // With no container the close item is shown; otherwise it is shown only when the
            // container's control is a UIFloatingWindow.
            this.mnuClose.Visible = this.container != null ? this.container.control is UIFloatingWindow : true;
        }

        /// <summary>
        /// Toggles the row filter. When keys are set they are cleared; otherwise they are rebuilt
        /// from the grid's current UserFilter condition. The grid is refreshed in both cases, so
        /// repeated calls switch between filtered and unfiltered.
        /// </summary>
        public void toggleFilterOrderRow()
        {
            UserFilter l_user_filter = this.gridOrder.ActiveInmem.FilterRowCondition<UserFilter>();

            if (this.gridOrder.ActiveInmem.FilterRowKeys.Count > 0)
                this.gridOrder.ActiveInmem.FilterRowKeys.Clear();
            else
                this.gridOrder.ActiveInmem.FilterRowKeys = getFilterRowKeys(this.gridOrder, l_user_filter);

            this.refresh(true);
        }

        /// <summary>
        /// Only OrderContextMenuItem senders raise OrderContextMenuFunctionClicked, with the item's
        /// function key. Nothing happens without a subscriber.
        /// </summary>
        private void mnuItem_Click(object sender, System.EventArgs e)
        {
            if (sender is OrderContextMenuItem)
            {
                if (this.OrderContextMenuFunctionClicked != null)
                {
                    this.OrderContextMenuFunctionClicked(sender, new OrderContextMenuFunctionEventArgs(((OrderContextMenuItem)sender).orderContextMenuFunction));
                }
            }
        }

        #endregion // Context Menu

        /// <summary>
        /// Exposes gridOrder. Code in this view uses both grid and gridOrder for the same grid.
        /// </summary>
        public UIGrid2 grid
        {
            get { return this.gridOrder; }
        }

        /// <summary>
        /// The DefaultValue attribute only guides the designer. init is what sets the value to true
        /// at run time.
        /// </summary>
        [DefaultValue(true)]
        public bool autoRefreshFilterWhenRemove { get; set; }

        /// <summary>
        /// Broadcasts the new selection with the row as body. When the grid's key index and source
        /// counts differ, it clears the filter keys with automatic refresh off during the clear,
        /// sets it back to true and opens the context menu.
        /// </summary>
        private void gridOrder_SelectionChanged(object sender, GridRowEventArgs e)
        {
            UIBroadcastDispatchEvent l_ev = new UIBroadcastDispatchEvent(this, UIEvent.SELECTION_CHANGED);

            l_ev[UIBroadcastDispatchEvent.BODY] = e.Row;

            this.dispatchUIevent(l_ev);
            if (this.gridOrder.DataKeyIndex.Count != this.gridOrder.ActiveInmem.Source.Count)
            {
                // The flag is set back to true afterwards, not to its earlier value.
                autoRefreshFilterWhenRemove = false;
                this.gridOrder.ActiveInmem.FilterRowKeys.Clear();
                autoRefreshFilterWhenRemove = true;
                showContextMenu();
            }
        }

        public event EventHandler SelectedRowChanged;

        public event EventHandler ActionSettleClick;

        public event EventHandler OrderAcceptChange;

        /// <summary>
        /// Raises ActionSettleClick with null event data, whatever e holds.
        /// </summary>
        private void gsActionSettle_LinkClicked(object sender, UIGridCellEventArgs e)
        {
            if (ActionSettleClick != null)
                ActionSettleClick(sender, null);
        }

        #endregion // GridOrder Event

        #region Grid Row Update

        public class IconListIndex
        {
            public IconListIndex()
            {
            }
        }

        /// <summary>
        /// Holds the number of rows that reloadData last loaded, or 0 for a null table.
        /// </summary>
        private int lengCnt = 0;

        /// <summary>
        /// Sets whether a row is read-only from its old and new order_status. The statuses count as
        /// open only when both are B or O. With AutoExecution off, open rows stay editable and all
        /// others become read-only; with it on, this is reversed. Example with AutoExecution off: B
        /// to O stays editable, and B to C becomes read-only.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
            UIGrid2 l_grid = (UIGrid2)sender;

            // Without an old row nothing changes. gridOrder_RowAdded passes the same row as old
            // and new, so a new row is judged by its current status alone.
            DataRow l_dr = e.OldRow != null ? this.getDataRowFromGridRow((Row)e.OldRow) : null;
            DataRow l_dr2 = this.getDataRowFromGridRow((Row)e.Row);

            if (l_dr != null && l_dr2 != null)
            {
                if (!(obmeno.engine.orderpad.OrderpadUtility.appSetting.FeatureType.AutoExecution))
                    this.grid.setRowReadOnly((Row)e.Row, (((l_dr["order_status"].ToString() == "B" || l_dr["order_status"].ToString() == "O") && (l_dr2["order_status"].ToString() == "B" || l_dr2["order_status"].ToString() == "O")) ? false : true));
                else
                    this.grid.setRowReadOnly((Row)e.Row, (((l_dr["order_status"].ToString() == "B" || l_dr["order_status"].ToString() == "O") && (l_dr2["order_status"].ToString() == "B" || l_dr2["order_status"].ToString() == "O")) ? true : false));
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private System.Drawing.Image getImageFromList(int a_index)
        {
            // Indexes at or past the image count return null instead of throwing.
            if (IconList.Images.Count > a_index)
                return IconList.Images[a_index];
            else
                return null;
        }

        /// <summary>
        /// Row data that is not a DataRow is the view of a data row (its accessor's source).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private DataRow getDataRowFromGridRow(Row a_row)
        {
            if (a_row.DataRow is DataRow)
                return (DataRow)a_row.DataRow;

            return UIGrid2.getDataRow(a_row);

        }

        #endregion // Grid Row Update

        #region Paint Grid Cell

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void grid_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
        {
            // Only cells whose item is an ItemInfo with a FormatValue are painted here.
            if (e.Cell.DataItem is ItemInfo information)
            {
                DataRow l_row = getDataRowFromGridRow(e.Cell.Row);

                if (information != null && information.FormatValue != null)
                {
                    // The format is painted onto the cell's row and onto the row that the grid's
                    // key index holds under FormatValue's row ID.
                    this.grid.paintGridCell(e.Cell.Row, information.FormatValue);
                    this.grid.paintGridCell((DataRow)this.grid.DataKeyIndex[information.FormatValue.DataRow.ID], information.FormatValue);

                    // For a BC order whose mvix_convert is Y, the order_type_name cell gets the
                    // MVIX colours. They are set after the two paint calls above.
                    if (l_row["bs_flag"].ToString() == "BC"
                        && e.Cell.DataColumn.DataMember == "order_type_name"
                        && l_row["mvix_convert"].ToString() == "Y")
                    {
                        information.FormatValue.BackColor = ColorConstant.MVIX_BACK_COLOR;
                        information.FormatValue.ForeColor = ColorConstant.MVIX_FORE_COLOR;
                    }
                }
            }
        }
        #endregion // Paint Grid Cell

        #region CancelOrder

        /// <summary>
        /// Sends the current row's update with its step_count + 1, the same as the Space key does,
        /// once the row exists and accepts updates. Exceptions are shown through
        /// ClientLib.errHandle.
        /// </summary>
        private void CancelOrder()
        {
            try
            {
                if (this.gridOrder.CurrentRow != null
                    && this.getDataRowFromGridRow(this.gridOrder.CurrentRow) != null
                    && isAcceptUpdateRow((DSOrders.ordersRow)this.getDataRowFromGridRow(this.gridOrder.CurrentRow)))
                {

                    DSOrders.ordersRow l_editRow = (DSOrders.ordersRow)this.getDataRowFromGridRow(this.gridOrder.CurrentRow);

                    this.updateOrder(l_editRow.step_count + 1);
                }
            }
            catch (Exception lEx) { ClientLib.errHandle(this, lEx); }
        }

        #endregion

        #region UpdateOrder

        /// <summary>
        /// Sends the current row's editable fields by ord_id with the caller's step count. Nothing
        /// is sent when there is no current row or the row is not updatable, and a failure to build
        /// or send the update is shown to the user.
        /// </summary>
        private void updateOrder(int a_step_count)
        {            
            try
            {
                if (this.gridOrder.CurrentRow != null
                    && this.getDataRowFromGridRow(this.gridOrder.CurrentRow) != null
                    && isAcceptUpdateRow((DSOrders.ordersRow)this.getDataRowFromGridRow(this.gridOrder.CurrentRow)))
                {

                    DSOrders.ordersRow l_editRow = (DSOrders.ordersRow)this.getDataRowFromGridRow(this.gridOrder.CurrentRow);                    

                    // The order fields are nested under COMPONENT_RET_BODY, the same body layout
                    // that the SL path in gridOrder_MouseDown uses.
                    Dictionary<string, object> l_sendDict = new Dictionary<string, object>();
                    Dictionary<string, object> l_order = new Dictionary<string, object>();

                    l_order[DSOrders.ordersDataTable.COL_ORDER_PRICE] = l_editRow.order_price;
                    l_order[DSOrders.ordersDataTable.COL_QTY] = l_editRow.order_qty;
                    l_order[DSOrders.ordersDataTable.COL_CR_PRICE] = l_editRow.cr_price;
                    l_order[DSOrders.ordersDataTable.COL_CR_QTY] = l_editRow.cr_qty;
                    l_order[DSOrders.ordersDataTable.COL_CR_REASON_CODE] = l_editRow.cr_reason_code;
                    l_order[DSOrders.ordersDataTable.COL_USER_REMARK] = l_editRow.user_remark;
                    l_order[DSOrders.ordersDataTable.COL_IRST_CR_PRICE] = l_editRow.first_cr_price;
                    // active_date is sent as a timestamp string, while every other field is sent
                    // as the row's typed value.
                    l_order[DSOrders.ordersDataTable.COL_ACTIVE_DATE] = FormatUtil.formatDateTime(l_editRow.active_date, ObmenoFormat.FORMAT_DATE_TIME_TIMESTAMP);
                    l_order[DSOrders.ordersDataTable.COL_SL_PRICE] = l_editRow.sl_price;
                    l_order[DSOrders.ordersDataTable.COL_SL_SIDE] = l_editRow.sl_side;
                    l_order[DSOrders.ordersDataTable.COL_SL_VALUE_TYPE] = l_editRow.sl_value_type;

                    #region HS2 With

                    // The stop and trailing fields go with every update, whether the order uses
                    // them or not.
                    l_order[DSOrders.ordersDataTable.COL_STOP_LIMIT_FLAG] = l_editRow.stop_limit_flag;
                    l_order[DSOrders.ordersDataTable.COL_TRIGGER_PRICE] = l_editRow.trigger_price;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_AMOUNT] = l_editRow.trail_amount;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_PERCENT] = l_editRow.trail_percent;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_STEP_PRICE] = l_editRow.trail_step_price;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_STEP_PERCENT] = l_editRow.trail_step_percent;
                    l_order[DSOrders.ordersDataTable.COL_LAST_TRAIL_PRICE] = l_editRow.last_trail_price;

                   #endregion

                    l_sendDict[Constants.COMPONENT_RET_BODY] = l_order;
                    
                    // The receiver sends the reply to this view's onMessage, and
                    // PlaceOrderClientReceiver shows a waiting dialog that belongs to this view.
                    obmeno.broadcast.BroadcastReceiver l_receiver = new obmeno.broadcast.BroadcastReceiver(
                        "updateOrder",
                        this.moduleID,
                        this,
                        "onMessage");
                    m_api.updateOrder(
                        l_receiver.id,
                        l_editRow.ord_id,
                        l_sendDict,
                        a_step_count,
                        new PlaceOrderClientReceiver(this, l_receiver, new obmeno.dialog.DialogWaiting(this), null));
                }
            }
            catch (Exception lEx) { ClientLib.errHandle(this, lEx); }
        }

        /// <summary>
        /// Returns null when any argument is null, the row is not updatable, or anything throws (a
        /// failure is shown to the user); a_obj must be a ViewOrders2. a_old_order_row is only
        /// null-checked. The step sent is the row's step_count + 1.
        /// </summary>
        public static OrderReturnInfo updateOrder(object a_obj, DataRow a_old_order_row, OrderUpdateInfo a_info)
        {
            try
            {
                // a_obj is needed for the cast to ViewOrders2 below. a_info.dataRow must be an
                // orders row, or the cast throws and the exception goes to errHandle.
                if (a_obj != null
                    && a_info != null
                    && a_info.dataRow != null
                    && a_old_order_row != null
                    && isAcceptUpdateRow((DSOrders.ordersRow)a_info.dataRow))
                {
                    Dictionary<string, object> l_sendDict = new Dictionary<string, object>();
                    Dictionary<string, object> l_order = new Dictionary<string, object>();
                    DSOrders.ordersRow l_editRow = (DSOrders.ordersRow)a_info.dataRow;

                    // Unlike the instance updateOrder, this sends the order's identity as well:
                    // side, instrument, account, channel, condition, type and price type, plus
                    // accept_price and expire_date.
                    l_order[DSOrders.ordersDataTable.COL_BS_FLAG] = l_editRow.bs_flag;
                    l_order[DSOrders.ordersDataTable.COL_INST_ID] = l_editRow.inst_id;
                    l_order[DSOrders.ordersDataTable.COL_ACC_NO] = l_editRow.acc_no;
                    l_order[DSOrders.ordersDataTable.COL_INPUT_CHANNEL] = l_editRow.input_channel;
                    l_order[DSOrders.ordersDataTable.COL_CONDITION_CODE] = l_editRow.condition_code;
                    l_order[DSOrders.ordersDataTable.COL_ORDER_TYPE] = l_editRow.order_type;
                    l_order[DSOrders.ordersDataTable.COL_PRICE_TYPE] = l_editRow.order_price_type;
                    l_order[DSOrders.ordersDataTable.COL_ORDER_PRICE] = l_editRow.order_price;
                    l_order[DSOrders.ordersDataTable.COL_QTY] = l_editRow.order_qty;
                    l_order[DSOrders.ordersDataTable.COL_ACCEPT_PRICE] = l_editRow.accept_price;
                    l_order[DSOrders.ordersDataTable.COL_CR_PRICE] = l_editRow.cr_price;
                    l_order[DSOrders.ordersDataTable.COL_CR_QTY] = l_editRow.cr_qty;
                    l_order[DSOrders.ordersDataTable.COL_CR_REASON_CODE] = l_editRow.cr_reason_code;
                    l_order[DSOrders.ordersDataTable.COL_USER_REMARK] = l_editRow.user_remark;
                    l_order[DSOrders.ordersDataTable.COL_IRST_CR_PRICE] = l_editRow.first_cr_price;
                    l_order[DSOrders.ordersDataTable.COL_ACTIVE_DATE] = FormatUtil.formatDateTime(l_editRow.active_date, ObmenoFormat.FORMAT_DATE_TIME_TIMESTAMP);
                    // A null expire_date is sent as null. Otherwise it is sent as a date-only
                    // string.
                    l_order[DSOrders.ordersDataTable.COL_EXPIRE_DATE] = l_editRow.Isexpire_dateNull() ? null : l_editRow.expire_date.ToString(FormatUtil.FORMAT_DATE);
                    l_order[DSOrders.ordersDataTable.COL_SL_PRICE] = l_editRow.sl_price;
                    l_order[DSOrders.ordersDataTable.COL_SL_SIDE] = l_editRow.sl_side;
                    l_order[DSOrders.ordersDataTable.COL_SL_VALUE_TYPE] = l_editRow.sl_value_type;

                    #region HS2 With

                    l_order[DSOrders.ordersDataTable.COL_STOP_LIMIT_FLAG] = l_editRow.stop_limit_flag;
                    l_order[DSOrders.ordersDataTable.COL_TRIGGER_PRICE] = l_editRow.trigger_price;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_AMOUNT] = l_editRow.trail_amount;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_PERCENT] = l_editRow.trail_percent;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_STEP_PRICE] = l_editRow.trail_step_price;
                    l_order[DSOrders.ordersDataTable.COL_TRAIL_STEP_PERCENT] = l_editRow.trail_step_percent;
                    l_order[DSOrders.ordersDataTable.COL_LAST_TRAIL_PRICE] = l_editRow.last_trail_price;

                    #endregion

                    l_sendDict[Constants.COMPONENT_RET_BODY] = l_order;
                    // This call has no receiver or dialog and addresses the request by moduleID.
                    // Its OrderReturnInfo is handed back to the caller.
                    return ((ViewOrders2)a_obj).m_api.updateOrder(
                        ((ViewOrders2)a_obj).moduleID,
                        l_editRow.ord_id,
                        l_sendDict,
                        l_editRow.step_count + 1);
                }
            }
            catch (Exception a_exce) { ClientLib.errHandle(a_obj, a_exce); }
            return null;
        }

        #endregion // UpdateOrder

        #region ApproveOrder
        /// <summary>
        /// Approves an order by id with approveNoReason and an empty body. No view owns the
        /// receiver, so no waiting dialog is shown. The ManageOrdersReceiver passes the listed
        /// reply components to CommonAPI.completeAction4Approval.
        /// </summary>
        private static void approveOrder(string a_order_id)
        {
            CommonAPI l_api = CommonAPI.getInstance();
            obmeno.broadcast.BroadcastReceiver l_receiver = new obmeno.broadcast.BroadcastReceiver(getMethodDescription(SystemConstants.API.UPDATE_ORDER), "ORDER_INSTRUCTION", null, "onMessage");

            ManageOrdersReceiver l_ordersReceiver = new ManageOrdersReceiver(new string[] {
                SystemConstants.API.UPDATE_ORDER,
                Constants.COMPONENT_HEADER,
                obmeno.broadcast.BroadcastReceiver.BroadcastMethodDispatcher.COMPONENT_BROADCAST_METHOD_STATUS,
                Constants.COMPONENT_RET_REASON
            }, l_api.completeAction4Approval, null, null);

            Dictionary<string, object> l_update_dict = new Dictionary<string, object>();
            l_api.manageOrder(
                l_receiver.id,
                a_order_id,
                l_update_dict,
                ManageOrdersMethod.approveNoReason,
                new PlaceOrderClientReceiver(null, l_receiver, null, l_ordersReceiver));
        }
        #endregion // ApproveOrder

        #region IsAllowCancelReplace

        /// <summary>
        /// Always returns true, so any check on it allows cancel-replace.
        /// </summary>
        private static bool isAllowCancelReplace()
        {
            return true;
        }

        #endregion

        #region OrderPriceUpDown
        #region UpDownOrderJournal
        /// <summary>
        /// Stores the flag in m_can_updown. Nothing else happens here.
        /// </summary>
        public void setEnableOrderJournalPriceUpDownButton(bool a_enable)
        {
            this.m_can_updown = a_enable;
        }
        #endregion
        #endregion // OrderPriceUpDown

        #region OrderJournal
        #region setEnableOrderJournalOfflineOrder
        /// <summary>
        /// Sets back_offline_order_tool_strip and hides both tool strips, the same hiding that init
        /// does.
        /// </summary>
        public void setEnableOrderJournalOfflineOrder(bool a_enable)
        {
            #region HS2 With
            this.back_offline_order_tool_strip = true;
            this.instantToolStrip.TopLevel = this.instantToolStrip.Visible = false;
            this.editToolStrip.TopLevel = this.editToolStrip.Visible = false;
            #endregion
        }
        #endregion
        #endregion //OrderJournal

        #region Accept Change Price Query Timer


        private void timerAcceptChange_Tick(object sender, EventArgs e)
        {
        }

        #endregion // Accept Change Price Query Timer

        #region Cell Paint

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void gridOrder_PaintRow(object sender, Dapfor.Net.Ui.PaintRowEventArgs e)
        {
            // The grid helper sets the row's back colour from the data row behind the grid row.
            e = this.grid.initBackColorRowPaintEventArgs(e, this.getDataRowFromGridRow(e.Row));
        }

        #endregion // Cell Paint

        #region Grid Row Added/Updated

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void gridOrder_RowAdded(object sender, GridRowEventArgs e)
        {
            // A new row is treated as an update from itself, so its read-only state follows its
            // current status.
            grid_RowUpdated(sender, new GridRowUpdateEventArgs(e.Row, e.Row));
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void gridOrder_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
            grid_RowUpdated(sender, e);

            // Any update not already about order_status repaints the row as well, so its
            // status-based painting runs on every update.
            if (e.OldRow != null && e.OldRow.DataMember != "order_status")
            {
                e.Row.Invalidate();
            }
        }
        #endregion // Grid Row Updated

        #region Grid Mouse Move

        [EditorBrowsable(EditorBrowsableState.Never)]
        private void gridOrder_MouseMove(object sender, MouseEventArgs e)
        {
        }

        #endregion // Grid Mouse Move

        #region Order Journal Host

        public ViewOrderJournal2 host
        {
            get;
            set;
        }

        /// <summary>
        /// Always true, which fixes the branch that initializeUI takes.
        /// </summary>
        private bool liteMode { get { return true; } }

        #endregion // Order Journal Host
        #region class FormOrderJournalCalnoDorer
        public partial class DSOrdersFeeder : UIGrid2DataRowAccessor
        {
            #region DataAccess
            /// <summary>
            /// Typed read-only accessors over the row values. Most cast the stored value directly,
            /// so a missing or DBNull value throws InvalidCastException. buy_qty, sell_qty and
            /// reject_qty instead return 0 when the value is null or blank; for example a value of
            /// two spaces gives 0. The string accessors trim, except bs_flag, order_status and
            /// cr_action_code, which are returned as stored and are compared as exact text by
            /// gridOrder_EditingCell.
            /// </summary>
            public decimal amt { get { return (decimal)base["amt"]; } }
            public decimal net_amount { get { return (decimal)base["net_amount"]; } }
            public decimal buy_qty
            {
                get
                {
                    if (base["buy_qty"] != null && base["buy_qty"].ToString().Trim() != "")
                        return (decimal)base["buy_qty"];
                    return 0;
                }
            }
            public decimal sell_qty
            {
                get
                {
                    if (base["sell_qty"] != null && base["sell_qty"].ToString().Trim() != "")
                        return (decimal)base["sell_qty"];
                    return 0;
                }
            }
            public string input_channel { get { return ((string)base["input_channel"]).Trim(); } }
            public decimal exec_avg_price { get { return (decimal)base["exec_avg_price"]; } }
            public decimal exec_amt { get { return (decimal)base["exec_amt"]; } }
            public decimal exec_qty { get { return (decimal)base["exec_qty"]; } }
            public decimal outstand_qty { get { return (decimal)base["outstand_qty"]; } }
            public decimal cr_price { get { return (decimal)base["cr_price"]; } }
            public decimal cr_qty { get { return (decimal)base["cr_qty"]; } }
            public decimal reject_qty
            {
                get
                {
                    if (base["reject_qty"] != null && base["reject_qty"].ToString().Trim() != "")
                        return (decimal)base["reject_qty"];
                    return 0;
                }
            }
            public string last_cr_user { get { return ((string)base["last_cr_user"]).Trim(); } }
            public decimal charge { get { return (decimal)base["charge"]; } }
            public string action_settle { get { return ((string)base["action_settle"]).Trim(); } }
            public decimal trigger_price2 { get { return (decimal)base["trigger_price2"]; } }
            public decimal target_price { get { return (decimal)base["target_price"]; } }
            public decimal trailing_stop_price { get { return (decimal)base["trailing_stop_price"]; } }
            public decimal next_trail_stop_price { get { return (decimal)base["next_trail_stop_price"]; } }
            public string condition_code { get { return ((string)base["condition_code"]).Trim(); } }
            public string product_group { get { return ((string)base["product_group"]).Trim(); } }
            public string bs_flag { get { return (string)base["bs_flag"]; } }

            public string order_status { get { return (string)base["order_status"]; } }
            /// <summary>
            /// The display name comes from CommonAPI's status lookup for the raw order_status code.
            /// </summary>
            public string order_status_name
            {
                get
                {
                    return CommonAPI.getInstance().getOrderStatusName(order_status);
                }
            }
            public string cr_action_code { get { return (string)base["cr_action_code"]; } }
            public decimal stop_price { get { return (decimal)base["stop_price"]; } }
            public decimal trigger_price { get { return (decimal)base["trigger_price"]; } }
            public string acc_type { get { return ((string)base["acc_type"]).Trim(); } }
            #endregion // DataAccess

        }
        #endregion


        #region ViewOrders2 Filter By ViewInvestor Lab Date : 2016-06-20

        /// <summary>
        /// ฟังก์ชั่นกรอง order ตาม เงื่อนไขที่ต้องการในตาราง order journal
        /// ตัวอย่าง:  เงื่อนไขที่ต้องการสอดคล้อง ด้วย AND ระหว่าง field ,การเทียบสอดคล้องแบบใดแบบหนึ่งใน field เดียวกัน
        /// คล้าย where accNo="xxx" or accNo="yyyy" or  ...  status="A" or status="D" or ...
        /// </summary>
        #region UserFilter
        public class UserFilter
        {
            /// <summary>
            /// Maps a filter field to the values it accepts. A row passes a field when it matches
            /// any of that field's values, and all fields must pass.
            /// </summary>
            public Dictionary<string, ArrayList> filterConditions = new Dictionary<string, ArrayList>();

            public UserFilter() { }

            /// <summary>
            /// Each entry's value must be an ArrayList of dictionaries. Only their VALUE item is
            /// kept, and any LABEL is dropped. checkGoodOrderIndex builds its filter in this shape.
            /// </summary>
            public UserFilter(Dictionary<string, object> filter)
            {
                foreach (KeyValuePair<string, object> filterCondition in filter)
                {
                    ArrayList fcValues = new ArrayList();
                    foreach (var fcValue in (ArrayList)filterCondition.Value)
                        fcValues.Add(((Dictionary<string, object>)fcValue)["VALUE"]);
                    this.filterConditions.Add(filterCondition.Key, fcValues);
                }
            }
        }
        #endregion
        /// <summary>
        /// เก็บยอด: grand_gross_cr_amount,grand_net_amount,grand_displayed_gross_cr_amount,grand_displayed_net_cr_amount
        /// </summary>
        /// <param name="a_filter"></param>
        public void applyFilter(UserFilter a_filter, string a_key)
        {

            // Collects the client keys of the rows that pass every condition. The loop stops at
            // the first field that fails. Fields not handled by the switch always pass.
            List<object> l_ids = new List<object>();
            foreach (DSOrders.ordersRow r in gridOrder.DataKeyIndex.Values)
            {

                // Status, instrument, side and account are matched on the root order, that is the
                // parent if one is found and otherwise the row itself. Value range and quantity
                // are matched on the row itself.
                DSOrders.ordersRow l_parent_row = (DSOrders.ordersRow)this.FindParentOrders(r as DSOrders.ordersRow) ?? r;
                bool l_include = false;
                // With no conditions this loop never runs, so l_include stays false and no row is
                // collected.
                foreach (string l_field in a_filter.filterConditions.Keys)
                {
                    switch (l_field)
                    {
                        case SystemConstants.FilterField.ORDER_STATUS:
                        case SystemConstants.FilterField.INST_ID:
                        case SystemConstants.FilterField.BS_FLAG:
                        case SystemConstants.FilterField.ACC_NO:
                            l_include = FilterMatchCondition.matchInstIdFilter(pickMyLoseOrder(l_parent_row), l_field, a_filter.filterConditions[l_field].ToArray());
                            break;
                        case SystemConstants.FilterField.VALUE_FROM:
                        case SystemConstants.FilterField.VALUE_TO:
                            l_include = FilterMatchCondition.matchFromToFilter(r, l_field, a_filter.filterConditions[l_field].ToArray());
                            break;
                        case SystemConstants.FilterField.QTY:
                            l_include = FilterMatchCondition.matchQtyFilter(r, l_field, a_filter.filterConditions[l_field].ToArray()); break;
                        default:
                            l_include = true;
                            break;
                    }
                    if (!l_include)
                        break;
                }

                if (l_include)
                    l_ids.Add(r.ClientKey);

            }
            bool changedFilter = false;
            // Existing keys are cleared and the grid refreshed before the new key is added, so
            // only this call's key is active afterwards.
            if (this.gridOrder.ActiveInmem.FilterRowKeys.Count > 0)
            {
                this.gridOrder.ActiveInmem.FilterRowKeys.Clear();
                this.refresh(true);
            }
            List<object> fkeys = new List<object>(gridOrder.ActiveInmem.FilterRowKeys); ;
            // Matching rows are stored under a_key. When conditions exist but nothing matched, a
            // single empty-string key is stored instead, so the filter stays in place rather than
            // being dropped. With no conditions and no matches, no key is added.
            if (l_ids.Count > 0)
            {
                gridOrder.ActiveInmem.FilterRowKeys.Add(a_key, l_ids);
               
                if (!fkeys.Equals(gridOrder.ActiveInmem.FilterRowKeys))
                {
                                       
                    changedFilter = true;
                }
                
            }
            else if (a_filter.filterConditions.Count > 0)
                gridOrder.ActiveInmem.FilterRowKeys.Add(a_key, new List<object>(new object[] { "" }));
            
            if (!fkeys.Equals(gridOrder.ActiveInmem.FilterRowKeys))
            {
                                  
                changedFilter = true;

            }
            // The summary is refreshed only when changedFilter was set above.
            if (changedFilter)
                refreshSummary();
            
        }
        #endregion // ViewOrders2 Filter By ViewInvestor Lab Date : 2016-06-20
        #region ViewReceiver Method

        #region Rebuilding message

        /// <summary>
        /// ฟังก์ชั่น เคลียร์ order เก่าในตาราง order journal และแทนที่ด้วย order ชุดใหม่
        /// </summary>
        /// <param name="a_table"></param>
        private void reloadData(DataTable a_table)
        {
            // Layout is suspended while the grid is rebuilt, and resumeLayout at the end must run
            // for the grid to redraw.
            this.suspendLayout();

            this.gridOrder.clearRows();
            Dictionary<object, ulong> l_ords = new Dictionary<object, ulong>();
            if (a_table != null)
            {
                // Rows are added in ord_id order whatever the table's order is. A null table just
                // leaves the grid empty.
                List<DataRow> l_list = new List<DataRow>(a_table.Select("", "ord_id"));
                foreach (var row in l_list)
                {
                    this.gridOrder.createGridRow(new DSOrdersFeeder(row));
                    // When an updated order's ori_ord_id equals the copied order's ord_id, the
                    // order note timer is stopped.
                    if (this.isOrderUpdate(row) && this.orderCopy != null && row["ori_ord_id"].ToStringEmptyOrNull() == this.orderCopy["ord_id"].ToStringEmptyOrNull())
                        tmrOrderNoteDuration.Enabled = false;
                }
            }

            lengCnt = a_table != null ? a_table.Rows.Count : 0;

            this.resumeLayout();
        }


        /// <summary>
        /// Empties every grid collection (rows, source, tabular rows, root table rows and key
        /// index), not only the given row. Then it removes that order from data by ord_id, so the
        /// caller has to put back whatever should stay visible.
        /// </summary>
        private void removeData(DSOrders.ordersRow a_row)
        {
            this.gridOrder.clearRows();
            this.gridOrder.Source.Clear();
            this.gridOrder.ActiveInmem.TabularRows.Clear();
            this.gridOrder.RootTable.Rows.Clear();
            this.gridOrder.DataKeyIndex.Clear();
            data.RemoveRecordByID(a_row.ord_id);
        }

        private void updateData(DSOrders.ordersRow a_row)
        {
            // A first-step order (step_count 0) is added to data and checked for the stop-order
            // filter. It then continues to the common tail below.
            if (a_row.step_count == 0)
            {
                data.AddRecord(a_row);
                checkGoodOrderIndex(a_row);
            }

            // bring update / cancel order to end of list
            else if (a_row.new_order_id == EnumBoolean.N.ToString())
            {
                // A follow-up that is not a new order first goes through removeData, which empties
                // the grid.
                this.removeData(a_row);

                if (a_row.org_order_id != "0")
                {                    
                    foreach (DSOrders.ordersRow l_row in this.gridOrder.ActiveInmem.Source)
                    {
                        if (l_row.ord_id == a_row.org_order_id)
                        {
                            this.removeData(a_row);
                            break;
                        }
                    }
                }
            }

            // The DAO deletes the stored order and inserts the table it returns. Then the row is
            // added to data and checked for the stop-order filter, whichever branch ran above.
            m_dao.insertOrder(m_dao.deleteOrder(a_row.ord_id, a_row));            
            data.AddRecord(a_row);
            checkGoodOrderIndex(a_row);
        }

        private void updateSecondaryData(DSOrders.ordersRow a_row)
        {
            // Only the DAO delete runs here; the grid and data keep the row.
            DSOrders.ordersDataTable data = m_dao.deleteOrder(a_row.ord_id, a_row);
        }

        #endregion // Rebuilding message

        #endregion // ViewReceiver Method

        #region HS2 STOP Order

        /// <summary>
        /// ฟังก์ชั่นสำหรับ สลับ สถานะ สีแสดง เส้นขอบสีแดง ใน order timeline ฃ
        /// แต่ละ order row ที่ submit หา host สำเร็จ ไม่อาจ แก้ใข คำสั่งใด
        /// ได้อีก นอกจาก ลบ ลบ order ทั้ง 2 คู๋ กับ host.
        /// </summary>
        /// <param name="ord"></param>
        private void checkGoodOrderIndex(DSOrders.ordersRow ord)
        {
            // stop_order is parsed with bool.Parse, which accepts only true or false in any letter
            // case. Other text throws FormatException, and null throws ArgumentNullException.
            if (bool.Parse(ord.stop_order))
            {
                // For a stop order, the grid is filtered under the order_status key to statuses B,
                // T, C, P, E and O, through applyFilter, which replaces any keys that were active.
                applyFilter(new UserFilter(new Dictionary<string, object>() { { "order_status", new ArrayList() { 
                new Dictionary<string,object>(){{"VALUE","B"},{"LABEL","B"}},
                new Dictionary<string,object>(){{"VALUE","T"},{"LABEL","T"}},                            
                new Dictionary<string,object>(){{"VALUE","C"},{"LABEL","C"}},                
                new Dictionary<string,object>(){{"VALUE","P"},{"LABEL","P"}},                
                new Dictionary<string,object>(){{"VALUE","E"},{"LABEL","E"}},                
                new Dictionary<string,object>(){{"VALUE","O"},{"LABEL","O"}}            
            } } }), "order_status");
            }
        }


        /// <summary>
        /// ฟังก์ชั่น Key in root order ในการ แก้ใช้ order.
        /// </summary>
        /// <param name="o"></param>
        private DataRow pickMyLoseOrder(DataRow o)
        {
            // Returns the parent order when FindParentOrders finds one, and otherwise the order
            // itself, so callers always get a row back.
            DataRow l_parent_order = this.FindParentOrders(o);

            if (l_parent_order == null)
                return o;
            return l_parent_order;
        }
        #endregion // HS2 STOP Order

        #region Summary

        /// <summary>
        /// Always true.
        /// </summary>
        public bool enabledSystemFeaturesRebuildOrderJournalAtFirstBroadcastMsg { get { return true; } }

        /// <summary>
        /// Always null, so callers must not rely on a summary object from this view.
        /// </summary>
        public ViewOrderJournalSummary summary { get { return null; } }
        #endregion // Summary

        #region HS2 MyOnlyJournalOpenOrder

        public void refreshSummary()
        {

        }


        public void updateSummary(DSOrders.ordersRow a_after)
        {

        }


        #endregion // HS2 MyOnlyJournalOpenOrder

    }
}
