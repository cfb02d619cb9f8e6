/*
 * Shows grouped positions in a grid. The named query's rows are grouped in tableSummary by
 * exchange and product code, counting rows and summing qty for each pair. The grid is bound to
 * tableSummary once, each refresh rebuilds its contents, and initializeUI runs the first refresh
 * through performTask.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.data;
using lib.info;
using lib.ui.control;
using lib.ui.form;

namespace lib.ui.module
{
	/// <summary>
	/// Position summary by product: the positions the back end holds (named query
	/// ViewProductPositionSummary.GetPosition), one row per exchange and product with the number of
	/// accounts holding it and the quantity held in all. Refresh (tbRefresh) reads them again.
	/// </summary>
	public class ViewProductPositionSummary : UIFunctionFormView
	{
		#region Fields

		protected UIGrid gridData;
		protected UITaskAction tbRefresh;
		private DataTable tableSummary;

		#endregion

		#region Constructors

		public ViewProductPositionSummary()
		{
			InitializeComponent();
		}

		#endregion

		#region Designer

		private void InitializeComponent()
		{
			this.gridData = new UIGrid();
			this.tbRefresh = new UITaskAction();
			this.tableSummary = new DataTable("product_position");
			this.tableSummary.Columns.Add("exchange_code", typeof(string));
			this.tableSummary.Columns.Add("product_code", typeof(string));
			this.tableSummary.Columns.Add("cacc_count", typeof(int));
			this.tableSummary.Columns.Add("qty", typeof(decimal));
			this.tableSummary.PrimaryKey = new DataColumn[] { this.tableSummary.Columns["exchange_code"], this.tableSummary.Columns["product_code"] };
			this.SuspendLayout();
			// 
			// tbRefresh
			// 
			this.tbRefresh.imageName = "search.ico";
			this.tbRefresh.toolTipText = "=Btn.Refresh";
			this.tbRefresh.ActionPerformed += new EventHandler(this.tbRefresh_ActionPerformed);
			this.customTaskActions.actions.Add(this.tbRefresh);
			// 
			// gridData
			// 
			this.gridData.Dock = DockStyle.Fill;
			this.gridData.Name = "gridData";
			this.gridData.DataSource = this.tableSummary;
			// 
			// ViewProductPositionSummary
			// 
			this.Controls.Add(this.gridData);
			this.Name = "ViewProductPositionSummary";
			this.Size = new System.Drawing.Size(480, 240);
			this.ResumeLayout(false);
		}

		#endregion

		#region Methods

		public override void initializeUI()
		{
			base.initializeUI();
			this.performTask(this.tbRefresh);
		}

		protected virtual void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
			DataTable l_positions = ClientInfo.CurrentDBEngine.retrieveTable("ViewProductPositionSummary.GetPosition", new ParameterRow());
			// Cleared first so the totals do not add onto the previous refresh.
			this.tableSummary.Clear();
			foreach (DataRow l_position in l_positions.Rows)
			{
				// Find uses the two-column primary key, so a repeated pair updates its existing
				// row. Example: rows with qty 100 and 50 for one pair give cacc_count 2 and qty
				// 150.
				DataRow l_row = this.tableSummary.Rows.Find(new object[] { l_position["exchange_code"], l_position["product_code"] });
				if (l_row == null)
				{
					l_row = this.tableSummary.Rows.Add(l_position["exchange_code"], l_position["product_code"], 0, 0m);
				}
				l_row["cacc_count"] = (int)l_row["cacc_count"] + 1;
				l_row["qty"] = (decimal)l_row["qty"] + Convert.ToDecimal(l_position["qty"]);
			}
			this.tableSummary.AcceptChanges();
		}

		#endregion
	}
}
