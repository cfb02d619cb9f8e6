/*
 * Wraps a trade view held in viewTrade inside a function form and runs its reconnect cycle.
 * initializeUI subscribes to viewTrade's connection and trade events and to taskReconnect's
 * ActionPerformed. On Disconnected the trade view is reinitialized and taskReconnect starts,
 * calling viewTrade.reconnectSocketConnector on each action. A header and an information dialog
 * tell the user about the loss. On Reconnected the task stops and the header is set back to a
 * normal message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using Dapfor;
using Dapfor.Net.Middleware;
using Dapfor.Utils;
using Dapfor.Net.Ui;

using lib.ui.control;
using lib.ui.appform;
using lib.ui.message;
using lib.ui.setting;
using lib.ui.form;
using lib.streaming;
using mts.contexts.setting;
using mts.settings.trade;
using mts.controls.dockTabbed;
using obmeno.common.DapforBusinessData;
using obmeno.common.DapforBusinessData.TradesTurnover;

namespace obmeno.ui
{
    public partial class ViewTradeTurnoverBook : UIFunctionFormView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
public ViewTradeTurnoverBook()
        {
            init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
private void init()
        {
            // initializeUI runs before InitializeComponent, so viewTrade and taskReconnect must
            // already be assigned when it subscribes to their events.
            initializeUI();
            InitializeComponent();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public override void initializeUI()
        {
            base.initializeUI();

            viewTrade.Disconnected += viewTrade_Disconnected;
            viewTrade.Reconnected += viewTrade_Reconnected;
            viewTrade.Reconnecting += viewTrade_Reconnecting;
            viewTrade.TradeReceived += viewTrade_TradeReceived;

            taskReconnect.ActionPerformed += taskReconnect_ActionPerformed;
        }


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



        private void debugOut(object a_msg, params object[] a_param)
        {
            Debug.WriteLine("@ViewTradeTurnover, "+a_msg, a_param);
        }
        private void handleDisconnected(BroadcastReceiverEventArgs e)
        {
            // An Error of exactly "closed" gives the closed header; any other value, null
            // included, gives the interrupted header. Either way an information dialog follows,
            // with the event's ToString text in its FIELD_COLON_1 field.
            if (e.Error == "closed")
            {
                viewTrade.setHeaderText("Socket Connection Closed!");
            }
            else
            {
                viewTrade.setHeaderText("Socket Connection Interrupted!");
            }
            MessageFormatter msg_formatter = new MessageFormatter();
            msg_formatter.putField(obmeno.common.resources.ConstantResourceMessages.FIELD_COLON_1, e.ToString());
            new UIMessageDialog().showInformationDialog(
                    obmeno.common.resources.ConstantResourceMessages.CODE_CONNECTION_RELATED,
                    obmeno.common.resources.ConstantResourceMessages.CODE_FLAG_ERROR,
                    obmeno.common.resources.ConstantResourceMessages.MSG_FAIL_SOCKET_DISCONNECTED,
                    msg_formatter);
        }

        private void viewTrade_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
            viewTrade.initializeUI();
            // The trade view is reinitialized first, then taskReconnect starts with a 100-second
            // interval. Each action calls reconnectSocketConnector until viewTrade_Reconnected
            // stops the task.
            taskReconnect.setParameter(TaskWorkExecutor.KEY_INTERVAL_IN_SECOND, 100).start();
            handleDisconnected(e);
        }

        private void viewTrade_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
            taskReconnect.stop();
            viewTrade.setHeaderText("Trade works well");
        }

        private void viewTrade_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
            viewTrade.setHeaderText("Socket Connection Closed! Reconnecting...");
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
protected virtual void refreshBook()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
protected virtual bool isJournalOrder(DataRow a_row)
        {
            // Every row is treated as a journal order here; subclasses can override this.
            return true;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
public override void setMiscSettings(string a_setting)
        {
            base.setMiscSettings(a_setting);
        }

        private void taskReconnect_ActionPerformed(object sender, EventArgs e)
        {
            // Each action of the reconnect task retries the trade view's socket connection.
            viewTrade.reconnectSocketConnector();
        }


        private void viewTrade_TradeReceived(object s, ViewTradeTurnover.TradeEventArgs e)
        {
        }
    }
}
