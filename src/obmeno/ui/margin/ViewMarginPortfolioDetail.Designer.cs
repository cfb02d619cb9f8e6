using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;
namespace obmeno.ui.margin
{
	public class ViewMarginPortfolioDetail : ViewMarginDetail
	{	
		private System.ComponentModel.IContainer components;
        private lib.ui.control.UIGrid gridPortfolio;
        private lib.ui.control.UIGridColumnStyle gsProductCode;
        private lib.ui.control.UIGridColumnStyle gsBuyQty;
        private lib.ui.control.UIGridColumnStyle gsSellQty;
        private System.Data.DataSet dsPortfolio;
        private lib.ui.control.UIGridColumnStyle gsSeqID;


        #region Constructor

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ViewMarginPortfolioDetail()
		{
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewMarginPortfolioDetail));
            this.gridPortfolio = new lib.ui.control.UIGrid();
            this.gsSeqID = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsProductCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsBuyQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsSellQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dsPortfolio = new System.Data.DataSet();
            ((System.ComponentModel.ISupportInitialize)(this.l_order_and_portfolio_table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPortfolio)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPortfolio
            // 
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
            this.gridPortfolio.gridAttribute.showRowHeaders = false;
            this.gridPortfolio.Location = new System.Drawing.Point(5, 5);
            this.gridPortfolio.Name = "gridPortfolio";
            this.gridPortfolio.Size = new System.Drawing.Size(310, 340);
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
            // 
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
            // ViewMarginPortfolioDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.gridPortfolio);
            this.Name = "ViewMarginPortfolioDetail";
            this.Size = new System.Drawing.Size(320, 350);
            this.Controls.SetChildIndex(this.gridPortfolio, 0);
            ((System.ComponentModel.ISupportInitialize)(this.l_order_and_portfolio_table)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPortfolio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsPortfolio)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
	}
}
