/*
 * Hosts an order grid (viewOrder) and reacts to its streaming connection events. On disconnect it
 * disables the task actions except Exit and shows a reconnect action. It also retitles the hosting
 * form, maximizes the main form and shows a message. On reconnect it re-enables the actions, hides
 * the reconnect action, restores the form title and calls refreshBook. Incoming orders pass
 * through isJournalOrder, which subclasses can override along with refreshBook.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using obmeno.order;
using lib.info;
using lib.streaming;
using lib.ui.appform;
using lib.ui.form;
using lib.util;

#endregion

namespace obmeno.ui
{
	public class ViewOrderBook2 : UIFunctionFormView
	{
		private Container components = null;

		/// <summary>
		/// Created in InitializeComponent inside the components container; its OrderReceived and
		/// connection events drive the handlers below.
		/// </summary>
		protected ViewOrders2 viewOrder;
        /// <summary>
        /// Starts hidden and becomes visible only after a disconnect; clicking it asks viewOrder to
        /// reconnect its socket.
        /// </summary>
        private UITaskAction taskReconnect;

        public ViewOrderBook2()
        {
            InitializeComponent();

            init();
        }

        private void init()
        {
        }


        public override void initializeUI()
        {
            base.initializeUI();
        }

        protected override void Dispose( bool disposing )
		{
			// Disposing the container also releases taskReconnect and viewOrder, which were
			// created with it.
			if ( disposing )
			{
				if (components != null) 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderBook));
            this.taskReconnect = new lib.ui.form.UITaskAction(this.components);
            this.viewOrder = new obmeno.ui.ViewOrders2(this.components);
            this.SuspendLayout();
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
            this.taskReconnect});
            this.taskReconnect.imageName = "connect1.ico";
            this.taskReconnect.text = "=Btn.Connect";
            this.taskReconnect.toolTipText = "=Btn.Connect";
            this.taskReconnect.visible = false;
            this.taskReconnect.ActionPerformed += new System.EventHandler(this.taskReconnect_ActionPerformed);
            // 
            // viewOrder
            // 
            this.viewOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.viewOrder.Location = new System.Drawing.Point(0, 0);
            this.viewOrder.Name = "viewOrder";
            this.viewOrder.Size = new System.Drawing.Size(656, 264);
            this.viewOrder.TabIndex = 1;
            this.viewOrder.Tag = "";
            this.viewOrder.OrderReceived += new obmeno.ui.ViewOrders2.OrderEventHandler(this.viewOrder_OrderReceived);
            this.viewOrder.Reconnected += new lib.streaming.BroadcastReceiverEventHandler(this.viewOrder_Reconnected);
            this.viewOrder.Disconnected += new lib.streaming.BroadcastReceiverEventHandler(this.viewOrder_Disconnected);
            this.viewOrder.Reconnecting += new lib.streaming.BroadcastReceiverEventHandler(this.viewOrder_Reconnecting);
            // 
            // ViewOrderBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.viewOrder);
            this.Name = "ViewOrderBook";
            this.Size = new System.Drawing.Size(656, 272);
            this.Controls.SetChildIndex(this.viewOrder, 0);
            this.ResumeLayout(false);

		}
		#endregion

        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        private void handleDisconnected(BroadcastReceiverEventArgs e)
        {
            debugOut("socket disconnected");

            foreach ( UITaskAction task in allTaskActions() ) 
            {
                if ( task != tbExit )
                {
                    // disable all buttons except the last one (Exit)
                    task.enabled = false;
                }
            }

            // Set after the loop so the reconnect action stays usable even if allTaskActions
            // includes it and the loop disabled it.
            taskReconnect.enabled = true;
            taskReconnect.visible = true;
            {
                UIFunctionForm form = (UIFunctionForm) FindForm();
                // The form keeps this caption until viewOrder_Reconnected puts back this control's
                // own Text.
                form.Text = ClientInfo.msg("ViewOrderBook.Reconnect");
                form.setToolbarVisible(true);
                UIMainForm.activeMainForm.WindowState = FormWindowState.Maximized;
                UIMainForm.activeMainForm.Activate();

                ClientLib.showMessage(this, ClientInfo.msg("Msg.ReconnectAllOrderJournal"));
            }
        }

        private void viewOrder_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
            handleDisconnected(e);
        }

        private void viewOrder_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
            foreach ( UITaskAction task in allTaskActions() ) 
            {
                task.enabled = true;
            }

            taskReconnect.visible = false;
            // Restores the caption replaced by the disconnect and reconnecting handlers.
            FindForm().Text = Text;

            refreshBook();
        }

        private void viewOrder_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
            FindForm().Text = ClientInfo.msg("ViewOrderBook.Reconnecting");
        }


        /// <summary>
        /// Called after a reconnect and after column settings are applied; it does nothing here, so
        /// subclasses supply the reload.
        /// </summary>
        virtual protected void refreshBook()
        {
        }

        virtual protected bool isJournalOrder( DSOrders.ordersRow a_order )
        {
            // The streaming filter already picks the book's orders; subclasses may narrow this.
            return true;
        }

        public override void setMiscSettings(string a_setting)
        {
            // The column layout is applied before refreshBook so the refreshed rows use it.
            viewOrder.grid.populateColumnSettings(a_setting);
            refreshBook();
        }

        public override String getMiscSettings()
        {
            // Returns the string that setMiscSettings accepts back.
            return ( viewOrder.grid.getColumnSettings() );
        }

        private void taskReconnect_ActionPerformed(object sender, EventArgs e)
        {
            debugOut("user reconnect");

            viewOrder.reconnectSocketConnector();
        }

        private void viewOrder_OrderReceived(object sender, ViewOrders2.OrderEventArgs e)
        {
            // Only the first row of the order's table is checked; setting Cancel rejects the
            // order.
            e.Cancel = !isJournalOrder(e.order.orders[0]);
        }
    }
}
