/*
 * Keeps a socket link to AFE and turns its quotes into order input. On load and on each button
 * click it connects on a pool thread, posting the result back to the UI thread. Each incoming
 * message is read as UTF-8 XML into a QuoteResponse, and a usable quote fills the order input
 * screen. Product changes for the one supported exchange go back to the server as ASCII command
 * lines, but only while connected.
 */
namespace obmeno.ui
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Threading;
	using System.Windows.Forms;

	using lib.data;
	using lib.streaming;
	using lib.ui.control;
	using lib.ui.events;
	using lib.ui.form;
	using lib.util;
	using lib.info;
	using obmeno.info;

	/**
	 * Establish a socket connection to AFE and trigger actions according to the communication with AFE
	 */
	public class ViewAFEConnector : UIFunctionFormView, IViewPriceQuoteDetail
	{
		/// <summary>
		/// Uses rawMsgReader as its socketReader, as wired in InitializeComponent.
		/// </summary>
		public SocketConnector socketConnector;
		private UIButton btnConnect;
		public RawMessageSocketReader rawMsgReader;
		private UILabel lblStatus;
		private System.ComponentModel.IContainer components = null;

		public ViewAFEConnector()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.socketConnector = new lib.streaming.SocketConnector(this.components);
			this.rawMsgReader = new lib.streaming.RawMessageSocketReader(this.components);
			this.btnConnect = new lib.ui.control.UIButton();
			this.lblStatus = new lib.ui.control.UILabel();
			this.SuspendLayout();
			// 
			// socketConnector
			// 
			this.socketConnector.parentControl = this;
			this.socketConnector.portNo = 7001;
			this.socketConnector.socketReader = rawMsgReader;
			// 
			// rawMsgReader
			// 
			this.rawMsgReader.MessageReceived += new lib.streaming.SocketReaderEventHandler(this.rawMsgReader_MessageReceived);
			this.rawMsgReader.SocketDisconnected += new lib.streaming.SocketReaderEventHandler(this.rawMsgReader_SocketDisconnected);
			// 
			// btnConnect
			// 
			this.btnConnect.imageSize = new System.Drawing.Size(24, 24);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(80, 32);
			this.btnConnect.TabIndex = 1;
			this.btnConnect.Text = "=Btn.Connect";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top
						 | System.Windows.Forms.AnchorStyles.Left)
						 | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.Location = new System.Drawing.Point(88, 4);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(160, 23);
			this.lblStatus.TabIndex = 2;
			this.lblStatus.Text = "";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ViewAFEConnector
			// 
			this.autoCreateToolBar = false;
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnConnect);
			this.Name = "ViewAFEConnector";
			this.Size = new System.Drawing.Size(250, 32);
			this.Load += new System.EventHandler(this.ViewAFEConnector_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void ViewAFEConnector_Load(object sender, System.EventArgs e)
		{
			// The label reads disconnected until the pooled connect posts the connected status.
			setStatus(ClientInfo.msg("AFEConnector.Disconnected"));

			connect();
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		private void rawMsgReader_MessageReceived(object sender, SocketReaderEventArgs e)
		{
			// obtain a message from AFE

			string msg = System.Text.Encoding.UTF8.GetString(e.message);

			// Messages that don't parse to a QuoteResponse are logged with their text and dropped.
			QuoteResponse response = (QuoteResponse) Library.readObjectFromXml(msg, typeof(QuoteResponse), null);
			if (response == null)
			{
				debugOut("null response = " + msg);
				return;
			}

			// Only quotes without a SeqNo are acted on; sequenced ones are ignored.
			if (Library.isEmpty(response.SeqNo))
			{
				// Takes the higher of the quoted and market price on the advertised side, e.g.
				// BidPx 10.5 and MktBidPx 10.4 give 10.5. Any AdvSide other than B or S leaves 0,
				// so nothing is filled.
				decimal price = 0;
				if (response.AdvSide == "B")
				{
					price = System.Math.Max(response.BidPx, response.MktBidPx);
				}
				if (response.AdvSide == "S")
				{
					price = System.Math.Max(response.OfferPx, response.MktOfferPx);
				}

				if (price != 0)
				{
					MTSClientInfo.fillDataToOrderInputScreen(this, response.AdvSide, "VELTEVEL", MTSInfo.formatProductCode("VELTEVEL", response.QuoteID), price);
				}
			}
		}

		public bool isExchangeSupported(string a_exchange)
		{
			return ("VELTEVEL" == a_exchange);
		}

		public void setProduct(string a_exchange, string a_product_code)
		{
			// sent to AFE (Server) the code is changed

			if (a_exchange == "VELTEVEL")
			{
				// Changes made while disconnected are neither sent nor queued.
				if (socketConnector.isConnected())
				{
					string reqMsg = "Cmd=Chg&EquityNo=" + Library.toInt(a_product_code) + Environment.NewLine;

					socketConnector.sendMessage(System.Text.Encoding.ASCII.GetBytes(reqMsg));
				}
			}
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			connect();
		}

		private void setStatus(string a_status)
		{
			// The view may not be hosted in a form yet, in which case only the label changes.
			if (FindForm() != null)
			{
				FindForm().Text = a_status;
			}
			lblStatus.Text = a_status;
		}

		private void rawMsgReader_SocketDisconnected(object sender, SocketReaderEventArgs e)
		{
			// Only the status changes here; no reconnect is attempted.
			setStatus(ClientInfo.msg("AFEConnector.Disconnected"));
		}

		/// <summary>
		/// Connecting runs on a pool thread so the form is not blocked. setStatus and the error
		/// message are then called on the UI thread through BeginInvoke, or left once the view is
		/// closed.
		/// </summary>
		private void connect()
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(connect));
		}

		private void connect(object state)
		{
			try
			{
				if (!Library.isEmpty(socketConnector.hostName) && socketConnector.portNo > 0)
				{
					debugOut("connecting to AFE " + socketConnector.hostName + ":" + socketConnector.portNo);
					socketConnector.ensureConnected();
					// Reached only if ensureConnected returned without throwing.
					this.BeginInvoke(new MethodInvoker(delegate { setStatus(ClientInfo.msg("AFEConnector.Connected")); }));
				}
				else
				{
					debugOut("host/port not defined");
				}
			}
			catch (Exception err)
			{
				try
				{
					// BeginInvoke throws InvalidOperationException when the control has no window
					// handle, for example after the view is closed. That case is swallowed so the
					// pool thread ends quietly.
					this.BeginInvoke(new MethodInvoker(delegate { Library.errHandle(this, err); }));
				}
				catch (InvalidOperationException)
				{
				}
			}
		}

		/// <summary>
		/// Only stores the values; a new connection needs connect, for instance through the button.
		/// </summary>
		public void setConnection(string a_host, int a_port)
		{
			socketConnector.hostName = a_host;
			socketConnector.portNo = a_port;
		}

		/// <summary>
		/// Filled field by field from the XML message by Library.readObjectFromXml.
		/// </summary>
		public class QuoteResponse
		{
			public string AdvSide;
			public string QuoteID;
			public decimal MktBidPx;
			public decimal BidPx;
			public decimal MktOfferPx;
			public decimal OfferPx;
			public decimal BidSize;
			public decimal OfferSize;
			public string SeqNo;
		}
	}
}
