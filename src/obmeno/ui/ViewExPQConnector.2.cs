/*
 * Passes quotes from a socket feed into the order input screen and sends product changes back over
 * the same socket. Connecting runs on a pool thread and reports back through onViewThread. The
 * port comes from the feature settings in initializeUI or from setConnection. rawMsgReader is the
 * connector's reader: each message it raises is read as UTF-8 XML into a QuoteResponse, and a
 * non-zero price fills the order screen. Status text goes to both the label and the host form's
 * title.
 */
namespace obmeno.ui
{
    using lib.client;
    using lib.info;
    using lib.streaming;
    using lib.ui.control;
    using lib.ui.form;
    using lib.util;
    using obmeno.info;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public class ViewExPQConnector : UIFunctionFormView, IViewPriceQuoteDetail
    {
        public SocketConnector socketConnector;
        private UIButton btnConnect;
        public RawMessageSocketReader rawMsgReader;
        private UILabel lblStatus;
        private IContainer components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewExPQConnector()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.socketConnector = new SocketConnector(this.components);
            this.rawMsgReader = new RawMessageSocketReader(this.components);
            this.btnConnect = new UIButton();
            this.lblStatus = new UILabel();
            base.SuspendLayout();
            this.socketConnector.hostName = "127.0.0.1";
            this.socketConnector.parentControl = this;
            this.socketConnector.socketReader = this.rawMsgReader;
            this.rawMsgReader.MessageReceived += new SocketReaderEventHandler(this.rawMsgReader_MessageReceived);
            this.rawMsgReader.SocketDisconnected += new SocketReaderEventHandler(this.rawMsgReader_SocketDisconnected);
            this.btnConnect.imageSize = new Size(0x18, 0x18);
            this.btnConnect.Location = new Point(0, 0);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(80, 0x20);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "=Btn.Connect";
            this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
            this.lblStatus.Anchor = (AnchorStyles.Right | AnchorStyles.Top) | AnchorStyles.Left;
            this.lblStatus.Location = new Point(0x58, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(160, 0x17);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "";
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            this.autoCreateToolBar = false;
            base.Controls.Add(this.lblStatus);
            base.Controls.Add(this.btnConnect);
            base.Name = "ViewExPQConnector";
            base.Size = new Size(250, 0x20);
            this.Load += new EventHandler(this.ViewExPQConnector_Load);
            base.Controls.SetChildIndex(this.btnConnect, 0);
            base.Controls.SetChildIndex(this.lblStatus, 0);
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewExPQConnector_Load(object sender, EventArgs e)
        {
            // Status starts as disconnected, so that is what shows while the pool-thread connect
            // is pending or if it fails.
            this.setStatus(ClientInfo.msg("ExPQConnector.Disconnected"));
            this.connect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
        {
            // The port has to be set before connecting, because connect(object) skips the attempt
            // when the port is not above zero.
            this.socketConnector.portNo = MTSClientInfo.CurrentFeature.ExPQConnectorPort;
            base.initializeUI();
        }

        /// <summary>
        /// Only messages with an empty SeqNo are used. The side's own and market prices are
        /// compared, and the larger is then compared with Price. For example, with AdvSide "S",
        /// OfferPx 10.2, MktOfferPx 10.4 and Price 0, the result is 10.4. For any other side only
        /// Price counts, and a negative Price leaves 0. A result of 0 fills nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rawMsgReader_MessageReceived(object sender, SocketReaderEventArgs e)
        {
            string message = Encoding.UTF8.GetString(e.message);
            this.debugOut("message recv = " + message);
            // A null result is only logged with the raw text.
            QuoteResponse response = (QuoteResponse) Library.readObjectFromXml(message, typeof(QuoteResponse), null);
            if (response == null)
            {
                this.debugOut("null response = " + message);
            }
            else if (Library.isEmpty(response.SeqNo))
            {
                decimal price = 0M;
                if (response.AdvSide == "B")
                {
                    price = Math.Max(response.BidPx, response.MktBidPx);
                }
                if (response.AdvSide == "S")
                {
                    price = Math.Max(response.OfferPx, response.MktOfferPx);
                }
                price = Math.Max(response.Price, price);
                string code = response.Code;
                // When Code is empty, QuoteID is used as the product code given to
                // formatProductCode.
                if (Library.isEmpty(code))
                {
                    code = response.QuoteID;
                }
                if (price != 0M)
                {
                    MTSClientInfo.fillDataToOrderInputScreen(this, base.formGroupCode, response.AdvSide, "VELTEVEL", MTSInfo.formatProductCode("VELTEVEL", code), price);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isExchangeSupported(string a_exchange)
        {
            return (a_exchange == "VELTEVEL");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setProduct(string a_exchange, string a_product_code)
        {
            // Commands are sent only while connected, so a product change made before connecting
            // is dropped rather than queued.
            if ((a_exchange == "VELTEVEL") && this.socketConnector.isConnected())
            {
                // The command carries the product code as converted by Library.toInt.
                // Environment.NewLine ends the line, so the terminator follows the platform.
                string command = "Cmd=Chg&EquityNo=" + Library.toInt(a_product_code) + Environment.NewLine;
                this.socketConnector.sendMessage(Encoding.ASCII.GetBytes(command));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.connect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setStatus(string a_status)
        {
            // FindForm is null until the view is placed on a form, and in that case only the label
            // changes.
            if (base.FindForm() != null)
            {
                base.FindForm().Text = a_status;
            }
            this.lblStatus.Text = a_status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rawMsgReader_SocketDisconnected(object sender, SocketReaderEventArgs e)
        {
            this.setStatus(ClientInfo.msg("ExPQConnector.Disconnected"));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void connect()
        {
            // Connecting can block, so it is queued on a pool thread and Load or the button click
            // returns at once. Each click queues another attempt.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.connect));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void connect(object state)
        {
            try
            {
                // An empty host or a port of zero or less only writes a debug line, so the status
                // stays disconnected.
                if (!Library.isEmpty(this.socketConnector.hostName) && (this.socketConnector.portNo > 0))
                {
                    this.debugOut("connecting to ExPQ " + this.socketConnector.hostName + ":" + this.socketConnector.portNo, new object[0]);
                    this.socketConnector.ensureConnected();
                    // Connected is shown only after ensureConnected returns without throwing. Any
                    // exception is passed to errHandle on the view's thread instead.
                    this.onViewThread(delegate { this.setStatus(ClientInfo.msg("ExPQConnector.Connected")); });
                }
                else
                {
                    this.debugOut("host/port not defined", new object[0]);
                }
            }
            catch (Exception exception)
            {
                this.onViewThread(delegate { Library.errHandle(this, exception); });
            }
        }

        /// <summary>
        /// connect works on a pool thread: what it shows runs on the view's thread (GDI+ text drawn on two threads at
        /// once breaks libgdiplus), and is left when the view is already closed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onViewThread(MethodInvoker a_run)
        {
            try
            {
                base.BeginInvoke(a_run);
            }
            catch (InvalidOperationException)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setConnection(string a_host, int a_port)
        {
            // This only stores the values; they take effect at the next connect.
            this.socketConnector.hostName = a_host;
            this.socketConnector.portNo = a_port;
        }

        /// <summary>
        /// readObjectFromXml fills this from each message. This view reads AdvSide, the four bid
        /// and offer prices, Price, SeqNo, Code and QuoteID.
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
            public string Code;
            public decimal Price;
            public decimal Volume;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuoteResponse()
            {
            }
        }
    }
}
