/*
 * A list view of the user's order input shortcuts: key, client account, buy/sell, order type,
 * exchange, product, price, price delta, quantity and auto-send. Refresh copies the cached
 * shortcut table into the local dataset. Save sends the whole dataset in one transaction, accepts
 * the changes and drops the cache; on failure it rejects the local edits. Rows use the order
 * grid's setup and formatting, and editing goes through ViewOrderInputShortcutEdit. When the
 * OrderInputShortcutInput feature is on, a double-clicked row opens a filled-in new order input
 * screen instead of the editor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using lib.exception;
using lib.ui.control;
using lib.ui.appform;
using lib.util;
using obmeno.info;
using lib.data;
using lib.info;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputShortcut.
	/// </summary>
	public class ViewOrderInputShortcut : lib.ui.appform.UIListEditFormView
	{
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private lib.ui.control.UIGridColumnStyle gsShortcut;
		private lib.ui.control.UIGridColumnStyle gsBS;
		private lib.ui.control.UIGridColumnStyle gsOrderType;
		private lib.ui.control.UIGridColumnStyle gsExchange;
		private lib.ui.control.UIGridColumnStyle gsProduct;
		private lib.ui.control.UIGridColumnStyle gsPrice;
		private lib.ui.control.UIGridColumnStyle gsPriceDelta;
		private System.Data.DataColumn dataColumn1;
		private lib.ui.control.UIGridColumnStyle gsQty;
		private System.Data.DataColumn dataColumn7;
		private lib.ui.control.UIGridColumnStyle gsClientAcc;
		private System.Data.DataColumn dataColumn10;
		private lib.ui.control.UIGridColumnStyle gsAutoSend;
		private System.ComponentModel.IContainer components = null;

		public ViewOrderInputShortcut()
		{
			InitializeComponent();
			init();
		}

		private void init()
		{
			// The refresh handler renames the cached table to this name before merging, so the
			// name is set first. A table with a different name would be added beside tableData by
			// Merge instead of filling it.
			tableData.TableName		= "user_order_input_shortcut";
			performTask(tbSearch);
			editView				= new ViewOrderInputShortcutEdit();			
			ViewOrders.initOrderGrid(gridData);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputShortcut));
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.gsShortcut = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBS = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsOrderType = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsExchange = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsProduct = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPrice = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPriceDelta = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn1 = new System.Data.DataColumn();
			this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn7 = new System.Data.DataColumn();
			this.gsClientAcc = new lib.ui.control.UIGridColumnStyle(this.components);
			this.dataColumn10 = new System.Data.DataColumn();
			this.gsAutoSend = new lib.ui.control.UIGridColumnStyle(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
			this.SuspendLayout();
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumn2,
																			 this.dataColumn3,
																			 this.dataColumn4,
																			 this.dataColumn5,
																			 this.dataColumn6,
																			 this.dataColumn8,
																			 this.dataColumn9,
																			 this.dataColumn1,
																			 this.dataColumn7,
																			 this.dataColumn10});
			// 
			// gridData
			// 
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.gridData.DesignTimeLayout = gridEXLayout1;
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowEdit = false;
			this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.SingleCell;
			this.gridData.gridAttribute.columnAutoResize = false;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										  this.gsShortcut,
																										  this.gsClientAcc,
																										  this.gsBS,
																										  this.gsOrderType,
																										  this.gsExchange,
																										  this.gsProduct,
																										  this.gsPrice,
																										  this.gsPriceDelta,
																										  this.gsQty,
																										  this.gsAutoSend});
			this.gridData.Size = new System.Drawing.Size(685, 256);
			this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);
			this.gridData.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_FormattingRow);
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "shortcut_key_code";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "bs_flag";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "order_type";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "product_code";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "exchange_code";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "price";
			this.dataColumn8.DataType = typeof(decimal);
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "price_delta";
			this.dataColumn9.DataType = typeof(decimal);
			// 
			// gsShortcut
			// 
			this.gsShortcut.headerText = "=ShortcutKey";
			this.gsShortcut.key = "shortcut_key_code";
			// 
			// gsBS
			// 
			this.gsBS.headerText = "=B/S";
			this.gsBS.key = "bs_flag";
			// 
			// gsOrderType
			// 
			this.gsOrderType.headerText = "=OrderType";
			this.gsOrderType.key = "order_type";
			// 
			// gsExchange
			// 
			this.gsExchange.headerText = "=Exchange";
			this.gsExchange.key = "exchange_code";
			// 
			// gsProduct
			// 
			this.gsProduct.headerText = "=Product";
			this.gsProduct.key = "product_code";
			// 
			// gsPrice
			// 
			this.gsPrice.dataType = lib.info.DataType.NumberType;
			this.gsPrice.decimalPlaces = -1;
			this.gsPrice.headerText = "=Price";
			this.gsPrice.key = "price";
			// 
			// gsPriceDelta
			// 
			this.gsPriceDelta.dataType = lib.info.DataType.NumberType;
			this.gsPriceDelta.decimalPlaces = 0;
			this.gsPriceDelta.key = "price_delta";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "qty";
			this.dataColumn1.DataType = typeof(decimal);
			// 
			// gsQty
			// 
			this.gsQty.dataType = lib.info.DataType.NumberType;
			this.gsQty.decimalPlaces = 0;
			this.gsQty.headerText = "=Qty";
			this.gsQty.key = "qty";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "client_acc_code";
			// 
			// gsClientAcc
			// 
			this.gsClientAcc.headerText = "=ClientAcc";
			this.gsClientAcc.key = "client_acc_code";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "auto_send";
			this.dataColumn10.DefaultValue = "N";
			// 
			// gsAutoSend
			// 
			this.gsAutoSend.editStyle = lib.ui.control.UIGridColumnEditStyle.CheckBoxInBool;
			this.gsAutoSend.headerText = "=ViewOrderInputShortcutEdit.AutoSend";
			this.gsAutoSend.key = "auto_send";
			// 
			// ViewOrderInputShortcut
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.Name = "ViewOrderInputShortcut";
			this.Size = new System.Drawing.Size(701, 272);
			this.FormRefresh += new System.EventHandler(this.ViewOrderInputShortcut_FormRefresh);
			this.FormSave += new System.EventHandler(this.ViewOrderInputShortcut_FormSave);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void ViewOrderInputShortcut_FormRefresh(object sender, EventArgs e)
		{
			// The cached table object itself is renamed here, not a copy made inside this method.
			DataTable table = MTSClientInfo.tableOrderInputShortcut;
			table.TableName = this.tableData.TableName;
			// Clearing before Merge stops repeated refreshes from stacking duplicate rows.
			this.dataSet.Clear();
			this.dataSet.Merge(table);
		}

		private void ViewOrderInputShortcut_FormSave(object sender, EventArgs e)
		{
			try
			{
			  Transaction l_tran = new Transaction();
			  l_tran.addDataSet("ORDER_INPUT_SHORTCUT", dataSet);
			  ClientInfo.CurrentDBEngine.executeTransaction(l_tran);
			  // AcceptChanges marks the saved rows unchanged so a later save does not send them
			  // again. Nulling the cache drops the copy that holds the rows from before the save.
			  dataSet.AcceptChanges();
			  MTSClientInfo.tableOrderInputShortcut = null;
			}
			catch(Exception ex)
			{
				// RejectChanges discards every unsaved edit in the dataset, not only the part that
				// failed, and then the error is reported.
				dataSet.RejectChanges();
				ClientLib.errHandle(this, ex);
			}
		}

		private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			try
			{
				// Errors from row formatting are reported here instead of escaping from the grid
				// event.
				ViewOrders.rowFormatOrderGrid(e);
			}
			catch(Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (MTSClientInfo.CurrentFeature.OrderInputShortcutInput)
			{
				DataRow row = gridData.getSelectedRow();
				
				// Only a double click on a selected row acts; a single click or no selection does
				// nothing. The price delta and auto-send columns are not passed to the new screen.
				if (e.Clicks > 1 && row != null)
				{
					string buySell =		row["bs_flag"].ToString();
					string exchangeCode =	row["exchange_code"].ToString();
					string productCode =	row["product_code"].ToString();
					string cacc =			row["client_acc_code"].ToString();
					string orderType =		row["order_type"].ToString();
					decimal price      =	Library.toDecimal(row["price"]);
					decimal qty        =	Library.toDecimal(row["qty"]);
				
					MTSClientInfo.openNewOrderInputScreen
						(this,buySell,exchangeCode,productCode,cacc,orderType,price,qty,null);
				}
			}
		}

		/// <summary>
		/// Restores the grid column settings
		/// </summary>
		public override void setMiscSettings(string a_setting)
		{
			// A null setting keeps the current column layout; any other string, even an empty one,
			// is handed to populateColumnSettings.
			if (a_setting != null)
				gridData.populateColumnSettings(a_setting);
		}

		public override string getMiscSettings()
		{
			return this.gridData.getColumnSettings();
		}

		public override void initializeUI()
		{
			base.initializeUI();
			
			// This uses the same flag as gridData_RowClick, so with the feature on a double click
			// opens an order screen rather than the edit view.
			if (MTSClientInfo.CurrentFeature.OrderInputShortcutInput)
			   this.allowEditWhenDoubleClickRow = false;
		}
	}
}
