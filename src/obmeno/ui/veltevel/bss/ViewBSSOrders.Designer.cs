namespace obmeno.ui.veltevel.bss
{
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using lib.ui.control;
	using obmeno.control;
	using obmeno.ui.veltevel.control;

	// ======================================================================================================
	// ClassName	: ViewBSSOrders (designer half)
	// Description	: The controls of the BSS order screen: the gateway and broker, the bulk cancel filter,
	//				  the enquiry filter and the order activity grid with its Next page button.
	// ======================================================================================================
	public partial class ViewBSSOrders
	{
		#region Designer generated code
		private void InitializeComponent()
		{
			this.uiLabel1 = new UILabel();
			this.uiLabel2 = new UILabel();
			this.uiLabel3 = new UILabel();
			this.uiLabel4 = new UILabel();
			this.uiLabel5 = new UILabel();
			this.uiLabel6 = new UILabel();
			this.uiLabel7 = new UILabel();
			this.uiLabel9 = new UILabel();
			this.uiLabel10 = new UILabel();
			this.txtOG = new ComboOG();
			this.txtBroker = new UITextBox();
			this.uiGroupBox1 = new UIGroupBox();
			this.txtMarket = new UITextBox();
			this.txtStock = new UITextBox();
			this.txtSide = new UITextBox();
			this.btnBulkCancel = new UIButton();
			this.uiGroupBox2 = new UIGroupBox();
			this.txtEnqMarket = new UITextBox();
			this.txtEnqStock = new UITextBox();
			this.txtEnqPrice = new TextBoxPrice();
			this.txtEnqTime = new UITextBox();
			this.btnRetrieve = new UIButton();
			this.btnNext = new UIButton();
			this.uiGrid1 = new UIGrid();
			this.dataSet = new DataSet();
			this.tableActivity = new DataTable();
			this.dataColumn1 = new DataColumn("time");
			this.dataColumn2 = new DataColumn("order_operation");
			this.dataColumn3 = new DataColumn("order_side");
			this.dataColumn4 = new DataColumn("scty_code");
			this.dataColumn5 = new DataColumn("order_type");
			this.dataColumn6 = new DataColumn("order_price");
			this.dataColumn7 = new DataColumn("log_qty");
			this.dataColumn8 = new DataColumn("log_operation_text");
			this.dataColumn9 = new DataColumn("broker_comment");
			this.uiGroupBox1.SuspendLayout();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.tableActivity.TableName = "activity";
			this.tableActivity.Columns.AddRange(new DataColumn[] {
				this.dataColumn1, this.dataColumn2, this.dataColumn3, this.dataColumn4, this.dataColumn5,
				this.dataColumn6, this.dataColumn7, this.dataColumn8, this.dataColumn9});
			this.dataSet.DataSetName = "dataSet";
			this.dataSet.Tables.Add(this.tableActivity);
			// 
			// OG and broker
			// 
			this.uiLabel1.Text = "OG";
			this.uiLabel1.Location = new Point(8, 11);
			this.uiLabel1.Size = new Size(60, 20);
			this.txtOG.Name = "txtOG";
			this.txtOG.Location = new Point(72, 8);
			this.txtOG.Size = new Size(100, 21);
			this.uiLabel4.Text = "Broker";
			this.uiLabel4.Location = new Point(190, 11);
			this.uiLabel4.Size = new Size(60, 20);
			this.txtBroker.Name = "txtBroker";
			this.txtBroker.Location = new Point(254, 8);
			this.txtBroker.Size = new Size(80, 21);
			// 
			// uiGroupBox1: bulk cancel
			// 
			this.uiGroupBox1.Text = "Bulk Cancel";
			this.uiGroupBox1.Location = new Point(8, 36);
			this.uiGroupBox1.Size = new Size(640, 50);
			this.uiLabel2.Text = "Market";
			this.uiLabel2.Location = new Point(8, 21);
			this.uiLabel2.Size = new Size(50, 20);
			this.txtMarket.Name = "txtMarket";
			this.txtMarket.Location = new Point(60, 18);
			this.txtMarket.Size = new Size(70, 21);
			this.uiLabel10.Text = "Stock";
			this.uiLabel10.Location = new Point(140, 21);
			this.uiLabel10.Size = new Size(50, 20);
			this.txtStock.Name = "txtStock";
			this.txtStock.Location = new Point(192, 18);
			this.txtStock.Size = new Size(80, 21);
			this.uiLabel9.Text = "Side";
			this.uiLabel9.Location = new Point(282, 21);
			this.uiLabel9.Size = new Size(40, 20);
			this.txtSide.Name = "txtSide";
			this.txtSide.Location = new Point(324, 18);
			this.txtSide.Size = new Size(40, 21);
			this.btnBulkCancel.Name = "btnBulkCancel";
			this.btnBulkCancel.Text = "Bulk Cancel";
			this.btnBulkCancel.Location = new Point(380, 16);
			this.btnBulkCancel.Size = new Size(90, 24);
			this.btnBulkCancel.Click += new System.EventHandler(this.btnBulkCancel_Click);
			this.uiGroupBox1.Controls.AddRange(new Control[] {
				this.uiLabel2, this.txtMarket, this.uiLabel10, this.txtStock, this.uiLabel9, this.txtSide, this.btnBulkCancel});
			// 
			// uiGroupBox2: enquiry
			// 
			this.uiGroupBox2.Text = "Enquiry";
			this.uiGroupBox2.Location = new Point(8, 92);
			this.uiGroupBox2.Size = new Size(640, 50);
			this.uiLabel5.Text = "Market";
			this.uiLabel5.Location = new Point(8, 21);
			this.uiLabel5.Size = new Size(50, 20);
			this.txtEnqMarket.Name = "txtEnqMarket";
			this.txtEnqMarket.Location = new Point(60, 18);
			this.txtEnqMarket.Size = new Size(70, 21);
			this.uiLabel6.Text = "Stock";
			this.uiLabel6.Location = new Point(140, 21);
			this.uiLabel6.Size = new Size(50, 20);
			this.txtEnqStock.Name = "txtEnqStock";
			this.txtEnqStock.Location = new Point(192, 18);
			this.txtEnqStock.Size = new Size(80, 21);
			this.uiLabel3.Text = "Price";
			this.uiLabel3.Location = new Point(282, 21);
			this.uiLabel3.Size = new Size(40, 20);
			this.txtEnqPrice.Name = "txtEnqPrice";
			this.txtEnqPrice.Location = new Point(324, 18);
			this.txtEnqPrice.Size = new Size(80, 21);
			this.uiLabel7.Text = "Type";
			this.uiLabel7.Location = new Point(412, 21);
			this.uiLabel7.Size = new Size(40, 20);
			this.txtEnqTime.Name = "txtEnqTime";
			this.txtEnqTime.Location = new Point(454, 18);
			this.txtEnqTime.Size = new Size(40, 21);
			this.btnRetrieve.Name = "btnRetrieve";
			this.btnRetrieve.Text = "Retrieve";
			this.btnRetrieve.Location = new Point(504, 16);
			this.btnRetrieve.Size = new Size(60, 24);
			this.btnRetrieve.Click += new System.EventHandler(this.btnRetrieve_Click);
			this.btnNext.Name = "btnNext";
			this.btnNext.Text = "Next";
			this.btnNext.Enabled = false;
			this.btnNext.Location = new Point(570, 16);
			this.btnNext.Size = new Size(60, 24);
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			this.uiGroupBox2.Controls.AddRange(new Control[] {
				this.uiLabel5, this.txtEnqMarket, this.uiLabel6, this.txtEnqStock, this.uiLabel3, this.txtEnqPrice,
				this.uiLabel7, this.txtEnqTime, this.btnRetrieve, this.btnNext});
			// 
			// uiGrid1
			// 
			this.uiGrid1.Name = "uiGrid1";
			this.uiGrid1.Location = new Point(8, 148);
			this.uiGrid1.Size = new Size(640, 260);
			this.uiGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.uiGrid1.DataSource = this.tableActivity;
			// 
			// ViewBSSOrders
			// 
			this.Controls.AddRange(new Control[] {
				this.uiLabel1, this.txtOG, this.uiLabel4, this.txtBroker, this.uiGroupBox1, this.uiGroupBox2, this.uiGrid1});
			this.Name = "ViewBSSOrders";
			this.Size = new Size(660, 420);
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
