/*
 * Adds a margin order as a new row of the order-and-portfolio table it inherits from its base
 * view. The row is copied from a product row. Buy and sell quantities, a signed quantity, a cost
 * and a currency rate are then filled in from the chosen side. Events are removed before the table
 * is touched and added back in a finally block.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;
using lib.util;
using lib.exception;
using obmeno.order;
using mts.client;
using obmeno.info;
using obmeno.control;

namespace obmeno.ui.margin
{
	public class ViewMarginOrderDetail : ViewMarginDetail
	{
		private System.ComponentModel.IContainer components;
		private UIGrid gridPortfolio;
		private UIGridColumnStyle gsProductCode;
		private UIGridColumnStyle gsBuyQty;
		private UIGridColumnStyle gsSellQty;
		private System.Data.DataSet dsPortfolio;
		private UIGridColumnStyle gsSeqID;
		
		public ViewMarginOrderDetail()
		{
		}
		
		/// <summary>
		/// Returns the added row. Example: selling 5 of a product with nominal 100 gives buy_qty 0,
		/// sell_qty 5, qty -5 and cost 100 * -5 = -500. A flag that is neither Buy nor Sell leaves
		/// both side quantities at 0, with qty and cost positive.
		/// </summary>
		public DataRow addOrder(string a_client_acc, DataRow a_product, string a_bs_flag, int a_qty)
		{
			try 
			{
				// Paired with addEvent in the finally block, so events are restored even if
				// copying the row or a column lookup throws.
				removeEvent();
				
				DataRow dr_new_row = l_order_and_portfolio_table.NewRow();
				
				Library.copyDataRow(a_product, dr_new_row);
				
				dr_new_row["buy_qty"] = (a_bs_flag.Equals(BSFlag.Buy)) ? a_qty : 0;
				dr_new_row["sell_qty"] = (a_bs_flag.Equals(BSFlag.Sell)) ? a_qty : 0;
				dr_new_row["qty"] = (a_bs_flag.Equals(BSFlag.Sell)) ? -a_qty : a_qty;
				dr_new_row["cost"] = Library.toDecimal(a_product["nominal"]) * ((a_bs_flag.Equals(BSFlag.Sell)) ? -a_qty : a_qty);
				dr_new_row["rate"] = MTSClientInfo.getCcyRate(Library.toString(a_product["ccy"]));
				
				l_order_and_portfolio_table.Rows.Add(dr_new_row);
				// Commits the new row so its state becomes Unchanged rather than Added.
				l_order_and_portfolio_table.AcceptChanges();
				
				return dr_new_row;
			}
			finally
			{
				addEvent();
			}
		}
		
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
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMarginOrderDetail));
			this.gridPortfolio = new UIGrid();
			this.gsSeqID = new UIGridColumnStyle(this.components);
			this.gsProductCode = new UIGridColumnStyle(this.components);
			this.gsBuyQty = new UIGridColumnStyle(this.components);
			this.gsSellQty = new UIGridColumnStyle(this.components);
			this.dsPortfolio = new System.Data.DataSet();
			((System.ComponentModel.ISupportInitialize)(this.l_order_and_portfolio_table)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPortfolio)).BeginInit();
			this.SuspendLayout();
			gridEXLayout1.LayoutString = ((string)(resources.GetObject("gridEXLayout1.LayoutString")));
			this.gridPortfolio.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridPortfolio.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridPortfolio.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right);
			this.gridPortfolio.DesignTimeLayout = gridEXLayout1;
			this.gridPortfolio.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPortfolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.gridPortfolio.gridAttribute.allowAddNew = false;
			this.gridPortfolio.gridAttribute.allowEdit = false;
			this.gridPortfolio.gridAttribute.cellSelectionMode = UIGridCellSelectionMode.OnlyOneSelectablePerRow;
			this.gridPortfolio.gridAttribute.columnAutoResize = false;
			this.gridPortfolio.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
									this.gsSeqID,
									this.gsProductCode,
									this.gsBuyQty,
									this.gsSellQty});
			this.gridPortfolio.gridAttribute.showRowHeaders = false;
			this.gridPortfolio.Location = new System.Drawing.Point(5, 5);
			this.gridPortfolio.Name = "gridPortfolio";
			this.gridPortfolio.Size = new System.Drawing.Size(265, 340);
			this.gridPortfolio.TabIndex = 74;
			this.gsSeqID.dataType = lib.info.DataType.DataTypeInt;
			this.gsSeqID.decimalPlaces = 0;
			this.gsSeqID.headerText = "=SeqID";
			this.gsSeqID.key = "seq_id";
			this.gsProductCode.headerText = "=ProductCode";
			this.gsProductCode.key = "product_code";
			this.gsBuyQty.dataType = lib.info.DataType.DataTypeInt;
			this.gsBuyQty.decimalPlaces = 0;
			this.gsBuyQty.headerText = "=Buy";
			this.gsBuyQty.key = "buy_qty";
			this.gsSellQty.dataType = lib.info.DataType.DataTypeInt;
			this.gsSellQty.decimalPlaces = 0;
			this.gsSellQty.headerText = "=Sell";
			this.gsSellQty.key = "sell_qty";
			this.dsPortfolio.DataSetName = "NewDataSet";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.gridPortfolio);
			this.Name = "ViewMarginOrderDetail";
			this.Size = new System.Drawing.Size(275, 350);
			this.Controls.SetChildIndex(this.gridPortfolio, 0);
			((System.ComponentModel.ISupportInitialize)(this.l_order_and_portfolio_table)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPortfolio)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
