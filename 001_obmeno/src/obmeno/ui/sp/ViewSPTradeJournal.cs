using System;
using System.Windows.Forms;
using Dapfor.Net.App;
using lib.core;
using lib.util;
using lib.ui;
using Dapfor.Net.Query;
using lib.ui.control;
using lib.ui.grid;
using Dapfor.Net.Ui;
using Dapfor.Net.Query.Operand.Event;
using Dapfor.Net.Query.Operand;
using Janus.Windows.GridEX;
using Janus.Windows.UI.CommandBars;
using Dapfor.Net;
using Dapfor.Net.Api;
using lib.ui.model;
using System.Runtime.CompilerServices;
using lib.ui.form;

namespace obmeno.ui.sp
{
    /// <summary>
    /// Journal of the day's trades for the selected account, with refresh and filter actions on the
    /// toolbar.
    /// </summary>
    public class ViewSPTradeJournal : UIFunctionFormView
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewSPTradeJournal()
            : base()
		{
			this.InitializeComponent();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUI()
		{

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void initializeUIForm()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshTodayTrade()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void menuShowAckTrade_Click(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// When a_include_all is true the filter keeps every trade; when false, only a subset is
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setTradeFilter(bool a_include_all)
        {
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void tbFilter_ActionPerformed(object sender, System.EventArgs e)
		{
		}
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tbRefresh = new lib.ui.form.UITaskAction(this.components);
			this.tbFilter = new lib.ui.form.UITaskAction(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuShowAckTrade = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// customTaskActions
			// 
			this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
																					   this.tbRefresh,
																					   this.tbFilter});
			// 
			// tbRefresh
			// 
			this.tbRefresh.imageName = "search.ico";
			this.tbRefresh.toolTipText = "=Btn.Refresh";
			this.tbRefresh.ActionPerformed += new System.EventHandler(this.tbRefresh_ActionPerformed);
			// 
			// tbFilter
			// 
			this.tbFilter.imageName = "find1.ico";
			this.tbFilter.toolTipText = "=Btn.FilterOrder";
			this.tbFilter.ActionPerformed += new System.EventHandler(this.tbFilter_ActionPerformed);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuShowAckTrade});
			// 
			// menuShowAckTrade
			// 
			this.menuShowAckTrade.Index = 0;
			this.menuShowAckTrade.Text = "Show Acknowledged Trades";
			this.menuShowAckTrade.Click += new System.EventHandler(this.menuShowAckTrade_Click);
			// 
			// ViewSPTradeJournal
			// 
			this.ContextMenu = this.contextMenu;
			this.Name = "ViewSPTradeJournal";
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;
		private lib.ui.form.UITaskAction tbRefresh;
		private lib.ui.form.UITaskAction tbFilter;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuShowAckTrade;
		#endregion
	}
}
