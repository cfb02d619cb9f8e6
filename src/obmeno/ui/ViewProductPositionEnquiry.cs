/*
 * Lists, in a read-only grid, the client accounts that hold one product and the quantity each
 * holds. Choosing an exchange scopes the product box. Pressing Enter there, or pressing Find, runs
 * a named query and replaces the contents of tableData, the grid's bound table inside dataSet.
 * Double-clicking a row opens a sell order for that account, prefilled from the row. The clear
 * task empties the grid and the filter boxes so a new enquiry can start.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using mts.util;
using obmeno.info;
using obmeno.pricefeed;
using lib.data;
using lib.ui.form;

namespace obmeno.ui
{
	/// <summary>
	/// Screen listing the client accounts that hold one product and their quantities, optionally
	/// narrowed by account code and name prefixes.
	/// </summary>
	public class ViewProductPositionEnquiry : UIFunctionFormView
    {
        private lib.ui.control.UIButton btnFind;
        private lib.ui.control.UILabel uiLabel1;
        protected obmeno.control.TextBoxProduct txtProductCode;
        /// <summary>
        /// Its selected value is copied into txtProductCode.exchangeCode on every change, so
        /// product codes are resolved against this exchange.
        /// </summary>
        protected obmeno.control.TextBoxExchange txtExchange;
        /// <summary>
        /// Bound to tableData, with add, delete and edit turned off, so rows change only through
        /// searches and clearing.
        /// </summary>
        private lib.ui.control.UIGrid gridData;
        /// <summary>
        /// Holds tableData, so merging a result table whose name matches puts its rows straight
        /// into the grid.
        /// </summary>
        private System.Data.DataSet dataSet;
        private System.Data.DataTable tableData;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private lib.ui.control.UIGridColumnStyle gsCaccCode;
        private lib.ui.control.UIGridColumnStyle gsCaccName;
        private lib.ui.control.UIGridColumnStyle gsQty;
        private lib.ui.control.UILabel uiLabel2;
        private lib.ui.control.UITextBox txtCacc;
        private lib.ui.control.UILabel uiLabel3;
        private lib.ui.control.UITextBox txtName;
        /// <summary>
        /// Registered in customTaskActions during initialisation, which is how the form's task bar
        /// shows the clear action.
        /// </summary>
        private lib.ui.form.UITaskAction taskClear;
    
		private System.ComponentModel.IContainer components = null;

		public ViewProductPositionEnquiry()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The column styles and the clear task were created with this container, so disposing
			// it releases them as well.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btnFind = new lib.ui.control.UIButton();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.txtProductCode = new obmeno.control.TextBoxProduct();
            this.txtExchange = new obmeno.control.TextBoxExchange();
            this.gridData = new lib.ui.control.UIGrid();
            this.tableData = new System.Data.DataTable();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.gsCaccCode = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsCaccName = new lib.ui.control.UIGridColumnStyle(this.components);
            this.gsQty = new lib.ui.control.UIGridColumnStyle(this.components);
            this.dataSet = new System.Data.DataSet();
            this.uiLabel2 = new lib.ui.control.UILabel();
            this.txtCacc = new lib.ui.control.UITextBox();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.txtName = new lib.ui.control.UITextBox();
            this.taskClear = new lib.ui.form.UITaskAction(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // customTaskActions
            // 
            this.customTaskActions.actions.AddRange(new lib.ui.form.UITaskAction[] {
                        this.taskClear});
            // 
            // btnFind
            // 
            this.btnFind.imageSize = new System.Drawing.Size(24, 24);
            this.btnFind.Location = new System.Drawing.Point(248, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(68, 24);
            this.btnFind.TabIndex = 8;
            this.btnFind.TabStop = false;
            this.btnFind.Text = "=Btn.Refresh";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(8, 8);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(60, 23);
            this.uiLabel1.TabIndex = 9;
            this.uiLabel1.Text = "=Product";
            // 
            // txtProductCode
            // 
            this.txtProductCode.AcceptsReturn = true;
            this.txtProductCode.activeOnly = false;
            this.txtProductCode.Location = new System.Drawing.Point(148, 8);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new System.Drawing.Size(96, 22);
            this.txtProductCode.TabIndex = 29;
            this.txtProductCode.Text = "";
            this.txtProductCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductCode_KeyDown);
            // 
            // txtExchange
            // 
            this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
            this.txtExchange.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage " +
                "/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupBy" +
                "BoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
                "ridEXLayoutData>";
            this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
            this.txtExchange.DisplayMember = "";
            this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
            this.txtExchange.Location = new System.Drawing.Point(72, 8);
            this.txtExchange.Name = "txtExchange";
            this.txtExchange.setFirstRowDefault = true;
            this.txtExchange.Size = new System.Drawing.Size(75, 22);
            this.txtExchange.TabIndex = 30;
            this.txtExchange.TabStop = false;
            this.txtExchange.ValueMember = "";
            this.txtExchange.ValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
            // 
            // gridData
            // 
            this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
            this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.gridData.DataSource = this.tableData;
            gridData_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>data</Caption><Columns Collection=""true""><Column0 ID=""client_acc_code""><Caption>client_acc_code</Caption><DataMember>client_acc_code</DataMember><Key>client_acc_code</Key><Position>0</Position></Column0><Column1 ID=""client_acc_name""><Caption>client_acc_name</Caption><DataMember>client_acc_name</DataMember><Key>client_acc_name</Key><Position>1</Position><Width>257</Width></Column1><Column2 ID=""qty""><Caption>qty</Caption><DataMember>qty</DataMember><FormatString>c</FormatString><Key>qty</Key><Position>2</Position><TextAlignment>Far</TextAlignment></Column2></Columns><GroupCondition ID="""" /><Key>data</Key></RootTable></GridEXLayoutData>";
            this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
            this.gridData.gridAttribute.allowAddNew = false;
            this.gridData.gridAttribute.allowDelete = false;
            this.gridData.gridAttribute.allowEdit = false;
            this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.Single;
            this.gridData.gridAttribute.columnAutoResize = false;
            this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
                        this.gsCaccCode,
                        this.gsCaccName,
                        this.gsQty});
            this.gridData.Location = new System.Drawing.Point(8, 64);
            this.gridData.Name = "gridData";
            this.gridData.Size = new System.Drawing.Size(480, 196);
            this.gridData.TabIndex = 31;
            this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);
            // 
            // tableData
            // 
            this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
                        this.dataColumn2,
                        this.dataColumn3,
                        this.dataColumn4});
            this.tableData.TableName = "data";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "client_acc_code";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "client_acc_name";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "qty";
            this.dataColumn4.DataType = typeof(Decimal);
            // 
            // gsCaccCode
            // 
            this.gsCaccCode.headerText = "=ClientAcc";
            this.gsCaccCode.key = "client_acc_code";
            // 
            // gsCaccName
            // 
            this.gsCaccName.headerText = "=Name";
            this.gsCaccName.key = "client_acc_name";
            // 
            // gsQty
            // 
            this.gsQty.dataType = lib.info.DataType.PERCENTAGE;
            this.gsQty.decimalPlaces = 0;
            this.gsQty.headerText = "=Qty";
            this.gsQty.key = "qty";
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                        this.tableData});
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(8, 36);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(60, 23);
            this.uiLabel2.TabIndex = 32;
            this.uiLabel2.Text = "=ClientAcc";
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(72, 36);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new System.Drawing.Size(76, 22);
            this.txtCacc.TabIndex = 33;
            this.txtCacc.Text = "";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(152, 36);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(40, 23);
            this.uiLabel3.TabIndex = 34;
            this.uiLabel3.Text = "=Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(196, 36);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(292, 22);
            this.txtName.TabIndex = 35;
            this.txtName.Text = "";
            // 
            // taskClear
            // 
            this.taskClear.imageName = "new.ico";
            this.taskClear.toolTipText = "=Btn.Clear";
            this.taskClear.ActionPerformed += new System.EventHandler(this.taskClear_ActionPerformed);
            // 
            // ViewProductPositionEnquiry
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                        this.txtName,
                        this.uiLabel3,
                        this.txtCacc,
                        this.uiLabel2,
                        this.gridData,
                        this.txtProductCode,
                        this.txtExchange,
                        this.uiLabel1,
                        this.btnFind});
            this.Name = "ViewProductPositionEnquiry";
            this.Size = new System.Drawing.Size(496, 268);
            ((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void txtExchange_ValueChanged(object sender, System.EventArgs e)
        {
            // Keeps the product box scoped to the chosen exchange so that product codes typed
            // afterwards are resolved against it.
            txtProductCode.exchangeCode = (string)txtExchange.Value;
        }

        /// <summary>
        /// Called after every Enter in the product box, so the code can be overwritten by typing at
        /// once.
        /// </summary>
        private void setDefaultFocus()
        {
            lib.util.ClientLib.setFocus(this, txtProductCode);
            txtProductCode.SelectAll();
        }

        private void txtProductCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Other keys are left to the text box, so only Enter starts a lookup.
            if(e.KeyCode == Keys.Enter)
            {
                try
                {
                     // The typed code is normalised for the current exchange before the search
                     // runs; if that throws, the error is reported and the search is skipped.
                     txtProductCode.setProductCode(MTSInfo.formatProductCode(txtProductCode.exchangeCode,txtProductCode.Text));  
                     // PerformClick raises Click synchronously, so a failure inside btnFind_Click
                     // also reaches the catch below.
                     btnFind.PerformClick();
                }
                 catch(Exception ex)
                {
                    // Reports the error against this form instead of letting it escape the key
                    // handler.
                    lib.util.ClientLib.errHandle(this, ex);
                }
                finally
                {
                    // Runs on success and on failure, so focus always returns to the product box
                    // with its text selected, ready for the next code.
                    setDefaultFocus();
                }

            }
     
        }

        // When double click on the grid, order input will open and client account will be set
        private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // RowClick fires on single clicks as well; only a double click opens an order.
            if(e.Clicks>1)
            {
                // Only a selected row with data can be turned into an order, so a double click on
                // empty space does nothing.
                DataRow row = gridData.getSelectedRow();
                if(row !=null)
                {
                    // These columns are not among the three the designer declares, so they exist
                    // only once a search result has been merged in.
                    string exchangeCode = row["exchange_code"].ToString(); 
                    string productCode = row["product_code"].ToString();
                    string clientAccCode = row["client_acc_code"].ToString();
                    decimal defaultPrice = 0;
                    // The qty column is declared Decimal, so the held amount converts directly to
                    // the order's default quantity.
                    decimal defaultQuantity = lib.util.Library.toDecimal(row["qty"]);
                     
                    // With the feature off, the order opens at price 0 and only the held quantity
                    // is prefilled.
                    if (MTSClientInfo.CurrentFeature.ShowPriceWhenSellPortfolio)
                    {
                        // The service is looked up on each double click, and only when the price
                        // feature is on.
                        obmeno.pricefeed.IPriceFeedService priceFeedService = (obmeno.pricefeed.IPriceFeedService)lib.service.ObjectRepository.getServerService(MTSServiceNames.PriceFeed);
                        PriceFeedData priceFeedData = priceFeedService.getPriceFeedData(exchangeCode,productCode);
                        // The effective bid from the feed becomes the order's default price in
                        // place of 0.
                        defaultPrice = priceFeedData.getEffectiveBid();
                    }

                    // Always a sell order for the row's account, with the quantity set to the full
                    // position.
                    MTSClientInfo.openNewOrderInputScreen(this,obmeno.order.BSFlag.Sell,exchangeCode,productCode,clientAccCode,null,defaultPrice,defaultQuantity);

                }
            }
        }

        /* ============= Event handling --------------------------------------------------------*/
        private void btnFind_Click(object sender, System.EventArgs e)
        {
            // Needs a resolved product; with none selected, productInfo has no row to read and the
            // search fails here.
            string productId = txtProductCode.productInfo["product_id"].ToString(); 
            
            lib.data.ParameterRow pr = new lib.data.ParameterRow();
            pr.addParameter("product_id",productId);
            // The logon user goes with every search, together with the product id.
            pr.addParameter("user_code",lib.info.ClientInfo.CurrentLogonUser);

            // "1=1" lets each optional filter be appended with " and ..." whether or not an
            // earlier one was added.
            string condition = " 1=1 ";

            // An empty box adds no clause, so leaving both boxes blank lists every holder of the
            // product.
            if(!lib.util.Library.isEmpty(txtCacc.Text))
            {
                condition +=" and c.client_acc_code like @client_acc_code ";
                // A trailing % makes this a prefix match, so "AB" finds "AB1" and "ABC" but not
                // "XAB".
                pr.addParameter("client_acc_code",txtCacc.Text+"%");
            }

            if(!lib.util.Library.isEmpty(txtName.Text))
            {
                condition +=" and c.name like @name ";
                // Both filters are joined with "and". With account "AB" and name "Ch", the
                // condition becomes " 1=1 and c.client_acc_code like @client_acc_code and c.name
                // like @name ", so a row must match both prefixes.
                pr.addParameter("name",txtName.Text+"%");
            }

            SqlParameterRow spr = new SqlParameterRow();
            // Only the fixed clause text is spliced into the SQL; the user's values travel as
            // bound parameters.
            spr.addSqlReplaceParameter("condition",condition);


            // Runs the stored statement keyed "ViewProductPositionEnquiry.Get", with the bound
            // values in pr and the spliced condition text in spr.
            DataTable dt = lib.info.ClientInfo.CurrentDBEngine.retrieveTable("ViewProductPositionEnquiry.Get",pr,spr);
        
            // Renamed so that Merge targets the grid's bound table and does not add a new table to
            // the data set.
            dt.TableName = tableData.TableName;
                        
            // Cleared first so rows from the previous search do not persist, since Merge would
            // keep them.
            tableData.Clear();
            // Merge adds columns missing from tableData, such as exchange_code and product_code,
            // which the row double click reads.
            dataSet.Merge(dt);
    
    
        }

        private void taskClear_ActionPerformed(object sender, System.EventArgs e)
        {
            // The exchange selection is left as it was, so the next product code is still resolved
            // against the same exchange.
            tableData.Clear();
            txtProductCode.clearText();
            txtCacc.Text = null;
            txtName.Text = null;
            // Unlike setDefaultFocus, this does not select text, because the product box has just
            // been cleared.
            lib.util.ClientLib.setFocus(this,txtProductCode);
        }

    }
}
