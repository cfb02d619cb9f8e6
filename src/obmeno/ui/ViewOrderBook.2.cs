/*
 * A view that hosts a ViewOrders control and reacts to its connection events. On disconnect it
 * disables the task actions except exit, shows a reconnect action, retitles the window and brings
 * the main form forward with a message. On reconnect it re-enables the actions, hides the
 * reconnect action, restores the title and calls refreshBook. Subclasses override isJournalOrder
 * to choose which incoming orders are kept and refreshBook to refill the book. Both do nothing
 * here, so every order is cancelled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using lib.util;
using lib.app;
using lib.ui;
using lib.ui.form;
using lib.ui.appform;
using lib.info;
using lib.report;
using lib.streaming;

using obmeno.info;
using obmeno.order;

namespace obmeno.ui
{
	public class ViewOrderBook : UIFunctionFormView
	{
		private System.ComponentModel.IContainer components;
		protected ViewOrders viewOrder;
		private lib.ui.form.UITaskAction taskReconnect;

		#region constructor, intialization
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderBook()
		{
			this.InitializeComponent();
			this.init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void init()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();
		}
		#endregion

		#region override base
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderBook));
			this.taskReconnect = new lib.ui.form.UITaskAction(this.components);
			this.viewOrder = new obmeno.ui.ViewOrders(this.components);
			this.SuspendLayout();
			// 
			// customTaskActions.actions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.taskReconnect});
			// 
			// taskReconnect
			// 
			this.taskReconnect.imageName = "connect1.ico";
			this.taskReconnect.text = "=Btn.Connect";
			this.taskReconnect.toolTipText = "=Btn.Connect";
			this.taskReconnect.visible = false;
			this.taskReconnect.ActionPerformed += new System.EventHandler(this.taskReconnect_ActionPerformed);
			// 
			// viewOrder
			// 
			this.viewOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.viewOrder.Location = new System.Drawing.Point(0, 0);
			this.viewOrder.Name = "viewOrder";
			this.viewOrder.Size = new System.Drawing.Size(656, 264);
			this.viewOrder.TabIndex = 1;
			this.viewOrder.Tag = "";
			this.viewOrder.OrderReceived += new obmeno.ui.ViewOrders.OrderEventHandler(this.viewOrder_OrderReceived);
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

		#region private method
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void handleDisconnected(BroadcastReceiverEventArgs e)
		{
			debugOut("socket disconnected");
			
			// Every task action except tbExit is disabled, so the view can still be closed while
			// offline.
			foreach (UITaskAction a in allTaskActions())
			{
				if (a != this.tbExit)
					a.enabled = false;
			}

			// The loop disabled the reconnect action as well, so it is re-enabled here and made
			// visible.
			this.taskReconnect.enabled = true;
			this.taskReconnect.visible = true;

			// The cast expects the hosting form to be a UIFunctionForm; any other form type throws
			// InvalidCastException.
			UIFunctionForm fm = (UIFunctionForm)FindForm();
			fm.Text = ClientInfo.msg("ViewOrderBook.Reconnect");
			fm.setToolbarVisible(true);

			// SET WINDOW STATE
			UIMainForm.activeMainForm.WindowState = FormWindowState.Maximized;
			// The main window is maximized and activated so the disconnect message is seen.
			UIMainForm.activeMainForm.Activate();

			// SHOW MESSAGE
			ClientLib.showMessage(this, ClientInfo.msg("Msg.ReconnectAllOrderJournal"));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void viewOrder_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
			handleDisconnected(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void viewOrder_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
			// This re-enables every action, including the reconnect action, which is then only
			// hidden.
			foreach (UITaskAction a in allTaskActions())
			{
				a.enabled = true;
			}
			this.taskReconnect.visible = false;
			// The window title goes back to the view's own Text, replacing the reconnect message.
			this.FindForm().Text = this.Text;
			refreshBook();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void viewOrder_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
			// Only the title changes here; actions stay as the disconnect handler left them.
			this.FindForm().Text = ClientInfo.msg("ViewOrderBook.Reconnecting");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void refreshBook()
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool isJournalOrder(DSOrders.ordersRow a_order)
		{
			return false;
		}
		#endregion

		#region overrides

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setMiscSettings(string a_setting)
		{
			// The column layout is applied before refreshBook, so the book is refilled in the
			// restored layout.
			viewOrder.grid.populateColumnSettings(a_setting);
			refreshBook();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getMiscSettings()
		{
			return viewOrder.grid.getColumnSettings();
		}
		#endregion

		#region event handlers
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void taskReconnect_ActionPerformed(object sender, System.EventArgs e)
		{
			debugOut("user reconnect");

			// RECONNECT SOCKET
			viewOrder.reconnectSocketConnector();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void viewOrder_OrderReceived(object sender, ViewOrders.OrderEventArgs e)
		{
			// Only the first row of e.order.orders is tested. Cancel is true whenever
			// isJournalOrder returns false, which is every order unless a subclass overrides it.
			e.Cancel = !isJournalOrder(e.order.orders[0]);
		}
		#endregion
	}
}
