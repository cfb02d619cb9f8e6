/*
 * Shows a live price pulled from price-quote messages read off a raw socket, and writes it into
 * whatever order-input control was registered through setOrderInputPrice. initializeUI clears the
 * screen, fills the host and port boxes from server-address settings, and subscribes to the
 * reader's message and disconnect events. Each message becomes a response through getResponse,
 * which decides by its leading characters. For a price quote with at least one depth entry, that
 * entry's 'a' value, scaled down by 1000, goes into the registered control, and the status label
 * gets a timestamp. setProduct asks the base class for a quote, and a disconnect closes the
 * socket, the reader and the output streams through doWhenClosed.
 */
using ActiveReports.Mts.ActiveReport;
using ActiveReports.Mts.ActiveReport2;
using lib.core;
using lib.streaming;
using lib.ui;
using lib.ui.form;
using lib.util;
using mts.util;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Sockets;
using System.Windows.Forms;
using ord = mts.data.OrderDBConstants;

namespace obmeno.ui
{
    public partial class ViewExPQConnector : UIFunctionFormView, IViewPriceQuoteDetail
    {
        public ViewExPQConnector()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Activated, not Load, is wired to ViewExPQConnector_Load, so that handler runs each time
        /// the form is activated. The SetChildIndex(…, 0) calls bring each listed control to the
        /// front in turn, so the last one listed ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewExPQConnector));
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHost = new System.Windows.Forms.TextBox();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.pnlFootOrder.SuspendLayout();
            base.SuspendLayout();
            this.pnlFooterBorder.SuspendLayout();
            this.tlpFooterBorder.SuspendLayout();
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            resources.ApplyResources(this.btnConnect, "btnConnect");
            this.btnConnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnConnect.MinimumSize = new System.Drawing.Size(75, 25);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.txtHost, "txtHost");
            this.txtHost.Name = "txtHost";
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.Name = "txtPort";
            base.AccessibleName = "ViewExPQConnector";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.lblStatus);
            base.Controls.Add(this.btnConnect);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txtHost);
            base.Controls.Add(this.txtPort);
            base.Name = "ViewExPQConnector";
            base.Activated += new System.EventHandler(this.ViewExPQConnector_Load);
            base.Controls.SetChildIndex(this.lblFootSetting, 0);
            base.Controls.SetChildIndex(this.pnlFootOrder, 0);
            base.Controls.SetChildIndex(this.cboAccount, 0);
            base.Controls.SetChildIndex(this.lblSelectAccount, 0);
            base.Controls.SetChildIndex(this.txtPort, 0);
            base.Controls.SetChildIndex(this.txtHost, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.btnConnect, 0);
            base.Controls.SetChildIndex(this.lblStatus, 0);
            this.pnlFootOrder.ResumeLayout(false);
            this.pnlFootOrder.PerformLayout();
            this.pnlFootMarginRight.ResumeLayout(false);
            this.pnlFootMarginLeft.ResumeLayout(false);
            this.pnlFooterBorder.ResumeLayout(false);
            this.pnlFooterBorder.PerformLayout();
            this.tlpFooterBorder.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void ViewExPQConnector_Load(object sender, EventArgs e)
        {
        }

        public override void initializeUI()
        {
            this.debugOut("ViewExPQConnector.initializeUI");
            this.clearScreen();
            // Host and port both come back as text from the same settings lookup; the port is not
            // parsed here.
            this.txtHost.Text = mMtsFunc.getServerAddress("mndpq_conn_address");
            this.txtPort.Text = mMtsFunc.getServerAddress("mndpq_conn_port");
            // Handlers are added, not replaced, so each call to initializeUI attaches another
            // subscription to rawMsgReader.
            this.rawMsgReader.MessageReceived += new SocketReader.SocketReaderEventHandler(this.rawMsgReader_MessageReceived);
            this.rawMsgReader.SocketDisconnected += new SocketReader.SocketReaderEventHandler(this.rawMsgReader_SocketDisconnected);
        }

        private void rawMsgReader_MessageReceived(object sender, SocketReaderEventArgs e)
        {
            this.debugOut("rawMsgReader_MessageReceived: received {0} bytes.", new object[]
            {
                e.Message.Length
            });
            // getResponse gives null for unknown or malformed messages; the as-cast then also
            // gives null, and the message is ignored.
            IResponse response = this.getResponse(e.Message);
            ResponsePriceQuote responsePriceQuote = response as ResponsePriceQuote;
            if (responsePriceQuote != null)
            {
                IEnumerator enumerator = responsePriceQuote.getDepthIterator().GetEnumerator();
                // Only the first depth entry is used; an empty depth list returns early, without a
                // status update.
                ResponseTransaction responseTransaction = enumerator.MoveNext() ? ((ResponseTransaction)enumerator.Current) : null;
                if (responseTransaction == null)
                {
                    return;
                }
                // Example: if convertPrice yields 12345.0, the value becomes 12.345 before it is
                // formatted to two decimals.
                string a_current_price = mMtsFunc.convertPrice2Str(mMtsFunc.convertPrice(responseTransaction.getType('a')) / 1000.0, 2);
                if (this.mFormPQ != null)
                {
                    UI.run(delegate
                    {
                        this.mFormPQ.Text = a_current_price;
                    });
                }
                // The timestamp is set even when no control is registered to receive the price.
                this.setStatus("Updated at " + DateTime.Now);
            }
        }

        /// <summary>
        /// The first character must be 'U', and the second picks the product type. 'T' and 'V' use
        /// the one-argument constructor. 'D' and 'A' mean derivatives. 'P' and 'X' mean equity. 'M'
        /// means equity if the fourth character is 'A', otherwise derivatives. For example, "UMxA…"
        /// is equity and "UMxB…" is derivatives. Any other second character returns null.
        /// </summary>
        private IResponse getResponse(string a_msg)
        {
            try
            {
                // An empty message, or one too short for the indexes read below, throws here and
                // ends in the catch, which returns null.
                char c = a_msg[0];
                if (c == 'U')
                {
                    c = a_msg[1];
                    if (c != 'T')
                    {
                        if (c != 'D')
                        {
                            if (c != 'M')
                            {
                                if (c != 'A')
                                {
                                    if (c == 'P')
                                    {
                                        return new ResponsePriceQuote(ord.PRODUCT_TYPE_EQUITY, a_msg);
                                    }
                                    if (c == 'V')
                                    {
                                        return new ResponsePriceQuote(a_msg);
                                    }
                                    if (c != 'X')
                                    {
                                        return null;
                                    }
                                    return new ResponsePriceQuote(ord.PRODUCT_TYPE_EQUITY, a_msg);
                                }
                            }
                            else if (a_msg[3] == 'A')
                            {
                                return new ResponsePriceQuote(ord.PRODUCT_TYPE_EQUITY, a_msg);
                            }
                            // Reached for a second character of 'A', and for 'M' when the fourth
                            // character is not 'A'.
                            return new ResponsePriceQuote(ord.PRODUCT_TYPE_DERIVATIVES, a_msg);
                        }
                        return new ResponsePriceQuote(ord.PRODUCT_TYPE_DERIVATIVES, a_msg);
                    }
                    return new ResponsePriceQuote(a_msg);
                }
                return null;
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a bad message is dropped rather than breaking the
                // reader's event.
                string text = ex.ToString();
                this.debugOut("getResponse - Exception {0}", new object[]
                {
                    text
                });
            }
            return null;
        }

        public bool isExchangeSupported(string a_exchange)
        {
            return true;
        }

        public void setProduct(string a_exchange, string a_product_code)
        {
            base.doRequestPriceQuote(a_exchange, a_product_code, 2, false);
            string a_current_price = (this.mFormPQ != null) ? this.mFormPQ.Text : null;
            double current_price;
            // The status is updated only if the control already holds a positive number. For
            // example, "12.35" updates it, while "", "0" or non-numeric text do not. Parsing
            // follows the current culture.
            if (!string.IsNullOrEmpty(a_current_price) && double.TryParse(a_current_price, out current_price) && current_price > 0.0)
            {
                this.setStatus("Updated at " + DateTime.Now);
            }
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            // Logging goes through mFunc when it is set, and falls back to DebugUtil otherwise.
            if (this.mFunc != null)
            {
                this.mFunc.debugOut(a_msg, a_param);
                return;
            }
            DebugUtil.debugOut(a_msg, a_param);
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            this.connect();
        }

        private void setStatus(string a_status)
        {
            // Every status write goes through UI.run, so this can be called from socket-reader
            // event handlers.
            UI.run(delegate
            {
                this.lblStatus.Text = a_status;
            });
        }

        private void rawMsgReader_SocketDisconnected(object sender, SocketReaderEventArgs e)
        {
            this.debugOut("rawMsgReader_SocketDisconnected.", new object[0]);
            // Cleanup is deferred to doWhenClosed. Each resource is null-checked, and the socket
            // is closed only if it still reports Connected.
            this.doWhenClosed(delegate
            {
                if (this.mSocket != null && this.mSocket.Connected)
                {
                    this.mSocket.Close();
                }
                if (this.mRawMsgReader != null)
                {
                    this.mRawMsgReader.close();
                }
                if (this.mOutReader != null)
                {
                    this.mOutReader.Dispose();
                }
                if (this.mOutWriter != null)
                {
                    this.mOutWriter.Dispose();
                }
                if (this.mOutFile != null)
                {
                    this.mOutFile.Dispose();
                }
            });
        }

        private void connect()
        {
        }

        private void connect(object state)
        {
        }

        public void setConnection(string a_host, int a_port)
        {
            // Only stores the host and port; no connection is opened here.
            this.mHost = a_host;
            this.mPort = a_port;
        }

        public virtual void setOrderInputPrice(string a_exchange, string a_product_code, Control a_control)
        {
            // The exchange and product code are ignored. The control stored here receives prices
            // in rawMsgReader_MessageReceived and is read back by setProduct.
            this.mFormPQ = a_control;
        }

        private Label lblStatus;

        private Button btnConnect;

        private Label label2;

        private TextBox txtHost;

        private TextBox txtPort;
    }
}
