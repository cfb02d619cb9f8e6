/*
 * Hosts a grid of trade rows bound to a DataTable: it colours and custom-paints rows and parses
 * streaming packets into add, modify and delete calls on `_ftt`. The constructor creates and docks
 * the grid. `initializeUI` must run afterwards to wire the grid events, build the context menu and
 * translate the column headings. Each row loaded into the grid is tested against the
 * `StreamingFilter` given to `setFilter`: failing rows are removed from `dataTable`, and passing
 * rows are re-raised through `LoadingRow`. The reconnect and disconnect handlers do nothing while
 * `m_bInit` is set; otherwise they clear rows before forwarding the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using com.pelvadex;
using lib.json;
using lib.ui;
using lib.ui.control;
using lib.session.permission;
using lib.data;
using lib.util;

using Janus.Windows.GridEX;
using Dapfor.Net.Data;
using lib.client;
using lib.definition;
using lib.streaming;

namespace obmeno.ui
{
	public partial class ViewTrades2 : lib.ui.control.UIView
	{
        public delegate void TradeEventHandler(object sender, TradeEventArgs e);

        public delegate void ContextMenuFunctionEventHandler(object sender, ContextMenuFunctionEventArgs e);

        /// <summary>
        /// A menu item that keeps its function key and its untranslated text; its constructor sets
        /// no caption, so the item shows no text until `resetText` is called.
        /// </summary>
        public class ContextMenuItem : MenuItem
        {
            private string m_cm_func;
            private string m_src_text;

            public string contextMenuFunction
            {
                get { return m_cm_func; }
            }

            public void resetText()
            {
                // The caption is rebuilt from the stored source text on every call, so calling
                // this again after a language change updates the item.
                this.Text = GridHelper.formatLang(m_src_text);
            }

            public ContextMenuItem(string a_func, string a_text)
            {
                m_cm_func = a_func;
                m_src_text = a_text;
            }
        }

        public class ContextMenuFunctionEventArgs : EventArgs
        {
            private string m_cm_func;

            public string contextMenuFunction
            {
                get { return m_cm_func; }
            }

            public ContextMenuFunctionEventArgs(string a_func)
            {
                m_cm_func = a_func;
            }
        }
        /// <summary>
        /// Derives from `CancelEventArgs`, so handlers of the trade events can set `Cancel`; the
        /// trade table is kept only in a private field.
        /// </summary>
        public class TradeEventArgs : CancelEventArgs
        {
            private DataTable trade;

            public TradeEventArgs(DataTable a_trade)
            {
                this.trade = a_trade;
            }
        }
        
        //======================================================================
        public event BroadcastReceiverEventHandler Disconnected;
        public event BroadcastReceiverEventHandler Reconnected;
        public event BroadcastReceiverEventHandler Reconnecting;
        
        public event TradeEventHandler TradeReceived;
		public event TradeEventHandler TradeUpdated;
		public event TradeEventHandler TradeAcceptChange;
        
        public event EventHandler OrderContextMenuPopup;
        public event EventHandler SelectedRowChanged;
        public event EventHandler ActionSettleClick;
        public event EventHandler OrderAcceptChange;

        public event ContextMenuFunctionEventHandler ContextMenuFunctionClicked;
        public event RowLoadEventHandler LoadingRow;
        public event EditingCellEventHandler EditingCell;
        public event MouseEventHandler RowClick;
        public event EventHandler ContextMenuPopup;
        

        public ViewTrades2() 
		{
			init();
		}
		
		/// <summary>
		/// Chains to the default constructor first, so the grid exists before the view is added to
		/// the container that will dispose it.
		/// </summary>
		public ViewTrades2(IContainer container) : this ()
		{
			container.Add(this);
		}

		private void init() 
		{
			this.InitializeComponent();

			gridData.Dock = DockStyle.Fill ;
		}
		
		/// <summary>
		/// Picks one style per row by priority: a system session background first, then blue for
		/// buy with lifetime 1, then black for sell with lifetime 1, and red for a non-empty claim
		/// message last. For example, a row with `bs_flag` 'S', lifetime 1 and a claim message is
		/// drawn black, not red. `claim_message` and `lifetime` must exist, and `lifetime` must
		/// hold a boxed `int`; `session` and `bs_flag` are optional.
		/// </summary>
		static public void rowFormatTradeGrid(RowLoadEventArgs e)
		{
			DataRow dr = ((DataRowView)e.Row.DataRow).Row;
			// A table without a `session` column yields "", so none of its rows get the system
			// background.
			string session = dr.Table.Columns.Contains("session") ? dr["session"].ToString() : "";
            
			
			string claim_message = "";
			// A `DBNull` claim message counts as empty, so it never turns the row red.
			if (dr["claim_message"] != System.DBNull.Value)
				claim_message = (string)dr["claim_message"];
			
            // Without a `bs_flag` column the flag is a space, which matches neither the 'B' nor
            // the 'S' branch.
            char flag = dr.Table.Columns.Contains("bs_flag") ? (char) dr["bs_flag"] : ' ';
			int lifetime = (int) dr["lifetime"];
			
            if (session == "is_system")
            {
                e.Row.RowStyle.BackColor = global::obmeno.ui.Color4System.system_rows_bg;
            }
            else if (flag == 'B' && lifetime == 1)
            {
                e.Row.RowStyle.ForeColor = Color.Blue;
            }
            else if (flag == 'S' && lifetime == 1)
            {
                e.Row.RowStyle.ForeColor = Color.Black;
            }
            else if (claim_message != "")
            {
                e.Row.RowStyle.ForeColor = Color.Red;
            }
		}
		
		/// <summary>
		/// Builds column metadata from a new `DapData` data set view first, then aligns columns by
		/// data type, which needs the columns to exist, and finally sets the selection colours.
		/// </summary>
		static public void initTradeGrid(UIGrid2 a_grid)
		{
            var dap = new DapData();
            var ds = dap.addDataSetView("ListMyymmddDSView");

            lib.ui.control.UIGrid2a.initGridMetadata(a_grid, ds);
			
			UIGrid2 grid = null;
			if (a_grid is UIGrid2)
				grid = (UIGrid2)a_grid;
			
			if (grid != null)
			{
				grid.alignDataTypeToHAlignment();
			}
			
			a_grid.BackColor = Color.White;
			a_grid.SelectionForeColor = Color.White;
			a_grid.SelectionBackColor = Color.SteelBlue;
			
		}
		
		/// <summary>
		/// Must be called after construction, once: every call adds the same handlers again, so a
		/// second call would make each event run twice.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();
			
			initBroadcastReceiver();
			
			gridData.GroupByBoxVisible = false;

            gridData.ColumnAutoSize = true;
            gridData.FilterDelay = 700;

			gridData.EditingCell += new EditingCellEventHandler(this.gridData_EditingCell) ;
			gridData.PaintCell += new Dapfor.Net.Ui.PaintCellEventHandler( gridData_PaintCell);
			gridData.RowUpdated += new Dapfor.Net.Ui.GridRowUpdateEventHandler(gridData_RowUpdated);

			gridData.LoadingRow += new RowLoadEventHandler(gridData_LoadingRow);
			
			gridData.FormattingRow += new RowLoadEventHandler(gridData_FormattingRow);
            gridData.RowClick += new MouseEventHandler(gridData_RowClick);
            gridData.MouseDown += new MouseEventHandler(gridData_MouseDown);

            /*
             * context menu / gridData
             */
            contextMenu = new ContextMenu();
            contextMenu.Tag = "Trades.Context";
            contextMenu.Popup += new EventHandler(contextMenu_Popup);
            
            // `InitializeComponent` assigned `contextMenu` to the grid while it was still null, so
            // this line is what gives the grid the real menu.
            gridData.ContextMenu = this.contextMenu;


            //---------- N texts

            for (int c = 0; c < gridData.grid.RootTable.Columns.Count; c++)
            {
                GridEXColumn cl = gridData.grid.RootTable.Columns[c];

                string text = null;

                try
                {
                    text = cl.Text;
                }
                catch (Exception)
                {
                }

                if (text == null && cl.Key != null)
                    text = cl.Key;

                try
                {
                    cl.Text = DStrTable.GetText(text);
                }
                catch (Exception)
                {
                    cl.Text = text;
                }
            }
        }

        public void initBroadcastReceiver()
        {
        }

        protected override void Dispose(bool disposing)
		{
            // Detaches the grid's socket connector before anything else; this runs even when
            // `disposing` is false.
            this.gridData.setSocketConnector(null);

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridData = new lib.ui.control.UIGrid2() ;
			
			this.uiTabPagePanel.Controls.Add(this.gridData);
            this.gridData.ContextMenu = contextMenu;
		}
		#endregion

        private System.ComponentModel.Container components = null;

        private UIGrid2 gridData;

        private ContextMenu contextMenu;

        private StreamingFilter _filter;

        private bool _autoRefreshFilterWhenRemove = true;

        private ConnectorSocket _soc;

        /// <summary>
        /// Prefixes each message with a millisecond timestamp; string messages are formatted with
        /// `a_param`, and other objects use `ToString`.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Debug.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " : " + ((a_msg is string) ? string.Format((string)a_msg, a_param) : a_msg.ToString()));
        }

        /// <summary>
        /// Event FormattingRow 발생시
        /// 한 건 한 건의 Row data 에 대해 호출됨.
        /// 
        /// 신규 Row 추가 및 data 변경시에 발생하고
        /// Row 삭제시에는 발생하지 않음
        /// </summary>
        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }
                
		/// <summary>
		/// The three connection handlers work the same way: nothing happens while `m_bInit` is set;
		/// otherwise rows are cleared before subscribers get the event, so they see an empty view.
		/// </summary>
		private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
			if (m_bInit)
				return;
            
            clearAllRows();

			if (Reconnected != null)
				Reconnected(this, e);
		}
		private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
			if (m_bInit)
				return;

            clearAllRows();

            if (Reconnecting != null)
				Reconnecting(this, e);
		}
		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
			if (m_bInit)
				return;            
            
            clearAllRows();

            if (Disconnected != null)
				Disconnected(this, e);
		}



        DataTable _dataTable;
        
        public DataTable dataTable
        {
            get { return _dataTable; }
            // The grid is rebound only when a different table instance is assigned; assigning the
            // same table again does not reset `DataSource`.
            set
            {
                if (_dataTable != value)
                {
                    _dataTable = value;
                    this.gridData.DataSource = _dataTable;
                }
            }
        }
        /// <summary>
        /// 서버로의 연결이 끊어지거나, setFilter 함수로 Filtering 이 변경될때
        /// 자동 호출되는 함수. 좀 더 명확한 view 를 유지하기 위해 만든 wrapper 함수
        /// </summary>
        public void clearAllRows()
        {
        }

        /// <summary>
        /// Walks the message as a series of records, each starting with a one-character type.
        /// Unknown type characters are skipped one at a time. A malformed 'x' record or a short 'a'
        /// record ends processing and drops the rest of the message. A JSON error is only logged,
        /// and the loop moves on.
        /// </summary>
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
            string msg = e.message;
            
            debugOut("pkt arrived : {0}", e.message);
            int pos;

            pos = 0;
            while (pos < msg.Length)
            {
                char type = msg[pos] ;
                pos++;

                switch (type)
                {
                    case 'x':
                        string data = null;

                        // An 'x' record is a five-digit decimal length followed by that many
                        // characters. Example: "x00012" plus 12 characters gives pos 1, length 12,
                        // data read from pos 6, and the next record starting at pos 18.
                        if (pos + 5 < msg.Length)
                        {
                            
                            int len;
                            string lstr = msg.Substring(pos, 5);
                            
                            if (int.TryParse(lstr, out len))
                            {
                                
                                pos += 5;
                                if (pos + len <= msg.Length)
                                {
                                    data = msg.Substring(pos, len);
                                    pos += len;
                                }
                            }
                        }

                        // A length field that is missing, unparsable or longer than the remaining
                        // text leaves `data` null and abandons the whole message.
                        if (data == null)
                            return;
                        try
                        {
                            // The payload's "body" object is dispatched on its "action" value; an
                            // action matching no `ActionFlag` constant is ignored.
                            JsonObject body = ((JsonObject) json.parseToJson(data))["body"]; switch (body["action"].strValue)
                            {
                                case Definitions.ActionFlag.INSERT:
                                    _ftt.addHTrade(body) ;
                                    break;
                                case Definitions.ActionFlag.UPDATE:
                                    _ftt.modifyTrade(body) ;
                                    break;
                                case Definitions.ActionFlag.DELETE:
                                    _ftt.deleteTrade(body) ;
                                    break;
                            }
                        }
                        catch(Exception ex)
                        {
                            debugOut("exception : {0}", ex.ToString());
                        }
                        
                        break;
                    // An 'a' record holds two length-prefixed strings read with
                    // `EncodingUtil.readLenString`, which advances `pos`; the command is only
                    // logged.
                    case 'a':
                        string arg;
                        int args = EncodingUtil.readLenString(msg, ref pos, out arg);
                        
                        debugOut("a = {0}", arg);

                        // A result below 1 from the first read stops parsing of the whole message.
                        if (args < 1)
                            return;
                        string cmd;
                        
                        int cmds = EncodingUtil.readLenString(msg, ref pos, out cmd);

                        debugOut("cmd = {0}", cmd);
                        break;				
                }	
            }
        }

        public void setSortOrder(string[] a_sort_columns)
        {
        }







        /// <summary>
        /// Rows that fail the current filter are removed from the bound table and are not passed to
        /// subscribers. With no filter set, every row reaches `LoadingRow`.
        /// </summary>
        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
            DataRowView dr = (DataRowView)e.Row.DataRow;
            
            bool removed = false;
            
            if (this._filter != null)
            {
                if (!this._filter.test(dr.Row))
                {
                    // 여기서 remove가 불리는 이유는
                    // Filtering된 Information을 update된 후에도 유지하기 위해서인데
                    // 이럴 경우 Sorting등의 기능들이 제대로 동작하지 않을 수 있다
                    this.dataTable.Rows.Remove(dr.Row);

                    debugOut("row is removed because it is out of filtering restriction :");
                    removed = true;
                }
            }
            if (!removed && LoadingRow != null)
                LoadingRow(this, e);
        }

        /// <summary>
        /// Same as the two-argument overload with refresh on.
        /// </summary>
        public void setFilter(StreamingFilter a_filter)
        {
            setFilter(a_filter, true);
        }

        /// <summary>
        /// The filter is always stored, but without refresh it applies only to rows loaded later.
        /// With refresh, rows are cleared and a FILTER message is sent carrying the current time
        /// minus ten seconds, formatted with the invariant culture. The send is skipped when no
        /// socket is set. A null filter lets every later row through.
        /// </summary>
        public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
        {
            this._filter = a_filter;

            if (!a_refresh_filter)
                return;

            this.clearAllRows();

            debugOut("filter data = {0}", (_filter != null) ? _filter.content : "NULL");

            if (_soc != null)
                _soc.sendMessage("FILTER", 0, DStrUtil.float_to_string(System.DateTime.Now.Subtract(TimeSpan.FromSeconds(10.0)), System.Globalization.CultureInfo.InvariantCulture));
        }

        public void reconnectSocketConnector()
        {
            if (this._soc != null)
                this._soc.reconnect();
        }

        public void setColumnsVisible(string a_columns)
        {
            this.gridData.setColumnsVisible(a_columns);
        }











        private void gridData_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridData_EditingCell(object sender, EditingCellEventArgs e)
        {
        }
        
        private void gridData_RowClick(object sender, MouseEventArgs e)
        {
        }

        private void contextMenu_Popup(object sender, EventArgs e)
        {
        }

        public void toggleFilterOrderRow()
        {
            // Switches between `None` and `Automatic`; any other current mode also becomes `None`.
            gridData.grid.FilterMode = (gridData.grid.FilterMode == FilterMode.None) ? FilterMode.Automatic : FilterMode.None;
        }

        /// <summary>
        /// `sender` must be a `ContextMenuItem`; only its function key is forwarded to subscribers.
        /// </summary>
        private void mnuItem_Click(object sender, EventArgs e)
        {
            if (ContextMenuFunctionClicked != null)
                ContextMenuFunctionClicked(this, new ContextMenuFunctionEventArgs(((ContextMenuItem)sender).contextMenuFunction));
        }

        public UIGrid2 grid
        {
            get
            {
                return gridData;
            }
        }

        /// <summary>
        /// setFilter로 지정된 condition에서 update된 data가 벗어났을 경우
        /// 해당 Data를 자동으로 지우고 filter condition을 적용할지 여부
        /// Default는 true
        /// </summary>
        [DefaultValue(true)]
        public bool autoRefreshFilterWhenRemove
        {
            get { return true; }
            set { _autoRefreshFilterWhenRemove = value; }
        }

        /// <summary>
        /// GridEX의 Row를 Server로 전송하기 위한
        /// DataRow로 변경하는 함수
        /// </summary>
        /// <param name="a_row"></param>
        /// <returns></returns>
        private DataRow getDataRowFromGridRow(Dapfor.Net.Ui.Row a_row)
        {
            return null;
        }


        /// <summary>
        /// Custom-paints two columns. A `claim_price` value is split by `_calcFractStr` into a left
        /// part, a right part and extra widths. A white box with a blue border is drawn over it,
        /// then the left part in bold underline and the right part in the normal font.
        /// </summary>
        private void gridData_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
        {
            if (e.Column.Key == "claim_price")
            {
                DataRowView drv = (DataRowView)e.Row.DataRow;

                if (drv != null)
                {

                    string left;
                    string right;
                    int left_width;
                    int right_width;

                    string str_n = drv["claim_price"].ToString();

                    _calcFractStr(str_n, out left, out right, out left_width, out right_width);

                    int l_width = (int)(e.Graphics.MeasureString(left, e.Column.GetFont()).Width + (float)left_width);
                    int r_width = (int)(e.Graphics.MeasureString(right, e.Column.GetFont()).Width + 1);

                    // Example: a left part of 40 and a right part of 15 give a width of 30, while
                    // a left part of 10 and a right part of 15 give 25.
                    int width = (l_width > r_width) ? r_width * 2 : l_width + r_width;

                    int start_pos = e.Column.Location.X + 9;

                    SolidBrush whiteBrush = new SolidBrush(Color.White);
                    e.Graphics.FillRectangle(whiteBrush, start_pos, e.Row.Location.Y + 0, width + 5, 18);
                    whiteBrush.Dispose();

                    Pen bluePen = new Pen(Brushes.Blue);
                    e.Graphics.DrawRectangle(bluePen, start_pos + 0, e.Row.Location.Y + 0, width, 18);
                    bluePen.Dispose();

                    Brush solidBrush = new SolidBrush(e.CellStyle.ForeColor);

                    Font fnt = e.CellStyle.Font;
                    Font fntOver = new Font(fnt.Name, fnt.Size, FontStyle.Underline | FontStyle.Bold);

                    e.Graphics.DrawString(left, fntOver, solidBrush
                        , new Point(e.Column.Location.X + 12, e.Row.Location.Y + 1));



                    // The right part starts where the left part ends, measured in the bold
                    // underlined font it was drawn with.
                    float left_width_size = e.Graphics.MeasureString(left, fntOver).Width;
                    e.Graphics.DrawString(right, fnt, solidBrush
                        , new Point(e.Column.Location.X + 12 + (int)left_width_size, e.Row.Location.Y + 1));

                }
            }
            
            
            // For `claim_symbol`, market data is requested first and any error is ignored.
            // Painting continues only when `balanceBid` holds an entry for the symbol; `bid` must
            // then parse as a decimal.
            if (e.Column.Key == "claim_symbol")
            {

                DataRowView drv = (DataRowView)e.Row.DataRow;

                if (drv != null)
                {
                    decimal tick_size;

                    if (!string.IsNullOrEmpty(drv["claim_symbol"].ToString()))
                    {
                        try
                        {
                            ModelCenter.instance.RequestMarketData(drv["claim_symbol"].ToString());
                        }
                        catch (Exception ex)
                        {
                        }

                        ClaimBid cb;
                        if (ModelCenter.instance.balanceBid.TryGetValue(drv["claim_symbol"].ToString(), out cb))
                        {

                            decimal bidPrice;
                            bidPrice = decimal.Parse(cb.bid);

                            string askSize;
                            string bidSize;

                            // The size box is 29 pixels minus the measured width of "888" in the
                            // column font.
                            int size_width = 29 - (int)e.Graphics.MeasureString("888", e.Column.GetFont()).Width;

                            askSize = cb.ask_size;
                            bidSize = cb.bid_size;

                            bool claimOrderExist = false;
                            int start_pos = e.Column.Location.X;

                            if (!string.IsNullOrEmpty(drv["claim_price"].ToString()))
                            {
                                tick_size = ModelCenter.instance.fss.getTickSize(
                                    drv["claim_symbol"].ToString()
                                    , decimal.Parse(drv["claim_price"].ToString()));

                                // Example: with a claim price of 10.5 and a bid of 10.0, the box
                                // is filled blue for a 'B' row or red otherwise, and both sizes
                                // are drawn in white. Below the bid, the box is white, the bid
                                // size is drawn in the side's colour and the ask size in the
                                // other.
                                claimOrderExist = decimal.Parse(drv["claim_price"].ToString()) >= bidPrice;

                                if (claimOrderExist)
                                {
                                    SolidBrush drawBrush;

                                    if (drv["bs_flag"].ToString().Trim() == "B")
                                        drawBrush = new SolidBrush(Color.Blue);
                                    else
                                        drawBrush = new SolidBrush(Color.Red);

                                    e.Graphics.FillRectangle(drawBrush, start_pos, e.Row.Location.Y + 1, size_width, e.Row.Height - 3);
                                    drawBrush.Dispose();
                                }
                                else
                                {
                                    SolidBrush drawBrush = new SolidBrush(Color.White);

                                    e.Graphics.FillRectangle(drawBrush, start_pos, e.Row.Location.Y + 1, size_width, e.Row.Height - 3);
                                    drawBrush.Dispose();
                                }
                            }

                            {
                                // A size of "0" or null is shown as "-".
                                bidSize = bidSize == "0" || bidSize == null ? "-" : bidSize;
                                askSize = askSize == "0" || askSize == null ? "-" : askSize;

                                e.Graphics.DrawString(bidSize, e.CellStyle.Font
                                    , new SolidBrush(claimOrderExist
                                        ? Color.White
                                        : (drv["bs_flag"].ToString().Trim() == "B"
                                            ? Color.Blue
                                            : Color.Red))
                                    , new Point(start_pos + 1, e.Row.Location.Y + 1));

                                // The ask size is right-aligned by subtracting its measured width
                                // from the box's right edge.
                                e.Graphics.DrawString(askSize, e.CellStyle.Font
                                    , new SolidBrush(claimOrderExist
                                        ? Color.White
                                        : (drv["bs_flag"].ToString().Trim() != "B"
                                            ? Color.Blue
                                            : Color.Red))
                                    , new Point(start_pos + size_width
                                        - (int)e.Graphics.MeasureString(askSize, e.Column.GetFont()).Width
                                        , e.Row.Location.Y + 1));

                            }

                            start_pos += size_width + 1;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates an item and inserts it at `a_index` with its click handler. When called off the
        /// UI thread this is done through the synchronous `Invoke`, so the item is already in the
        /// menu when it is returned. Call `resetText` on the returned item to give it a caption.
        /// </summary>
        public ContextMenuItem addContextMenuFunction(string a_func_key, string a_text, int a_index)
        {
            ContextMenu menu = this.contextMenu;

            ContextMenuItem mnuItem = new ContextMenuItem(a_func_key, a_text);
            
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {

                    mnuItem.Click += new EventHandler(mnuItem_Click);
                    menu.MenuItems.Add(a_index, mnuItem);
                }));
            }
            else
            {
                mnuItem.Click += new EventHandler(mnuItem_Click);
                menu.MenuItems.Add(a_index, mnuItem);
            }

            return mnuItem;
        }





        private void gridData_RowUpdated(object sender, Dapfor.Net.Ui.GridRowUpdateEventArgs e)
        {
        }

        private void timerAcceptChange_Tick(object sender, EventArgs e)
        {
        }
	}
}
