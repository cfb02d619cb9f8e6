/*
 * The view feeds a two-step query. initializeUI stores the exchange and server date in comboCat's
 * lookup parameters and preloads default products. After that, a new exchange updates those
 * parameters, clears and reloads the categories, and reloads the defaults. Picking a category
 * fetches its products into tableData, which gridData displays. OK, Enter and double click all go
 * through exit, which closes the host form with OK only when a row is selected; showLookup then
 * reads that row.
 */
namespace obmeno
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using lib.data;
using lib.info;
using lib.ui.control;
using lib.ui.events;
using lib.util;
using obmeno.info;

/// <summary>
/// Lookup view for futures products: the user picks an exchange, then a category, and the grid
/// lists that category's products; showLookup returns the chosen row or null.
/// </summary>
public class ViewLookupProductFutures : UIView
{
	private UIGrid gridData;
	private System.Data.DataSet dataSet;
	/// <summary>
	/// The only table in dataSet and the grid's data source; retrieveProduct clears and refills it
	/// rather than replacing it.
	/// </summary>
	private System.Data.DataTable tableData;
	private System.Data.DataColumn dataColumn1;
	private System.Data.DataColumn dataColumn2;
	private lib.ui.control.UIGridColumnStyle gsCode;
	private lib.ui.control.UIGridColumnStyle gsName;
	private lib.ui.control.UICombo comboCat;
	private lib.ui.control.UIButton btnCancel;
	private lib.ui.control.UIButton btnOK;
	protected obmeno.control.TextBoxExchange txtExchange;
	private lib.ui.control.UILabel uiLabel1;
	private lib.ui.control.UILabel uiLabel2;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public ViewLookupProductFutures()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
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
		Janus.Windows.GridEX.GridEXLayout comboCat_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
		Janus.Windows.GridEX.GridEXLayout gridData_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
		this.comboCat = new lib.ui.control.UICombo();
		this.gridData = new lib.ui.control.UIGrid();
		this.tableData = new System.Data.DataTable();
		this.dataColumn1 = new System.Data.DataColumn();
		this.dataColumn2 = new System.Data.DataColumn();
		this.gsCode = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
		this.dataSet = new System.Data.DataSet();
		this.btnCancel = new lib.ui.control.UIButton();
		this.btnOK = new lib.ui.control.UIButton();
		Janus.Windows.GridEX.GridEXLayout txtExchange_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
		this.txtExchange = new obmeno.control.TextBoxExchange();
		this.uiLabel1 = new lib.ui.control.UILabel();
		this.uiLabel2 = new lib.ui.control.UILabel();
		((System.ComponentModel.ISupportInitialize)(this.gridData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
		this.SuspendLayout();
		// 
		// comboCat
		// 
		this.comboCat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.comboCat.BackColor = System.Drawing.SystemColors.Window;
		this.comboCat.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
		comboCat_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
			" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
			"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
			"ridEXLayoutData>";
		this.comboCat.DesignTimeLayout = comboCat_DesignTimeLayout;
		this.comboCat.DisplayMember = "";
		this.comboCat.ForeColor = System.Drawing.SystemColors.WindowText;
		this.comboCat.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
		this.comboCat.Location = new System.Drawing.Point(76, 36);
		this.comboCat.lookupKey = "PRO_EXCH_INFO_1";
		this.comboCat.Name = "comboCat";
		this.comboCat.Size = new System.Drawing.Size(388, 20);
		this.comboCat.TabIndex = 3;
		this.comboCat.ValueMember = "";
		this.comboCat.ValueChanged += new System.EventHandler(this.comboCat_ValueChanged);
		this.comboCat.LookupValueChanged += new lib.ui.events.LookupValueChangedEventHandler(this.comboCat_LookupValueChanged);
		// 
		// gridData
		// 
		this.gridData.AcceptsEscape = false;
		this.gridData.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Lavender;
		this.gridData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.gridData.DataSource = this.tableData;
		gridData_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>product</Caption><Columns Collection=\"true\">" +
			"<Column0 ID=\"product_code\"><Caption>product_code</Caption><DataMember>product_code" +
			"</DataMember><Key>product_code</Key><Position>0</Position><Width>124</Width></Colum" +
			"n0><Column1 ID=\"name\"><Caption>name</Caption><DataMember>name</DataMember><Key>na" +
			"me</Key><Position>1</Position><Width>303</Width></Column1></Columns><GroupCondition" +
			" ID=\"\" /><Key>product</Key></RootTable></GridEXLayoutData>";
		this.gridData.DesignTimeLayout = gridData_DesignTimeLayout;
		this.gridData.gridAttribute.allowAddNew = false;
		this.gridData.gridAttribute.allowDelete = false;
		this.gridData.gridAttribute.allowEdit = false;
		this.gridData.gridAttribute.cellSelectionMode = lib.ui.control.UIGridCellSelectionMode.RowMode;
		this.gridData.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																									this.gsCode,
																									this.gsName});
		this.gridData.Location = new System.Drawing.Point(8, 60);
		this.gridData.Name = "gridData";
		this.gridData.Size = new System.Drawing.Size(456, 188);
		this.gridData.TabIndex = 4;
		this.gridData.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridData_RowClick);
		this.gridData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridData_KeyDown);
		// 
		// tableData
		// 
		this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
																		 this.dataColumn1,
																		 this.dataColumn2});
		this.tableData.TableName = "product";
		// 
		// dataColumn1
		// 
		this.dataColumn1.ColumnName = "product_code";
		// 
		// dataColumn2
		// 
		this.dataColumn2.ColumnName = "name";
		// 
		// gsCode
		// 
		this.gsCode.headerText = "=Code";
		this.gsCode.key = "product_code";
		// 
		// gsName
		// 
		this.gsName.headerText = "=Name";
		this.gsName.key = "name";
		// 
		// dataSet
		// 
		this.dataSet.DataSetName = "NewDataSet";
		this.dataSet.Locale = new System.Globalization.CultureInfo("zh-HK");
		this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																	 this.tableData});
		// 
		// btnCancel
		// 
		this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnCancel.imageSize = new System.Drawing.Size(24, 24);
		this.btnCancel.Location = new System.Drawing.Point(388, 252);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(75, 28);
		this.btnCancel.TabIndex = 5;
		this.btnCancel.Text = "=Btn.Cancel";
		this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		// 
		// btnOK
		// 
		this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.btnOK.imageSize = new System.Drawing.Size(24, 24);
		this.btnOK.Location = new System.Drawing.Point(308, 252);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new System.Drawing.Size(75, 28);
		this.btnOK.TabIndex = 6;
		this.btnOK.Text = "=Btn.OK";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// txtExchange
		// 
		this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
		this.txtExchange.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
		this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
		txtExchange_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable><WatermarkImage" +
			" /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupB" +
			"yBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection></G" +
			"ridEXLayoutData>";
		this.txtExchange.DesignTimeLayout = txtExchange_DesignTimeLayout;
		this.txtExchange.DisplayMember = "";
		this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
		this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Center;
		this.txtExchange.Location = new System.Drawing.Point(76, 8);
		this.txtExchange.Name = "txtExchange";
		this.txtExchange.setDefaultExchange = false;
		this.txtExchange.Size = new System.Drawing.Size(75, 20);
		this.txtExchange.TabIndex = 7;
		this.txtExchange.TabStop = false;
		this.txtExchange.ValueMember = "";
		this.txtExchange.ValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
		// 
		// uiLabel1
		// 
		this.uiLabel1.Location = new System.Drawing.Point(8, 8);
		this.uiLabel1.Name = "uiLabel1";
		this.uiLabel1.Size = new System.Drawing.Size(64, 23);
		this.uiLabel1.TabIndex = 8;
		this.uiLabel1.Text = "=Exchange";
		// 
		// uiLabel2
		// 
		this.uiLabel2.Location = new System.Drawing.Point(8, 32);
		this.uiLabel2.Name = "uiLabel2";
		this.uiLabel2.Size = new System.Drawing.Size(64, 23);
		this.uiLabel2.TabIndex = 9;
		this.uiLabel2.Text = "=Type";
		// 
		// ViewLookupProductFutures
		// 
		this.Controls.Add(this.uiLabel2);
		this.Controls.Add(this.uiLabel1);
		this.Controls.Add(this.txtExchange);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.gridData);
		this.Controls.Add(this.comboCat);
		this.Name = "ViewLookupProductFutures";
		this.Size = new System.Drawing.Size(472, 288);
		this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewLookupProductFutures_FormKeyDown);
		((System.ComponentModel.ISupportInitialize)(this.gridData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion

	/// <summary>
	/// The category combo's lookup parameter must be set before the default list loads, because
	/// txtExchange_ValueChanged only refreshes when lookupParameter is non-null.
	/// </summary>
	public override void initializeUI()
	{
		// This same row object is later updated in place by txtExchange_ValueChanged, so the combo
		// keeps the current exchange without a new parameter row.
		ParameterRow param = new ParameterRow();
		param.addParameter("exchange_code", (string) txtExchange.Value);
		param.addParameter("today", ClientLib.getServerSysDate());
		comboCat.lookupParameter = param;

		retrieveDefaultProducts();

		base.initializeUI();
	}

	private void comboCat_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
	{
	}

	/// <summary>
	/// Returns the grid's selected row only when the dialog closes with OK; Cancel or Escape gives
	/// null.
	/// </summary>
	public DataRow showLookup(object a_control)
	{
		// Returns once btnCancel_Click or exit sets DialogResult on the containing form.
		DialogResult result = ShowDialog(ClientLib.findForm(a_control as Control));
		if (result == DialogResult.OK)
		{
			// exit only sets OK when a row is selected, so this normally returns a row.
			return gridData.getSelectedRow();
		}
		return null;
	}

	private void btnCancel_Click(object sender, System.EventArgs e)
	{
		FindForm().DialogResult = DialogResult.Cancel;
	}

	private void retrieveProduct(string a_exchange, string a_exch_info_1)
	{
		ParameterRow param = new ParameterRow();
		param.addParameter("exchange_code", a_exchange);
		param.addParameter("exch_info_1", a_exch_info_1);
		param.addParameter("today", ClientLib.getServerSysDate());

		// The query takes exchange, category and server date.
		DataTable aTable = ClientInfo.CurrentDBEngine.retrieveTable("ViewLookupProductFutures.GetProduct", param);
		// Merge matches tables by name, so the retrieved table must take the name "product" to
		// fill tableData rather than add a second table.
		aTable.TableName = tableData.TableName;

		// Clear first so rows from the previous category do not remain alongside the new ones.
		tableData.Clear();
		dataSet.Merge(aTable);
	}

	private void comboCat_ValueChanged(object sender, System.EventArgs e)
	{
		try
		{
			// The wait cursor is restored in finally even when retrieval throws.
			Cursor.Current = Cursors.WaitCursor;

			// This is null after txtExchange_ValueChanged sets the combo to null, so clearing the
			// category does not start a query.
			DataRow aCat = comboCat.findSelectedRow();
			if (aCat != null)
			{
				// load the product of the category
				retrieveProduct((string) txtExchange.Value, aCat["exch_info_1"].ToString());
			}
		}
		catch (Exception err)
		{
			ClientLib.errHandle(this, err);
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}

	private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		// Only a double click confirms; a single click just selects the row.
		if (e.Clicks > 1)
		{
			exit();
		}
	}

	private void gridData_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
		{
			// Marked handled so the grid does not also act on Enter.
			e.Handled = true;
			exit();
		}
	}

	private void btnOK_Click(object sender, System.EventArgs e)
	{
		exit();
	}

	/// <summary>
	/// Shared by double click, Enter and OK. The dialog stays open and a message is shown when no
	/// row is selected.
	/// </summary>
	private void exit()
	{
		try
		{
			Cursor.Current = Cursors.WaitCursor;

			if (gridData.getSelectedRow() == null)
			{
				// The dialog stays open so the user can pick a row.
				ClientLib.showMessage(this, ClientInfo.msg("Error.NoRowSelected"));
			}
			else
			{
				FindForm().DialogResult = DialogResult.OK;
			}
		}
		catch (Exception err)
		{
			ClientLib.errHandle(this, err);
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}

	private void ViewLookupProductFutures_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			e.Handled = true;
			// Escape reuses btnCancel_Click, so both paths close the form with Cancel in the same
			// way.
			btnCancel.PerformClick();
		}
	}

	public void setExchange(string a_exchange)
	{
		// initializeUI reads this value into the category parameters, so a call made before it
		// sets the exchange for the first load.
		txtExchange.Value = a_exchange;
	}

	private void txtExchange_ValueChanged(object sender, System.EventArgs e)
	{
		string exchange = (string) txtExchange.Value;
		// lookupParameter is null until initializeUI runs, so an exchange set before then triggers
		// no reload here.
		if (comboCat.lookupParameter != null)
		{
			comboCat.lookupParameter.addParameter("exchange_code", exchange);
			// The old category may not exist on the new exchange, so it is cleared before the list
			// is reloaded.
			comboCat.Value = null;
			// The same lookup key is reloaded with the updated exchange parameter.
			comboCat.initLookup(comboCat.lookupKey, null);

			retrieveDefaultProducts();
		}
	}

	/**
	 * Retrieve the default list
	 */
	private void retrieveDefaultProducts()
	{
		string exchange = (string) txtExchange.Value;
		// Only HKF has a default category to preload; any other exchange starts with an empty grid
		// until a category is picked.
		if (exchange == "HKF")
		{
			// The category is passed as exch_info_1, the same field comboCat_ValueChanged takes
			// from the selected category row.
			retrieveProduct(exchange, "HSI Futures");
		}
		else
		{
			// Clearing the table empties the grid, so no products from the previous exchange
			// remain.
			tableData.Clear();
		}
	}
}
}
