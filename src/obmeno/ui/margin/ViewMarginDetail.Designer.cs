using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.form;
namespace obmeno.ui.margin
{
	public class ViewMarginDetail : lib.ui.form.UIFunctionFormView , IViewMarginDetail
	{	
		#region Instance Variavble declare
		
		private IViewMarginCalculator l_margin_calculator;
		private IContainer components;
		private lib.ui.control.UIGrid gridPortfolio;
		private lib.ui.control.UIGridColumnStyle gsProductCode;
		private lib.ui.control.UIGridColumnStyle gsBuyQty;
		private lib.ui.control.UIGridColumnStyle gsSellQty;
		private DataSet dsPortfolio;
		private lib.ui.control.UIGridColumnStyle gsSeqID;
		protected DataTable l_order_and_portfolio_table = new DataTable();

		#endregion

		#region Properties

		public IViewMarginCalculator ViewMarginCalculator
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return l_margin_calculator;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.l_margin_calculator = value;
			}
		}
		#endregion

		#region Constructor

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewMarginDetail()
		{
			InitializeComponent();
		}
		#endregion

		#region Instance Methods Overriding

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void addNewColumn(ref DataTable a_table)
		{
			if(!a_table.Columns.Contains("buy_qty"))
			{
				System.Data.DataColumn n_buy_qty = new System.Data.DataColumn("buy_qty",typeof(int));
				a_table.Columns.Add(n_buy_qty);
			}
			if(!a_table.Columns.Contains("sell_qty"))
			{
				System.Data.DataColumn n_sell_qty = new System.Data.DataColumn("sell_qty",typeof(int));
				a_table.Columns.Add(n_sell_qty);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void setData(DataTable a_table)
		{
			try
			{
				removeEvent();
				l_order_and_portfolio_table = a_table.Clone();
				addNewColumn(ref l_order_and_portfolio_table);

				DataRow i_new_row;
				foreach (DataRow i_row in a_table.Rows)
				{
                    i_new_row = l_order_and_portfolio_table.NewRow();
                    lib.util.Library.copyDataRow(i_row, i_new_row);
                    i_new_row["buy_qty"] = lib.util.Library.toInt(i_row["qty"]) > 0 ? lib.util.Library.toInt(i_row["qty"]) : 0;
                    i_new_row["sell_qty"] = lib.util.Library.toInt(i_row["qty"]) < 0 ? -lib.util.Library.toInt(i_row["qty"]) : 0;
					
					l_order_and_portfolio_table.Rows.Add(i_new_row);
				}
				
				l_order_and_portfolio_table.AcceptChanges();
				this.gridPortfolio.DataSource = l_order_and_portfolio_table;
			}
			finally
			{
				addEvent();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void l_order_and_portfolio_table_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if(this.l_margin_calculator != null)
			{
				this.l_margin_calculator.dataChanged();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DataTable getData()
		{
			return l_order_and_portfolio_table;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void reset()
		{
			l_order_and_portfolio_table.Clear();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void deleteSelected()
		{
			this.gridPortfolio.deleteSelectedRows();
		}
		#endregion

		#region Instance Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void removeEvent()
		{
            this.l_order_and_portfolio_table.RowDeleted -= new DataRowChangeEventHandler(this.l_order_and_portfolio_table_RowDeleted);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void addEvent()
		{
            this.l_order_and_portfolio_table.RowDeleted += new DataRowChangeEventHandler(this.l_order_and_portfolio_table_RowDeleted);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void debugOut(Object a_msg,params Object[] a_param)
		{
			lib.util.Library.debugOut(this,a_msg,a_param);
		}
		#endregion

		#region Release Resource

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMarginDetail));
            this.gridPortfolio = new lib.ui.control.UIGrid();
            this.gsSeqID = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProductCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBuyQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsSellQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dsPortfolio = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPortfolio)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPortfolio
            // 
            this.gridPortfolio.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridPortfolio.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridPortfolio.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridPortfolio.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridPortfolio.DesignTimeLayout = gridEXLayout1;
            this.gridPortfolio.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridPortfolio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gridPortfolio.gridAttribute.allowAddNew = false;
            this.gridPortfolio.gridAttribute.allowEdit = false;
            this.gridPortfolio.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.FullRowSelect;
            this.gridPortfolio.gridAttribute.columnAutoResize = false;
            this.gridPortfolio.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsSeqID,
            this.gsProductCode,
            this.gsBuyQty,
            this.gsSellQty});
            this.gridPortfolio.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.Cell;
            this.gridPortfolio.gridAttribute.showRowHeaders = false;
            this.gridPortfolio.Location = new System.Drawing.Point(5, 5);
            this.gridPortfolio.Name = "gridPortfolio";
            this.gridPortfolio.RecordNavigator = true;
            this.gridPortfolio.Size = new System.Drawing.Size(266, 340);
            this.gridPortfolio.TabIndex = 74;
            // 
            // gsSeqID
            // 
            this.gsSeqID.dataType = lib.info.DataType.Int;
            this.gsSeqID.decimalPlaces = 0;
            this.gsSeqID.headerText = "=SeqID";
            this.gsSeqID.key = "seq_id";
            // 
            // gsProductCode
            // 
            this.gsProductCode.headerText = "=ProductCode";
            this.gsProductCode.key = "product_code";
            // 
            // gsBuyQty
            // 
            this.gsBuyQty.dataType = lib.info.DataType.Int;
            this.gsBuyQty.decimalPlaces = 0;
            this.gsBuyQty.headerText = "=Buy";
            this.gsBuyQty.key = "buy_qty";
            // gsSellQty
            // 
            this.gsSellQty.dataType = lib.info.DataType.Int;
            this.gsSellQty.decimalPlaces = 0;
            this.gsSellQty.headerText = "=Sell";
            this.gsSellQty.key = "sell_qty";
            // 
            // dsPortfolio
            // 
            this.dsPortfolio.DataSetName = "NewDataSet";
            // 
            // ViewMarginDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.gridPortfolio);
            this.Name = "ViewMarginDetail";
            this.Size = new System.Drawing.Size(276, 350);
            this.Controls.SetChildIndex(this.gridPortfolio, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPortfolio)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
