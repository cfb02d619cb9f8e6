/*
 * WinForms function view on UIFunctionFormView that declares row accessors for three grids and
 * handlers for row clicks, selection changes, row painting, the toolbar filter and refresh
 * actions, and a search button. The handlers, initializeUI and InitializeComponent have empty
 * bodies, so this class creates no controls and wires no events; the view shows what the base
 * class provides. The nested row feeders expose typed properties that each yield the default of
 * their type, null for strings and zero for decimals.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;

using CommonLib;
using lib.ccy;
using lib.client;

namespace obmeno.ui.client
{
	internal class ViewClientListPower : UIFunctionFormView
	{
		public ViewClientListPower()
			: base()
		{
		}

		public ViewClientListPower(System.ComponentModel.IContainer container)
			: base(container)
		{
		}

		#region Finalizer
		/// <summary>
		/// Hands disposal straight to UIFunctionFormView, so release of components follows the base
		/// class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion

		#region WinForm UI Designer generated code / Designer Method
		private void InitializeComponent()
		{
		}
		#endregion

		public override void initializeUI()
		{
		}

		/// <summary>
		/// Row accessor exposing ae_code, which returns null whatever row it is attached to.
		/// </summary>
		public class AERowFeeder : UIGrid2DataRowAccessor
		{
			public string ae_code => default(string);
		}

		public class ClientGroupRowFeeder : UIGrid2DataRowAccessor
		{
			public string client_group_code => default(string);
		}

		/// <summary>
		/// Row accessor for the client list grid. Each property returns null or 0m regardless of
		/// the underlying row, so balances, values and limits all read as zero.
		/// </summary>
		public class ClientListRowFeeder : UIGrid2DataRowAccessor
		{
			public string client_acc_id => default(string);
			public string name => default(string);

			public decimal cash_bal => default(decimal);

			public decimal market_value => default(decimal);

			public decimal margin_value => default(decimal);

			public decimal os_buy => default(decimal);

			public decimal avail_loan => default(decimal);

			public decimal avail_purchase => default(decimal);

			public decimal loan_limit => default(decimal);

			public decimal purchase_limit => default(decimal);
		}

		private void gridAE_RowClick(object sender, MouseEventArgs e)
		{
		}

		private void gridClientGroup_RowClick(object sender, MouseEventArgs e)
		{
		}

		private void gridClientList_RowClick(object sender, MouseEventArgs e)
		{
		}

		private void gridAE_SelectionChanged(object sender, GridRowEventArgs e)
		{
		}

		/// <summary>
		/// Takes the client DataTable and leaves its columns unchanged.
		/// </summary>
		private void ExtendClientColumns(DataTable a_client_list)
		{
		}

		private void RefreshClientList(DataTable a_client_list)
		{
		}

		private void gridClientGroup_SelectionChanged(object sender, GridRowEventArgs e)
		{
		}

		private void gridClientList_SelectionChanged(object sender, GridRowEventArgs e)
		{
		}

		private void gridAE_PaintRow(object sender, PaintRowEventArgs e)
		{
		}

		private void gridClientGroup_PaintRow(object sender, PaintRowEventArgs e)
		{
		}

		private void tbFilter_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
		}
	}
}
