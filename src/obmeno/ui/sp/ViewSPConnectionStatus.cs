/*
 * Shows a grid of connection entries whose status column reflects whether the trading socket and
 * the price feed are connected. initializeUI subscribes to the SocketConnector disconnect and
 * reconnect events and to the PriceFeeder connect and disconnect receivers, then starts the
 * connector. Each of those events rebuilds the grid through loadConnectionStatus, which runs its
 * work on the form's thread. AfterExit reverses those event subscriptions. The buttons open the
 * login form, the help, or the main config form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.auth;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.streaming;
using lib.ui.dataview;
using lib.client;
using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using lib.api;
using obmeno.pricefeed;
using mts.core;
using lib.ai;

namespace obmeno.ui.sp
{
	public partial class ViewSPConnectionStatus : UIFunctionFormView, IViewSP
	{
		public ViewSPConnectionStatus()
			: base()
		{
			InitializeComponent();

			// Registered in the constructor so that the unsubscription in
			// ViewSPConnectionStatus_AfterExit runs when the view exits.
			this.AfterExit += new EventHandler(ViewSPConnectionStatus_AfterExit);
		}

		public override void initializeUI()
		{
			base.initializeUI();

			SocketConnector socketConnector = SocketConnector.getInstance();
			socketConnector.appendUIListener(this);
            // The handlers are attached before startRun so that connection changes raised once the
            // connector runs reach this view.
            socketConnector.SocketDisconnected += new EventHandler<StreamingSocketConnectorEventArgs>(socketConnector_SocketDisconnected);
			socketConnector.SocketReconnected += new EventHandler<StreamingSocketConnectorEventArgs>(socketConnector_SocketReconnected);
			socketConnector.startRun(false);
            
            PriceFeeder feeder = PriceFeeder.getInstance();
            // The receivers are named by string, and these strings match the handler method names
            // below, so the strings must change with the methods if they are renamed.
            feeder.addEventReceiver(PriceFeeder.CONNECT, this, "priceQuoteConnector_Connected");
            feeder.addEventReceiver(PriceFeeder.DISCONNECT, this, "priceQuoteConnector_Disconnected");

			gridConn.PaintCell += gridConn_PaintCell;

			refreshScreenSetting();
		}

        
		void socketConnector_SocketReconnected(object sender, StreamingSocketConnectorEventArgs e)
		{
			System.Diagnostics.Debug.WriteLine("@@@ Socket Reconnected");
			loadConnectionStatus();
		}

		void socketConnector_SocketDisconnected(object sender, StreamingSocketConnectorEventArgs e)
		{
            debugOut("###Socket Disconnected=" + e.ToString());
			System.Diagnostics.Debug.WriteLine("###Socket Disconnected="+ e.exception.ToString());
			loadConnectionStatus();
		}

		public void refreshScreenSetting()
		{
			this.CancelButton = cbCancel;
			if (this.CancelButton is obmeno.ui.control.UIActionButton)
			{
				((obmeno.ui.control.UIActionButton)this.CancelButton).BackColor = Color.Gainsboro;
			}
		}

		private void loadConnectionStatus()
		{
			// Control.Invoke runs the body on the thread that owns the form and blocks the caller
			// until it finishes, because the grid may only be touched from that thread.
			this.Invoke(new MethodInvoker(() =>
			{
                try
                {
                    // The debug settings can force either status to connected, whatever the real
                    // connection state is.
                    Boolean tradeConnected = obmeno.env.local_settings.get_dbg_fake_connected_socket() || SocketConnector.getInstance().isConnected();
                    Boolean quoteConnected = obmeno.env.local_settings.get_dbg_fake_connected_price_feed() || PriceFeeder.getInstance().isConnected();

                    List<DataRow> connList = new List<DataRow>();

                    // If no connection table is loaded, the grid keeps whatever it showed before.
                    if (staticdata.Tables.ContainsKey(TABLE.CONNECTION))
                    {
                        foreach (DataRow conn in staticdata.Tables[TABLE.CONNECTION])
                        {
                            // Each static row is copied into a new row, so setting conn_key below
                            // changes only the copy.
                            DataRow tc = new DataRow();
                            tc.putAll(conn);

                            // conn_key becomes "1" for a connected trading or price server row and
                            // DBNull for every other row. For example, with trade connected and
                            // quote down, the TRADING_SERVER row gets "1" and the PRICE_SERVER row
                            // gets DBNull.
                            Object val = DBNull.Value;
                            if (tradeConnected && XDCONNECTION_TYPE.TRADING_SERVER == conn.Get<String>("conn_type"))
                                val = "1";//Connected
                            else if (quoteConnected && XDCONNECTION_TYPE.PRICE_SERVER == conn.Get<String>("conn_type"))
                                val = "1";//Connected
                            tc.Set("conn_key", val);
                            connList.Add(tc);
                        }
                        this.gridConn.SetDataBinding(connList, "");
                        // The sort by conn_type, descending, is applied again after each rebind.
                        this.gridConn.RootTable.ApplySort(new Janus.Windows.GridEX.GridEXSortKeyCollection(new[] { new Janus.Windows.GridEX.GridEXSortKey(this.gridConn.RootTable.Columns["conn_type"], Janus.Windows.GridEX.SortOrder.Descending) }));
                    }
                }
                catch (Exception e)
                {
                    // Errors are only logged, and the grid keeps its previous binding.
                    debugOut("exception=",e);
                }
            }));
		}

        private void debugOut(object a_msg, params object[] a_param)
        {
            System.Diagnostics.Debug.WriteLine(a_msg + DebugOutFormatWriter.format(a_param));
        }

        void priceQuoteConnector_Disconnected(object sender, PriceQuoteReceiverEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("priceQuoteConnector_Disconnected");
            loadConnectionStatus();
        }

        void priceQuoteConnector_Connected(object sender, PriceQuoteReceiverEventArgs e)
        {
            System.Diagnostics.Debug.WriteLine("priceQuoteConnector_Connected");
            loadConnectionStatus();
        }

		void ViewSPConnectionStatus_AfterExit(object sender, EventArgs e)
		{
			SocketConnector socketConnector = SocketConnector.getInstance();
			socketConnector.SocketDisconnected -= new EventHandler<StreamingSocketConnectorEventArgs>(socketConnector_SocketDisconnected);
			socketConnector.SocketReconnected -= new EventHandler<StreamingSocketConnectorEventArgs>(socketConnector_SocketReconnected);

            PriceFeeder feeder = PriceFeeder.getInstance();
            feeder.removeEventReceiver(PriceFeeder.CONNECT, this, "priceQuoteConnector_Connected");
            feeder.removeEventReceiver(PriceFeeder.DISCONNECT, this, "priceQuoteConnector_Disconnected");
        }

		private void cbConnect_ActionPerformed(object sender, EventArgs e)
		{
			this.showLoginForm();
		}

		private void cbHelp_ActionPerformed(object sender, EventArgs e)
		{
			showHelp();
		}

		private void cbSwitch_ActionPerformed(object sender, EventArgs e)
		{
			obmeno.ui.ViewMainConfigForm configView = new obmeno.ui.ViewMainConfigForm();
			configView.showUI(null);
		}

		private void gridConn_PaintCell(object sender, PaintCellEventArgs e)
		{
			if (e.Column.Key == "connection")
			{
				e.Cell.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			}
			if (e.Column.Key == "status_image")
			{
				e.Cell.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				// The status_image cell shows image 0 when its text equals the ORDER_SERVER
				// literal, and image 1 in every other case, including a null value.
				if (e.Cell.Value != null && XDCONNECTION.FIELD_LITERAL_CONN_TYPE.ORDER_SERVER.Equals(e.Cell.Text))
				{
					e.Cell.Value = imageList16.Images[0];
				}
				else
				{
					e.Cell.Value = imageList16.Images[1];
				}
			}
		}
	}
}
