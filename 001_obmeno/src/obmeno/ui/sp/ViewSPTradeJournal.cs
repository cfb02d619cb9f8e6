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
		}
		#endregion
	}
}
