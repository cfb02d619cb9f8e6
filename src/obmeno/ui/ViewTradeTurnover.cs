/*
 * Hosts a trade-turnover grid held in _grid and relays connection and trade messages from a
 * broadcast receiver as its own events. Both constructors go through init, which builds the
 * components and defers initializeUI until Load. The broadcastReceiver_* handlers forward
 * disconnect, reconnecting and reconnect notices as Disconnected, Reconnecting and Reconnected,
 * resetting the grid to a fixed read-only layout on reconnect. They also turn new, modified and
 * cancelled RDF messages into TradeUpdated events. The remaining public members let an owner
 * expand, collapse, filter and append rows to the grid.
 */
using System.Runtime.CompilerServices;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using Dapfor = Dapfor.Net.Utils;
using Dapfor.UtilityF;
using Dapfor.Cache;
using Dapfor.Net.Ui;

using lib.ui.form;
using lib.ui.control;
using lib.ui.appform;
using lib.ui.behavioral;
using lib.ui.layouter;
using lib.ui.message;
using lib.ui.setting;
using lib.ui.resources;
using lib.client;
using lib.control;
using lib.common;
using lib.streaming;
using obmeno.common;
using obmeno.common.DapforBusinessData.TradesTurnover;
using mts.contexts.gui;
using mts.contexts.setting;
using mts.plugins.control;
using mts.settings;

namespace obmeno.ui
{
    public partial class ViewTradeTurnover : UIView
    {
        private UIGrid2 _grid = null;


        private void init()
        {
            this.InitializeComponent();

            // initializeUI is deferred to the Load event rather than run in the constructor.
            this.Load += (sender, args) =>
            {
                initializeUI();
            };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public ViewTradeTurnover()
        {
            init();
        }
        #region ctor
        [MethodImpl(MethodImplOptions.NoInlining)]
public ViewTradeTurnover(IContainer container)
            : base(container)
        {
            init();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
public static void rowFormatTradeGrid(RowLoadEventArgs e)
        {
        } 

        [MethodImpl(MethodImplOptions.NoInlining)]
public void initTradeGrid()
        {   initTradeGrid(this._grid);
        } 


        [MethodImpl(MethodImplOptions.NoInlining)]
public void expandGrid()
        {
            GridGroup g_last = null;
        
            // The loop bound is reread on every pass, so rows that appear after a group expands
            // are visited as well. Every row, group or not, expands the last group row seen above
            // it, so each group the loop reaches ends up expanded.
            for (int i = 0; i < _grid.RowCount; ++i)
            {
                GridRow row = _grid.GetRow(i);
                if (row.RowType == RowType.GroupRow)
                {
                    g_last = row.Group;
                }
                if (g_last != null) g_last.Expand();
            }
            _grid.Refresh();
            return;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public void collapseGrid()
        {
            // Collapsing everything and then expanding the first level leaves top-level groups
            // open and all deeper groups closed.
            _grid.CollapseAll();
            _grid.ExpandGrouping(GroupExpandLevel.FirstLevel);
            _grid.Refresh();
            return;
        }


        public event BroadcastReceiverEventHandler Disconnected;
        public event BroadcastReceiverEventHandler Reconnected;
        public event BroadcastReceiverEventHandler Reconnecting;
        
        
        public void initBroadcastReceiver()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void reconnectSocketConnector()
        {
            return;
        }

        private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
            // On reconnect the grid is put back into a read-only layout: no editing and fixed
            // 20-pixel rows. Users cannot expand or collapse groups, and column headers stay
            // visible even when the grid is empty.
            _grid.AllowEdit = InheritableBoolean.False;
            _grid.EditMode = EditMode.Off;
            _grid.RowSizingMode = RowSizingMode.IndividualRowSizing;
            _grid.AllowGroupExpandCollapse = false;
            _grid.MaxRowHeight = 20;
            _grid.MinRowHeight = 20;
            _grid.ColumnHeaders = InheritableBoolean.True;
            _grid.DisplayHeadersOnEmptyGrid = true;
	        // The three connection events are raised without a null check, so each needs a
	        // subscriber before the receiver fires.
	        Reconnected(sender, e);
        }

        private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
            Reconnecting(sender, e);
        }

        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
            Disconnected(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void addTradeIntoBindingList(DataRow a_row)
        {
            // The grid must be bound to a UIGridDataSource that wraps a BaseDataSource. Any other
            // binding makes these casts throw InvalidCastException.
            UIGridDataSource ui_src = (UIGridDataSource)_grid.DataSource;
            BaseDataSource src = (BaseDataSource)ui_src.DataSource;
            src.insertLocal(a_row);
            // The row is added locally, then the grid reloads from its source so the new trade
            // appears.
            _grid.RefreshDataSource();
        }


        void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
            // Messages that arrive after the view is disposed are dropped.
            if(!this.IsDisposed)
            {
            	RDFMessage l_rdf = e.MessageObject as RDFMessage;
            	// New, modified and cancelled actions all become one TradeUpdated event carrying
            	// the first table of the message's DataSet. Any other action is ignored.
            	switch(e.MessageObject.getAction())
            	{
            		case RDFMessage.ACTION_NEW:
            		case RDFMessage.ACTION_MODIFIED:
            		case RDFMessage.ACTION_CANCELLED:
            			TradeEventArgs arg = new TradeEventArgs((DataTable)l_rdf.getDataSet().Tables[0]);
                        TradeUpdated(sender, arg);
            			break;
            	}            
            }
        }


        #region UI Handle
        [MethodImpl(MethodImplOptions.NoInlining)]
public override void initializeUI()
        {
        }
        #endregion
        

        #region Auto-generated code
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
        }
        #endregion

        public class TradeEventArgs : CancelEventArgs
        {

            public TradeEventArgs(DataTable a_trade)
            {
            } 

        }

        public event TradeEventHandler TradeReceived;
        public event TradeEventHandler TradeUpdated;
        
        private void debugOut(object a_msg, params object[] a_param)
        {
            // Writes to Debug output with an "@ViewTrade, " prefix and the given format arguments.
            Debug.WriteLine("@ViewTrade, "+a_msg, a_param);
        }

        private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public ClientAccTurnoverSummary getSelectedClientAccTurnoverSummary()
        {
 ClientAccTurnoverSummary ret = null; return ret; }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void setSortOrder(string[] a_sort_columns)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public void setFilter(StreamingFilter a_filter)
        {
            // The one-argument form always asks for the filter to be refreshed.
            setFilter(a_filter, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void setFilter(StreamingFilter a_filter, bool a_refresh_filter)
        {
        }

        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void toggleFilterOrderRow()
        {
            // Any state other than None switches to None; None switches to ShowWhenRequired.
            _grid.FilterRowButtonStates = _grid.FilterRowButtonStates == FilterRowButtonState.None ? 
                                          FilterRowButtonState.ShowWhenRequired : FilterRowButtonState.None;
        }

        private void gridData_MouseDown(object sender, MouseEventArgs e)
        {
        }

        public UIGrid2 grid
        {
            get
            {
				return _grid;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
public void initTradeGrid(Grid a_grid)
        {
        }


        private void gridData_RowUpdated(object sender, GridRowUpdateEventArgs e)
        {
                return;
        }

        private void gridData_RowAdded(object sender, GridRowEventArgs e)
        {
        }
    }
}
