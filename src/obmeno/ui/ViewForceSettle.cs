/*
 * Dialog view that lists a client account's portfolio and sends one market order per row the user
 * marks. retrieveClientAcc must run first: it fills the two read-only account boxes and replaces
 * tableOrder's rows with the portfolio query result. The user sets action to "Y" and edits qty in
 * the grid, the only two editable columns. The force-settle button places the orders, reports how
 * many were sent and closes with OK; the exit button closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.data;
using lib.plugin;
using lib.service;
using lib.util;
using lib.info;
using obmeno.info;
using obmeno.order;

namespace obmeno.ui
{
	public class ViewForceSettle : lib.ui.control.UIView
	{
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableOrder;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private lib.ui.control.UIButton btnForceSettle;
		private lib.ui.control.UIButton btnExit;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private lib.ui.control.UIGrid gridData;
		private lib.ui.control.UIGridColumnStyle gsAction;
		private lib.ui.control.UIGridColumnStyle gsBSFlag;
		private lib.ui.control.UIGridColumnStyle gsExchange;
		private lib.ui.control.UIGridColumnStyle gsProductCode;
		private lib.ui.control.UIGridColumnStyle gsPortfolioQty;
		private lib.ui.control.UIGridColumnStyle gsOutstandQty;
		private lib.ui.control.UIGridColumnStyle gsQty;
		private lib.ui.control.UILabel uiLabel1;
		private lib.ui.control.UITextBox txtClientAcc;
		private lib.ui.control.UITextBox txtClientAccName;
		private System.Data.DataColumn dataColumn8;
		private lib.ui.control.UIGridColumnStyle gsProductName;

		private System.ComponentModel.IContainer components;

		public ViewForceSettle()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

        /// <summary>
        /// Looks up the account by id for its code and name, then loads its portfolio rows into the
        /// grid's table.
        /// </summary>
        public void retrieveClientAcc(string a_cacc_id)
        {
            DataRow clientacc_drv = MTSClientInfo.getClientAccById(a_cacc_id);

            this.txtClientAcc.Text = clientacc_drv["client_acc_code"].ToString();
            this.txtClientAccName.Text = clientacc_drv["name"].ToString();

            ParameterRow parameter = new ParameterRow();
            parameter.addParameter("client_acc_id", a_cacc_id);
            DataTable portdatatable = ClientInfo.CurrentDBEngine.retrieveTable("ViewForceSell.GetPortfolio", parameter);

            // Merge matches tables by name, so the result is renamed "order" to land in tableOrder
            // rather than a new table.
            portdatatable.TableName = tableOrder.TableName;
            // Clearing first stops rows of a previously shown account from staying beside the new
            // ones.
            tableOrder.Clear();
            dataSet.Merge(portdatatable);
        }

		#region Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridData_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			this.dataSet = new System.Data.DataSet();
			this.tableOrder = new System.Data.DataTable();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.gridData = new lib.ui.control.UIGrid();
			this.gsAction = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBSFlag = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsExchange = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsProductCode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsProductName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPortfolioQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsOutstandQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
			this.btnForceSettle = new lib.ui.control.UIButton();
			this.btnExit = new lib.ui.control.UIButton();
			this.uiLabel1 = new lib.ui.control.UILabel();
			this.txtClientAcc = new lib.ui.control.UITextBox();
			this.txtClientAccName = new lib.ui.control.UITextBox();
			( (System.ComponentModel.ISupportInitialize)( this.dataSet ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.tableOrder ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.gridData ) ).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.tableOrder});
			// 
			// tableOrder
			// 
			this.tableOrder.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn7,
																			  this.dataColumn1,
																			  this.dataColumn2,
																			  this.dataColumn3,
																			  this.dataColumn8,
																			  this.dataColumn4,
																			  this.dataColumn5,
																			  this.dataColumn6});
			this.tableOrder.TableName = "order";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "action";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "bs_flag";
			// 
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "exchange_code";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "product_code";
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "product_name";
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "portfolio_qty";
			this.dataColumn4.DataType = typeof(decimal);
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "outstand_qty";
			this.dataColumn5.DataType = typeof(decimal);
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "qty";
			this.dataColumn6.DataType = typeof(decimal);
			// 
			// gridData
			// 
			this.gridData.gridAttribute.allowAddNew = false;
			this.gridData.gridAttribute.allowDelete = false;
			this.gridData.gridAttribute.columnAutoResize = false;
			this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																										 this.gsAction,
																										 this.gsBSFlag,
																										 this.gsExchange,
																										 this.gsProductCode,
																										 this.gsProductName,
																										 this.gsPortfolioQty,
																										 this.gsOutstandQty,
																										 this.gsQty});
			this.gridData.gridAttribute.visibleRowCountLimit = 20;
			this.gridData.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
				| System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
			this.gridData.DataSource = this.tableOrder;
			gridData_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>order</Caption><Columns Collection=\"true\">" +
				"<Column0 ID=\"action\"><Caption>action</Caption><DataMember>action</DataMember><Key>" +
				"action</Key><Position>0</Position><Width>40</Width></Column0><Column1 ID=\"bs_fla" +
				"g\"><Caption>bs_flag</Caption><DataMember>bs_flag</DataMember><Key>bs_flag</Key><" +
				"Position>1</Position><Width>41</Width></Column1><Column2 ID=\"exchange_code\"><Cap" +
				"tion>exchange_code</Caption><DataMember>exchange_code</DataMember><Key>exchange_c" +
				"ode</Key><Position>2</Position><Width>52</Width></Column2><Column3 ID=\"product_co" +
				"de\"><Caption>product_code</Caption><DataMember>product_code</DataMember><Key>prod" +
				"uct_code</Key><Position>3</Position><Width>51</Width></Column3><Column4 ID=\"produ" +
				"ct_name\"><Caption>product_name</Caption><DataMember>product_name</DataMember><Key" +
				">product_name</Key><Position>4</Position><Width>161</Width></Column4><Column5 ID=" +
				"\"portfolio_qty\"><Caption>portfolio_qty</Caption><DataMember>portfolio_qty</DataMe" +
				"mber><FormatString>c</FormatString><Key>portfolio_qty</Key><Position>5</Position>" +
				"<TextAlignment>Far</TextAlignment></Column5><Column6 ID=\"outstand_qty\"><Caption>o" +
				"utstand_qty</Caption><DataMember>outstand_qty</DataMember><FormatString>c</FormatS" +
				"tring><Key>outstand_qty</Key><Position>6</Position><TextAlignment>Far</TextAlignme" +
				"nt><Visible>False</Visible></Column6><Column7 ID=\"qty\"><Caption>qty</Caption><Da" +
				"taMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>7</" +
				"Position><TextAlignment>Far</TextAlignment></Column7></Columns><GroupCondition ID=" +
				"\"\" /><Key>order</Key></RootTable></GridEXLayoutData>";
			this.gridData.DesignTimeLayout = gridData_Layout_0;
			this.gridData.Location = new System.Drawing.Point(8, 36);
			this.gridData.Name = "gridData";
			this.gridData.Size = new System.Drawing.Size(568, 236);
			this.gridData.TabIndex = 0;
			// 
			// gsAction
			// 
			this.gsAction.editStyle = lib.ui.control.UIGridColumnEditStyle.EditBox;
			this.gsAction.key = "action";
			// 
			// gsBSFlag
			// 
			this.gsBSFlag.editStyle = lib.ui.control.UIGridColumnEditStyle.None;
			this.gsBSFlag.headerText = "=B/S";
			this.gsBSFlag.key = "bs_flag";
			// 
			// gsExchange
			// 
			this.gsExchange.editStyle = lib.ui.control.UIGridColumnEditStyle.None;
			this.gsExchange.headerText = "[Exchange]";
			this.gsExchange.key = "exchange_code";
			// 
			// gsProductCode
			// 
			this.gsProductCode.editStyle = lib.ui.control.UIGridColumnEditStyle.None;
			this.gsProductCode.headerText = "=Product";
			this.gsProductCode.key = "product_code";
			// 
			// gsProductName
			// 
			this.gsProductName.editStyle = lib.ui.control.UIGridColumnEditStyle.None;
			this.gsProductName.headerText = "[Name]";
			this.gsProductName.key = "product_name";
			// 
			// gsPortfolioQty
			// 
			this.gsPortfolioQty.dataType = lib.info.DataType.Numeric;
			this.gsPortfolioQty.decimalPlaces = -1;
			this.gsPortfolioQty.editStyle = lib.ui.control.UIGridColumnEditStyle.None;
			this.gsPortfolioQty.headerText = "[ViewForceSettle.PortfolioQty]";
			this.gsPortfolioQty.key = "portfolio_qty";
			// 
			// gsOutstandQty
			// 
			this.gsOutstandQty.dataType = lib.info.DataType.Numeric;
			this.gsOutstandQty.decimalPlaces = -1;
			this.gsOutstandQty.editStyle = lib.ui.control.UIGridColumnEditStyle.None;
			this.gsOutstandQty.headerText = "[OutstandQty]";
			this.gsOutstandQty.key = "outstand_qty";
			// 
			// gsQty
			// 
			this.gsQty.dataType = lib.info.DataType.Numeric;
			this.gsQty.decimalPlaces = 0;
			this.gsQty.headerText = "[Qty]";
			this.gsQty.key = "qty";
			// 
			// btnForceSettle
			// 
			this.btnForceSettle.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnForceSettle.imageSize = new System.Drawing.Size(24, 24);
			this.btnForceSettle.Location = new System.Drawing.Point(140, 280);
			this.btnForceSettle.Name = "btnForceSettle";
			this.btnForceSettle.Size = new System.Drawing.Size(116, 32);
			this.btnForceSettle.TabIndex = 1;
			this.btnForceSettle.Text = "=Btn.ForceSettle";
			this.btnForceSettle.Click += new System.EventHandler(this.btnForceSettle_Click);
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.btnExit.imageSize = new System.Drawing.Size(24, 24);
			this.btnExit.Location = new System.Drawing.Point(324, 280);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(116, 32);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "=Btn.Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// uiLabel1
			// 
			this.uiLabel1.Location = new System.Drawing.Point(8, 8);
			this.uiLabel1.Name = "uiLabel1";
			this.uiLabel1.Size = new System.Drawing.Size(60, 23);
			this.uiLabel1.TabIndex = 3;
			this.uiLabel1.Text = "=ClientAcc";
			// 
			// txtClientAcc
			// 
			this.txtClientAcc.Location = new System.Drawing.Point(72, 8);
			this.txtClientAcc.Name = "txtClientAcc";
			this.txtClientAcc.ReadOnly = true;
			this.txtClientAcc.Size = new System.Drawing.Size(96, 20);
			this.txtClientAcc.TabIndex = 4;
			this.txtClientAcc.Text = "";
			// 
			// txtClientAccName
			// 
			this.txtClientAccName.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
				| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtClientAccName.Location = new System.Drawing.Point(172, 8);
			this.txtClientAccName.Name = "txtClientAccName";
			this.txtClientAccName.ReadOnly = true;
			this.txtClientAccName.Size = new System.Drawing.Size(404, 20);
			this.txtClientAccName.TabIndex = 5;
			this.txtClientAccName.Text = "";
			// 
			// ViewForceSettle
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtClientAccName,
																		  this.txtClientAcc,
																		  this.uiLabel1,
																		  this.btnExit,
																		  this.btnForceSettle,
																		  this.gridData});
			this.Name = "ViewForceSettle";
			this.Size = new System.Drawing.Size(584, 332);
			( (System.ComponentModel.ISupportInitialize)( this.dataSet ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.tableOrder ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.gridData ) ).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnForceSettle_Click(object sender, System.EventArgs e)
		{
			// Counts orders actually placed; it is reported even when an exception cuts the loop
			// short.
			int sentorder = 0;

			try
			{
                foreach (DataRow forder_drv in this.tableOrder.Select())
                {
                    // Only the exact text "Y" selects a row, so "y" or an empty cell is skipped.
                    if (forder_drv["action"].ToString() == "Y")
                    {
                        OrderInputInfo forder_info = new OrderInputInfo();
                        forder_info.bs_flag = forder_drv["bs_flag"].ToString();
                        // Orders carry the account code shown in the box, not the id passed to
                        // retrieveClientAcc.
                        forder_info.client_acc_code = this.txtClientAcc.Text;
                        forder_info.exchange_code = forder_drv["exchange_code"].ToString();
                        forder_info.product_code = forder_drv["product_code"].ToString();
                        forder_info.input_channel = MTSClientInfo.getStationOrderInputChannel();

                        // Type "M" with price 0 sends the order without a limit price.
                        forder_info.order_type = "M";
                        forder_info.price = 0;
                        // The quantity edited in the grid is what is sent, not portfolio_qty.
                        forder_info.qty = Library.toDecimal(forder_drv["qty"]);
                        forder_info.enablePriceWarningChecking = false;
						forder_info.enableApprovalWarning = false;

                        // The trading engine is fetched again for each marked row before the order
                        // is placed.
                        ITradingEngine forder_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
                        forder_engine.placeOrder(forder_info);
                        sentorder++;
                    }
                }
			}
			catch (Exception err)
			{
				// An exception stops the loop; orders placed before it are not undone and the
				// count stays at the number sent.
				ClientLib.errHandle(this, err);
			}

            ClientLib.showMessage(this, ClientInfo.msg("ViewForceSettle.OrderSent", new string[] { sentorder.ToString() }));

			// The dialog result is OK after the message even when an error occurred.
			this.FindForm().DialogResult = DialogResult.OK;
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.FindForm().DialogResult = DialogResult.Cancel;
		}
	}
}
