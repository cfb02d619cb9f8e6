/*
 * Subclass of the price-quote detail view that lays out its inherited grids, text boxes and
 * panels, and overrides the quote-fill hook so quote values go into a linked ViewOrderInput, which
 * callers must assign to viewInput after construction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.control;
using Janus.Windows.GridEX;
using obmeno.order;
using mts.production;
using mts.exchange;
using mts.util;
using System.Web;

namespace obmeno.ui
{
	/// <summary>
	/// Price-quote panel that forwards a clicked quote to the linked order input screen.
	/// </summary>
	public class ViewOrderInputVELTEVEL7PriceQuote : obmeno.ui.ViewPriceQuoteDetailVELTEVEL
	{
		private System.ComponentModel.Container components = null;
		public ViewOrderInput viewInput = null;

		public ViewOrderInputVELTEVEL7PriceQuote()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check skips it here.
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
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridTT_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridPDAsk_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridPDBid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiExchMutiCombo_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridTT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSummary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePDBid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePDAsk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPDAsk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPDBid)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridTT
			// 
			this.gridTT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			gridTT_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>tt</Caption><Columns Collection=\"true\"><Co" +
				"lumn0 ID=\"time\"><Caption>time</Caption><DataMember>time</DataMember><Key>time</Ke" +
				"y><Position>0</Position><Width>48</Width></Column0><Column1 ID=\"vol\"><Caption>vo" +
				"l</Caption><DataMember>vol</DataMember><Key>vol</Key><Position>1</Position><Text" +
				"Alignment>Far</TextAlignment><Width>51</Width></Column1><Column2 ID=\"price\"><Cap" +
				"tion>price</Caption><DataMember>price</DataMember><Key>price</Key><Position>2</P" +
				"osition><TextAlignment>Far</TextAlignment><Width>52</Width></Column2></Columns><G" +
				"roupCondition ID=\"\" /><Key>tt</Key></RootTable></GridEXLayoutData>";
			this.gridTT.DesignTimeLayout = gridTT_DesignTimeLayout;
			this.gridTT.gridAttribute.allowAddNew = false;
			this.gridTT.gridAttribute.allowDelete = false;
			this.gridTT.gridAttribute.allowEdit = false;
			this.gridTT.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Cell;
			this.gridTT.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridTT.gridAttribute.showRecordNavigator = false;
			this.gridTT.gridAttribute.showRowHeaders = false;
			this.gridTT.Location = new System.Drawing.Point(112, 0);
			this.gridTT.Size = new System.Drawing.Size(184, 104);
			// 
			// txtBid
			// 
			this.txtBid.Location = new System.Drawing.Point(112, 104);
			// 
			// txtAsk
			// 
			this.txtAsk.Location = new System.Drawing.Point(204, 104);
			// 
			// gridPDAsk
			// 
			this.gridPDAsk.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			gridPDAsk_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>pd_bid</Caption><Columns Collection=\"true\">" +
				"<Column0 ID=\"info_0\"><Caption>info_0</Caption><DataMember>info_0</DataMember><Ke" +
				"y>info_0</Key><Position>0</Position><TextAlignment>Far</TextAlignment><Width>40<" +
				"/Width><CellStyleIndex>0</CellStyleIndex></Column0><Column1 ID=\"info_1\"><Caption" +
				">info_1</Caption><DataMember>info_1</DataMember><Key>info_1</Key><Position>1</Pos" +
				"ition><TextAlignment>Center</TextAlignment><Width>30</Width><CellStyleIndex>0</Ce" +
				"llStyleIndex></Column1></Columns><GroupCondition ID=\"\" /><Key>pd_bid</Key></Root" +
				"Table><FormatStyles Collection=\"true\"><Style0 ID=\"background\"><BackColor>Lavend" +
				"er</BackColor><Key>background</Key></Style0></FormatStyles></GridEXLayoutData>";
			this.gridPDAsk.DesignTimeLayout = gridPDAsk_DesignTimeLayout;
			this.gridPDAsk.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDAsk.gridAttribute.allowAddNew = false;
			this.gridPDAsk.gridAttribute.allowDelete = false;
			this.gridPDAsk.gridAttribute.allowEdit = false;
			this.gridPDAsk.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridPDAsk.gridAttribute.showAlternatingColors = false;
			this.gridPDAsk.gridAttribute.showRecordNavigator = false;
			this.gridPDAsk.gridAttribute.showRowHeaders = false;
			this.gridPDAsk.Location = new System.Drawing.Point(204, 128);
			// 
			// gridPDBid
			// 
			this.gridPDBid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			gridPDBid_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>pd_bid</Caption><Columns Collection=""true""><Column0 ID=""info_0""><Caption>info_0</Caption><DataMember>info_0</DataMember><Key>info_0</Key><Position>0</Position><TextAlignment>Far</TextAlignment><Width>40</Width><CellStyleIndex>0</CellStyleIndex></Column0><Column1 ID=""info_1""><Caption>info_1</Caption><DataMember>info_1</DataMember><Key>info_1</Key><Position>1</Position><TextAlignment>Center</TextAlignment><Width>30</Width><CellStyleIndex>0</CellStyleIndex></Column1></Columns><GroupCondition ID="""" /><Key>pd_bid</Key></RootTable><FormatStyles Collection=""true""><Style0 ID=""background""><BackColor>White</BackColor><Key>background</Key></Style0></FormatStyles></GridEXLayoutData>";
			this.gridPDBid.DesignTimeLayout = gridPDBid_DesignTimeLayout;
			this.gridPDBid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridPDBid.gridAttribute.allowAddNew = false;
			this.gridPDBid.gridAttribute.allowDelete = false;
			this.gridPDBid.gridAttribute.allowEdit = false;
			this.gridPDBid.gridAttribute.rowSelectionMode = lib.ui.control.UIGridRowSelectionMode.None;
			this.gridPDBid.gridAttribute.showAlternatingColors = false;
			this.gridPDBid.gridAttribute.showRecordNavigator = false;
			this.gridPDBid.gridAttribute.showRowHeaders = false;
			this.gridPDBid.Location = new System.Drawing.Point(112, 128);
			// 
			// txtExchange
			// 
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			uiExchMutiCombo_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage /" +
				"><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByB" +
				"oxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></GridEXLayoutData>";
			this.txtExchange.DesignTimeLayout = uiExchMutiCombo_DesignTimeLayout;
			// 
			// ViewOrderInputVELTEVEL7PriceQuote
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panelContent,
																		  this.panelHeader});
			this.Name = "ViewOrderInputVELTEVEL7PriceQuote";
			((System.ComponentModel.ISupportInitialize)(this.gridTT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSummary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePDBid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tablePDAsk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPDAsk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPDBid)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// The base view calls this hook with the quote's values, and it is the only code here that
		/// reads viewInput.
		/// </summary>
		protected override void fillDataToOrderInputScreen(string a_bs, string a_exchange, string a_product_code, string a_order_type, decimal a_price, decimal a_qty)
		{
			// viewInput stays null until a caller assigns it; until then a clicked quote fills
			// nothing.
			if (viewInput != null)
			{
				// Side, exchange, product, price and quantity are passed on, a_order_type is not,
				// and the remaining slots get null or DateTime.MinValue.
				viewInput.setValue(a_bs, a_exchange, a_product_code, null, null, a_price, a_qty, null, null, null, System.DateTime.MinValue);
				// Focus returns to this panel's default control after the fill.
				this.setDefaultFocus();
			}
		}
	}
}
