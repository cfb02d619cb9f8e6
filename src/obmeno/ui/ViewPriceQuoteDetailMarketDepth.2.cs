/*
 * Shows bid and ask market depth for one product in a read-only grid, fed by a price-quote
 * receiver that initializeUI points at the main form's market-depth connector. Each received
 * message sets the title and clears the table when the product id changes. It then writes the bid
 * and ask levels into shared rows of tableData, with the row count set by the deeper side.
 * Double-clicking a row passes that side's price and a buy or sell flag to the order input screen,
 * and the exchange, product, column layout and font round-trip through an XML Setting string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using obmeno.info;
using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui
{
	public class ViewPriceQuoteDetailMarketDepth : ViewPriceQuoteDetail
	{
		/// <summary>
		/// Level count of the last bid list received; with ask_cnt it sets the row count, so a
		/// shorter list on one side never drops rows the other side still fills.
		/// </summary>
		private int bid_cnt;

		private int ask_cnt;
		private System.Data.DataSet dataSetSetting;
		private System.Data.DataTable tableSetting;
		private System.Data.DataColumn dataColumn24;
		private System.Data.DataColumn dataColumn25;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableData;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private lib.ui.control.UIGrid grid;
		private lib.ui.control.UIGridColumnStyle gsBidPrice;
		private lib.ui.control.UIGridColumnStyle gsBidQty;
		private lib.ui.control.UIGridColumnStyle gsAskPrice;
		private lib.ui.control.UIGridColumnStyle gsAskQty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		public ViewPriceQuoteDetailMarketDepth()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDetailMarketDepth));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			this.dataSetSetting = new System.Data.DataSet();
			this.tableSetting = new System.Data.DataTable();
			this.dataColumn24 = new System.Data.DataColumn();
			this.dataColumn25 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataSet = new System.Data.DataSet();
			this.tableData = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.gsBidPrice = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBidQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAskPrice = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAskQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.grid = new lib.ui.control.UIGrid();
			this.panelHeader.SuspendLayout();
			this.panelContent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// txtExchange
			// 
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtExchange.DesignTimeLayout = gridEXLayout1;
			// 
			// panelContent
			// 
			this.panelContent.Controls.Add(this.grid);
			this.panelContent.Size = new System.Drawing.Size(232, 212);
			// 
			// receiver
			// 
			this.receiver.MessageReceived += new PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
			// 
			// dataSetSetting
			// 
			this.dataSetSetting.DataSetName = "setting";
			this.dataSetSetting.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSetSetting.Tables.AddRange(new System.Data.DataTable[] {
																				this.tableSetting});
			// 
			// tableSetting
			// 
			this.tableSetting.Columns.AddRange(new System.Data.DataColumn[] {
																				this.dataColumn24,
																				this.dataColumn25,
																				this.dataColumn5,
																				this.dataColumn6});
			this.tableSetting.TableName = "setting";
			// 
			// dataColumn24
			// 
			this.dataColumn24.ColumnName = "product_code";
			// 
			// dataColumn25
			// 
			this.dataColumn25.ColumnName = "grid";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "font";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "exchange_code";
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableData});
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumn1,
																			 this.dataColumn2,
																			 this.dataColumn3,
																			 this.dataColumn4});
			this.tableData.TableName = "data";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "bid_qty";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "bid_price";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "ask_price";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "ask_qty";
			// 
			// gsBidPrice
			// 
			this.gsBidPrice.headerText = "=PQ.Bid";
			this.gsBidPrice.key = "bid_price";
			// 
			// gsBidQty
			// 
			this.gsBidQty.headerText = "=PQ.BidVol";
			this.gsBidQty.key = "bid_qty";
			// 
			// gsAskPrice
			// 
			this.gsAskPrice.headerText = "=PQ.Ask";
			this.gsAskPrice.key = "ask_price";
			// 
			// gsAskQty
			// 
			this.gsAskQty.headerText = "=PQ.AskVol";
			this.gsAskQty.key = "ask_qty";
			// 
			// grid
			// 
			this.grid.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.grid.AutomaticSort = false;
			this.grid.DataSource = this.tableData;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.grid.DesignTimeLayout = gridEXLayout2;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.grid.gridAttribute.allowAddNew = false;
			this.grid.gridAttribute.allowDelete = false;
			this.grid.gridAttribute.allowEdit = false;
			this.grid.gridAttribute.columnAutoResize = false;
			this.grid.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																									 this.gsBidPrice,
																									 this.gsBidQty,
																									 this.gsAskPrice,
																									 this.gsAskQty});
			this.grid.gridAttribute.showRecordNavigator = false;
			this.grid.gridAttribute.showRowHeaders = false;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.Size = new System.Drawing.Size(232, 212);
			this.grid.TabIndex = 24;
			this.grid.RowClick += new System.Windows.Forms.MouseEventHandler(this.grid_RowClick);
			// 
			// ViewPriceQuoteDetailMarketDepth
			// 
			this.Name = "ViewPriceQuoteDetailMarketDepth";
			this.Size = new System.Drawing.Size(240, 244);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.panelContent.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSetSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableSetting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);

		}

#endregion
		public override void initializeUI()
		{
			base.initializeUI();

			// The direct cast throws InvalidCastException if the active main form is not a
			// MainForm.
			this.receiver.quoteConnector = ((MainForm)lib.ui.appform.UIMainForm.activeMainForm).marketDepthQuoteConnector;
			this.receiver.quoteConnector.ensureConnected();

			this.grid.FormatStyles[BSFlag.Buy].ForeColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
			this.grid.FormatStyles[BSFlag.Sell].ForeColor = MTSInfo.getBSFlagColor(BSFlag.Sell);

			// Bid columns take the Buy colour and ask columns the Sell colour, through shared
			// format styles.
			this.grid.RootTable.Columns["bid_price"].CellStyle = this.grid.FormatStyles[BSFlag.Buy];
			this.grid.RootTable.Columns["bid_qty"].CellStyle = this.grid.FormatStyles[BSFlag.Buy];
			this.grid.RootTable.Columns["ask_price"].CellStyle = this.grid.FormatStyles[BSFlag.Sell];
			this.grid.RootTable.Columns["ask_qty"].CellStyle = this.grid.FormatStyles[BSFlag.Sell];
		}		

		private string lastProductId;

		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			string title = e.data.product_code + " (" + e.data.exchange_code + ")";
			this.Text = title;

			// On a new product the whole table is emptied so levels of the old product don't mix
			// with the new ones.
			if (this.lastProductId != e.data.product_id)
			{
				this.clearScreen();
			}
			this.lastProductId = e.data.product_id;

			// Either list may be null, so a message can update one side alone while the other
			// side's cells keep their earlier values.
			System.Collections.IList list = e.data.getValueList(PQFieldList.BidDepth);
			if (list != null)
				this.fillPriceDepth(list, "bid");

			list = e.data.getValueList(PQFieldList.AskDepth);
			if (list != null)
				this.fillPriceDepth(list, "ask");

			if (this.grid.RecordCount > 0)
				this.grid.EnsureVisible(0);
		}

		private void setGridRowSize()
		{
			// Example: with 5 bid levels, 3 ask levels and 4 rows, newRows is 5 and one row is
			// added; if bids then fall to 2, newRows is 3 and rows 3 and 4 are deleted.
			int newRows = Math.Max(this.bid_cnt, this.ask_cnt);
			System.Data.DataRow[] rows = this.tableData.Select();
			int oldRows = rows.Length;

			for (int i=0; i<newRows-oldRows; i++)
			{
				this.tableData.Rows.Add(this.tableData.NewRow());
			}

			for (int i=newRows; i<oldRows; i++)
			{
				rows[i].Delete();
			}				
		}

		private void fillPriceDepth(System.Collections.IList a_values, string a_type)
		{
			if (a_values!=null)
			{
				int count = a_values.Count;

				if (a_type=="bid")
					this.bid_cnt = count;
				else
					this.ask_cnt = count;

				this.setGridRowSize();

				int i=0;
				// Select() skips rows marked deleted, so rows holds at least count rows and
				// rows[i] stays in range.
				System.Data.DataRow[] rows = this.tableData.Select();
				System.Data.DataRow row;

				foreach (PriceQuoteData data in a_values)
				{
					row = rows[i];

					string price = data.getValue(PQField.Price);

					// A missing price is shown as "0" rather than blank.
					row[a_type + "_price"] = lib.util.Library.isEmpty(price)? "0": price;

					string qty = data.getValue(PQField.Quantity);
					// The order count is appended when present, e.g. quantity "10" with 3 orders
					// becomes "10 (3)".
					string numberOfOrder = data.getValue(PQField.NumberOfOrders);
					if (!lib.util.Library.isEmpty(numberOfOrder))
						qty += " (" + numberOfOrder + ")";

					row[a_type + "_qty"] = qty;

					i++;
				}

				// Rows beyond this side's depth exist only because the other side is deeper, so
				// this side's cells there are blanked.
				for (;i<rows.Length;i++)
				{
					row = rows[i];
					row[a_type + "_price"] = string.Empty;
					row[a_type + "_qty"] = string.Empty;
				}

				// Commits the edits, which also removes rows marked deleted by setGridRowSize.
				this.tableData.AcceptChanges();				
			}
		}

		public override void setMiscSettings(string a_setting)
		{
			// If the XML yields no Setting, nothing is applied.
			Setting setting = (Setting)lib.util.Library.readObjectFromXml(a_setting, typeof(Setting), null);

			if (setting != null)
			{
				this.grid.populateColumnSettings(setting.grid_cols);

				try
				{					
					// The font is stored as "family,size", e.g. "Arial,9"; a malformed value is
					// reported and the product is still set.
					string[] f = setting.font.Split(',');
					this.grid.Font = new System.Drawing.Font(f[0], (float)lib.util.Library.toDecimal(f[1]));
				}
				catch (Exception ex)
				{
					lib.util.Library.errHandle(this, ex);
				}

				this.setProduct(setting.exchange_code, setting.product_code);
			}
		}

		public override string getMiscSettings()
		{
			string grid_cols = this.grid.getColumnSettings();
			Setting setting = new Setting();
			setting.exchange_code = this.currentExchange;
			setting.product_code = this.currentProductCode;
			setting.grid_cols = grid_cols;

			if (this.grid.Font != null)
			{					
				setting.font = this.grid.Font.FontFamily.Name + "," + this.grid.Font.Size;
			}

			return lib.util.Library.toXml(setting);
		}

		private void grid_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			// Single clicks do nothing; only a double-click fills the order screen.
			if (e.Clicks>1)
			{
				try
				{
					string col = this.grid.getColumnNameFromPoint(e.X, e.Y);
					System.Data.DataRow row = this.grid.getSelectedRow();
					if (row!=null && col!=null && !lib.util.Library.isEmpty(this.currentExchange) && !lib.util.Library.isEmpty(this.currentProductCode))
					{
						decimal price = 0;
						string actionType = null;
						// The column name prefix picks the side; a column matching neither prefix
						// leaves price 0 and actionType null.
						if (col.StartsWith("bid"))
						{
							price = lib.util.Library.toDecimal(row["bid_price"]);
							actionType = BSFlag.Buy;

							if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
								actionType = MTSInfo.toggleBuySell(actionType);
						}
						else if (col.StartsWith("ask"))
						{
							price = lib.util.Library.toDecimal(row["ask_price"]);
							actionType = BSFlag.Sell;
							if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
								actionType = MTSInfo.toggleBuySell(actionType);
						}

						MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, 
							actionType, this.currentExchange, this.currentProductCode, price);
					}
				}
				catch (Exception ex)
				{
					lib.util.ClientLib.errHandle(this, ex);
				}
			}
		}

		private void clearScreen()
		{
			// Clearing the data set removes every row of tableData.
			this.dataSet.Clear();
		}

		private void menuHideHeader_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			}
			catch (Exception ex)
			{
				lib.util.ClientLib.errHandle(this, ex);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Plain public fields that toXml and readObjectFromXml convert to and from the settings
		/// string.
		/// </summary>
		public class Setting
		{
			public string exchange_code;
			public string product_code;
			public string grid_cols;
			public string font;
		}
	}
}
