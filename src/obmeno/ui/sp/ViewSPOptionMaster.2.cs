/*
 * Shows an option chain for one product group and contract month: one row per strike, with call
 * columns left of a central strike column and put columns right of it, and the same-month future
 * pinned as a top row. btnSelect_Click fills the month list and calls refreshOptionItems, which
 * builds rows from the cached product tree, unregisters the old products from receiver and
 * registers the new ids. A one-row gridHeader labels the call, center and put spans. Its widths
 * follow the main grid's visible column widths, and its scroll position follows the main grid's
 * horizontal scroll. adjustCenter scrolls the strike column to the middle and is rerun after
 * anything that changes widths or which columns are visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Dapfor.Net.Ui;
using lib.ui.form;
using lib.ui.appform;
using lib.ui.splitform;
using lib.ui.control;
using lib.util;
using lib.info;
using lib.exception;
using mts.sp;
using obmeno.info;


namespace obmeno.ui.sp {


/**
 * View for SP & Underlying option master
 */
public class ViewSPOptionMaster : ViewPriceQuote, obmeno.ui.sp.IViewSP {
	private ViewSPSelectProduct viewSelectProduct;
	/// <summary>
	/// Maps each call or put product id to its strike row, so the call and put ids of one strike
	/// share one row object; replaced wholesale on each refresh and never holds the future's id.
	/// </summary>
	private Dictionary<string, OptionCalnoDorer> rowsData = new Dictionary<string, OptionCalnoDorer>();
	/// <summary>
	/// Both are set only at the end of refreshOptionItems, so they stay null until the first
	/// selection and a month change does nothing before then.
	/// </summary>
	private string selectedExchange, selectedProductGroup;
	private Color strikeBackColor = Color.FromArgb(192, 220, 192);
	private Color underlyingBackColor = Color.FromArgb(166, 202, 240);


	public ViewSPOptionMaster() {
		InitializeComponent();
	}


	public override void initializeUI() {
		base.initializeUI();

		contextMenu.initializeUI();
		grid.ContextMenu = contextMenu;

		SPUtil.initGrid(grid);
		grid.setColumnsPadding(new Padding(1, 2, 2, 2));


		// Columns cannot be moved, so the order stays all _c columns, then strike, then all _p
		// columns; adjustHeaderColumns sums widths by suffix and relies on that order for the
		// header spans to line up.
		foreach (Column col in grid.Headers[0].Columns) {
			col.Movable = false;
		}

		foreach (Column col in gridHeader.Headers[0].Columns) {
			col.Movable = false;
			col.Resizable = false;
			col.Appearance.CaptionTextAlignment = ContentAlignment.MiddleCenter;
		}


		adjustHeaderColumns();


		// gridHeader is built with noScrollBar, so this handler is the only thing that scrolls it
		// in step with the grid.
		grid.ScrollManager.HorizontalScrollChanged += gridScrollManager_HorizontalScrollChanged;

		adjustCenter();

		refreshScreenSetting();
	}


	// called after initializeUI() & changes of strike prices
	private void adjustCenter() {
		// Adjust column width for center panel to be autowidth
		grid.Headers[0].AdjustColumns(true, true);

		// Example: page 400 px wide, strike at offset 600 and 60 wide gives scroll = 600 - (400 -
		// 60) / 2 = 430. With strike at offset 100, scroll is -70, and the position is left
		// unchanged. If strike is hidden, left and center_w stay 0 and the result is not positive
		// either.
		int page_w = grid.ScrollManager.HorizontalPageSize;
		int left = 0;
		int offset = 0;
		int center_w = 0;
		foreach (Column col in grid.Headers[0].VisibleColumns) {
			if (col.Id == "strike") {
				center_w = col.Width;
				left = offset;
			}
			offset += col.Width;
		}
		int scroll = left - (page_w - center_w) / 2;
		debugOut("page_w=" + page_w + ",left=" + left + ",strike=" + center_w + ",scroll=" + scroll);

		if(scroll > 0)
		{
			grid.ScrollManager.HorizontalPosition = scroll;
		}
	}

	/// <summary>
	/// Exceptions are routed to Library.errHandle instead of escaping the paint event, and a
	/// focused cell always gets white text on top of any column colour.
	/// </summary>
	private void grid_PaintCell(object sender, PaintCellEventArgs e) {
		if (e.Cell.Column != null) {
			try {
				OptionCalnoDorer row = e.Cell.Row == null ? null : (OptionCalnoDorer)e.Cell.Row.DataObject;

				if (e.Cell.Focused) {
					e.Appearance.ForeColor = Color.White;
				}

				if (row != null) {
					switch (e.Cell.Column.Id) {
					case "strike":
						e.Appearance.BackColor = strikeBackColor;
						break;
					case "bid_c":
					case "bid_p":
					case "bid_v_c":
					case "bid_v_p":
					case "bid_vol_c":
					case "bid_vol_p":
						e.Appearance.ForeColor = SPUtil.UserBidColor;
						break;
					case "ask_c":
					case "ask_p":
					case "ask_v_c":
					case "ask_v_p":
					case "ask_vol_c":
					case "ask_vol_p":
						e.Appearance.ForeColor = SPUtil.UserAskColor;
						break;
					}

					// The future row built in refreshOptionItems has no put id and carries its
					// product code as the strike text, so its put-side cells get
					// underlyingBackColor when that text converts to 0.
					if (e.Cell.Column.Id.EndsWith("_p")
						&& Library.isEmpty(row.putProductId) && Library.toInt(row.strike) == 0) {
						e.Appearance.BackColor = underlyingBackColor;
					}
				}
			}
			catch (Exception ex) {
				Library.errHandle(this, ex);
			}
		}
	}


	/// <summary>
	/// Rebuilds the whole grid for one month; only ProductMonth nodes whose contract_month equals
	/// a_month are used.
	/// </summary>
	private void refreshOptionItems(string a_exchange, string a_product_group, string a_month) {
		debugOut("retrieve options " + a_exchange + ":" + a_product_group + " " + a_month);

		txtSeries.Text =  MTSClientInfo.getProductGroupName(a_exchange, a_product_group) + " " + a_month;

		ProductTreeNode product_group_node = ViewSPSelectProductTree.findProductGroupNode(a_exchange, a_product_group);
		List<ProductTreeNode> all_products = ViewSPSelectProductTree.getCachedProductGroupNode(product_group_node).getAllChildNodes();

		// SortedList keyed by decimal strike yields rows in ascending strike order. Example: nodes
		// 100 C, 100 P and 110 C give two rows: 100 with both ids and 110 with a call id only.
		SortedList<decimal, OptionCalnoDorer> strikeMap = new SortedList<decimal, OptionCalnoDorer>();
		Dictionary<string, OptionCalnoDorer> rowMap = new Dictionary<string, OptionCalnoDorer>();
		DataRow futNode = null;
		foreach (ProductTreeNode t in all_products) {
			if (t.type != NodeType.ProductMonth) {
				continue;
			}

			string t_month = t.productRow["contract_month"].ToString();
			string t_product_type = t.productRow["product_type"].ToString();
			string t_product_sub_type = t.productRow["product_sub_type"].ToString();
			decimal t_strike = Library.toDecimal(t.productRow["strike_price"]);

			if (t_product_type == "OPT") {
				if (t_month != a_month) {
					continue;
				}

				OptionCalnoDorer row = null;
				strikeMap.TryGetValue(t_strike, out row);
				if (row == null) {
					// The row is created before the sub type is checked, so a sub type other than
					// C or P still gives a strike row, but no id is registered for it.
					row = new OptionCalnoDorer(t_strike.ToString());
					strikeMap[t_strike] = row;
				}

				string product_id = t.productRow["product_id"].ToString();
				if (t_product_sub_type == "C") {
					row.setCallProductId(t.productRow);
					rowMap[product_id] = row;
				}
				else if (t_product_sub_type == "P") {
					row.setPutProductId(t.productRow);
					rowMap[product_id] = row;
				}
			}
			else if (t_product_type == "FUT") {
				if (t_month != a_month) {
					continue;
				}

				// If several FUT nodes match the month, the last one visited becomes the
				// underlying.
				futNode = t.productRow;
			}
		}


		// Old subscriptions and rows are dropped before the new set is built, so the grid and the
		// receiver only hold products of this month.
		receiver.unregisterAllProducts();
		grid.Rows.Clear();

		List<string> allProductId = new List<string>();

		// underlying
		if (futNode != null) {
			OptionCalnoDorer row = new OptionCalnoDorer(futNode["product_code"].ToString());
			string product_id = futNode["product_id"].ToString();
			row.setCallProductId(futNode);
			// Docked at the top, so the future stays above the strike rows.
			grid.Rows.Add(row).Dock = RowDockStyle.Top;
			allProductId.Add(product_id);
		}

		// strike price
		rowsData = rowMap;

		foreach (OptionCalnoDorer row in strikeMap.Values) {
			grid.Rows.Add(row);

			if (row.callProductId != null) {
				allProductId.Add(row.callProductId);
			}
			if (row.putProductId != null) {
				allProductId.Add(row.putProductId);
			}
		}

		// One registration call covers the future id first, then for each strike its call id and
		// then its put id.
		receiver.registerProductId(allProductId.ToArray());

		selectedExchange = a_exchange;
		selectedProductGroup = a_product_group;

		// Recentres because new rows can change the width of the strike column.
		adjustCenter();

		// Adjust window title
		if (FindForm() != null && futNode != null) {
			// The contract size is formatted with up to ten decimals and no trailing zeros, e.g.
			// 50.00 shows as "50" and 0.5 as "0.5"; the title is only changed when a future
			// exists.
			FindForm().Text = Text + " - " + futNode["product_code"] + " (" + txtSeries.Text +  ") - " + ClientInfo.msg("ContractSize") + " " + Library.toDecimal(futNode["contract_size"]).ToString("0.##########");
		}
	}


	private void btnSelect_Click(object sender, EventArgs e) {
		// The dialog is created once and reused on later clicks.
		if (viewSelectProduct == null) {
			viewSelectProduct = new ViewSPSelectProduct();
		}
		viewSelectProduct.optionMonthTreeMode = true;
		if (viewSelectProduct.ShowDialog(this) == DialogResult.OK) {
			ProductTreeNode selNode = viewSelectProduct.findSelectedTreeNode();
			if (selNode != null) {
				string select_month = selNode.Text;
				List<ProductTreeNode> all_products = ViewSPSelectProductTree.getCachedProductGroupNode(selNode).getAllChildNodes();

				// extract months
				SortedList<string, string> monthMap = new SortedList<string, string>();
				foreach (ProductTreeNode t in all_products) {
					if (t.type != NodeType.ProductMonth) {
						continue;
					}

					string t_month = t.productRow["contract_month"].ToString();
					string t_product_type = t.productRow["product_type"].ToString();
					if (t_product_type == "OPT") {
						monthMap[t_month] = t_month;
					}
				}


				// produce month item list
				txtMonth.Items.Clear();
				int sel_index = -1;
				foreach (string mth in monthMap.Keys) {
					txtMonth.Items.Add(mth);
					if (select_month == mth) {
						sel_index = txtMonth.Items.Count - 1;
					}
				}
				if (sel_index >= 0) {
					// Setting SelectedIndex raises txtMonth_SelectedIndexChanged, which uses the
					// exchange and group stored by the previous refresh; the call below then
					// refreshes with the selected node's exchange and group.
					txtMonth.SelectedIndex = sel_index;
				}

				// refresh screen
				refreshOptionItems(selNode.exchange, selNode.product_group, select_month);
			}
		}
	}


	private void debugOut(object a_msg, params object[] a_param) {
		Library.debugOut(this, a_msg, a_param);
	}


	/// <summary>
	/// Shows a wait cursor while refreshing and restores it in finally even if the refresh fails.
	/// </summary>
	private void txtMonth_SelectedIndexChanged(object sender, EventArgs e) {
		try {
			Cursor.Current = Cursors.WaitCursor;

			if (!Library.isEmpty(selectedExchange) && !Library.isEmpty(selectedProductGroup)) {
				refreshOptionItems(selectedExchange, selectedProductGroup, txtMonth.Text);
			}
		}
		catch (Exception ex) {
			ClientLib.errHandle(this, ex);
		}
		finally {
			Cursor.Current = Cursors.Default;
		}
	}


	// determine product by focused column (call or put side of center)
	private DataRow getCurrentProduct() {
		if (grid.FocusedRow != null && grid.Headers[0].FocusedColumn != null) {
			try {
				OptionCalnoDorer row = grid.FocusedRow.DataObject as OptionCalnoDorer;
				if (row != null) {
					string column_id = grid.Headers[0].FocusedColumn.Id;
					if (column_id.EndsWith("_c") && !Library.isEmpty(row.callProductId)) {
						return MTSClientInfo.getProductById(row.callProductId);
					}
					else if (column_id.EndsWith("_p") && !Library.isEmpty(row.putProductId)) {
						return MTSClientInfo.getProductById(row.putProductId);
					}
				}
			}
			catch (Exception) {
			}
		}

		return null;
	}

	private void grid_MouseClick(object sender, MouseEventArgs e) {
		handleMouseClick(e);
	}

	private void grid_MouseDoubleClick(object sender, MouseEventArgs e) {
		handleMouseClick(e);
	}

	private void showProductName() {
		DataRow selectedProduct = getCurrentProduct();
		// Shows an empty label when no product is resolved; otherwise it shows the product code
		// followed by its group name in parentheses.
		lblName.Text = (selectedProduct == null ? string.Empty : selectedProduct["product_code"]
			+ " (" + MTSClientInfo.getProductNameFromProductGroup(selectedProduct) + ")");
	}



	private void gridScrollManager_HorizontalScrollChanged(object sender, ScrollChangeEventArgs e) {
		gridHeader.ScrollManager.HorizontalPosition = e.NewPosition;
	}


	// call / center / put
	private void grid_ColumnWidthChanged(object sender, GridColumnEventArgs e) {
		try {
			adjustHeaderColumns();
		}
		catch (Exception ex) {
			Library.errHandle(this, ex);
		}
	}


	/// <summary>
	/// Hidden columns are not counted because only VisibleColumns is summed. Example: three visible
	/// call columns of 60 give a call span of 180, and strike 60 gives a center of 60.
	/// </summary>
	private void adjustHeaderColumns() {
		int left = 0;
		int right = 0;
		foreach (Column col in this.grid.Headers[0].VisibleColumns) {
			if (col.Id == "strike") {
				this.gridHeader.Headers[0]["center"].Width = col.Width;
			}
			if (col.Id.EndsWith("_c")) {
				left += col.Width;
			}
			else if (col.Id.EndsWith("_p")) {
				right += col.Width;
			}
		}

		this.gridHeader.Headers[0]["call"].Width = left;
		this.gridHeader.Headers[0]["put"].Width = right;
	}


	/// <summary>
	/// Clicking the center header cell recentres on the strike column; clicks on call or put do
	/// nothing.
	/// </summary>
	private void gridHeader_MouseClick(object sender, MouseEventArgs e) {
		try {
			Column col = gridHeader.HitTests.ColumnTest(e.Location);
			if (col != null) {
				if (col.Id == "center") {
					adjustCenter();
				}
			}
		}
		catch (Exception ex) {
			ClientLib.errHandle(this, ex);
		}
	}



	private void btnQuoteRequest_Click(object sender, EventArgs e) {
		DataRow selectedProduct = getCurrentProduct();
		if (selectedProduct == null) {
			// Raised when no call or put cell is focused, so no dialog is opened.
			throw new AppException("Error.NotFound", "=Product");
		}

		ViewSPQuoteRequest quote_request = new ViewSPQuoteRequest();
		quote_request.setProduct(selectedProduct["product_code"].ToString());
		quote_request.ShowDialog(this);
	}


	/// <summary>
	/// Mouse clicks, double clicks and key presses all refresh lblName from the focused cell.
	/// </summary>
	private void handleMouseClick(MouseEventArgs e) {
		try {
			showProductName();
		}
		catch (Exception ex) {
			ClientLib.errHandle(this, ex);
		}
	}


	private void grid_KeyDown(object sender, KeyEventArgs e) {
		try {
			showProductName();
		}
		catch (Exception ex) {
			ClientLib.errHandle(this, ex);
		}
	}


	/// <summary>
	/// Fonts use the user font's family and style but a fixed 8 pt size. Columns are then
	/// auto-sized and the strike column recentred.
	/// </summary>
	public void refreshScreenSetting() {
		SPUtil.refreshSPGridSetting(grid);

		grid.Headers[0].Appearance.ColumnCaptionFont = new Font(SPUtil.UserFont.FontFamily, 8f, SPUtil.UserFont.Style);
		grid.Headers[0].Appearance.RowFont = new Font(SPUtil.UserFont.FontFamily, 8f, SPUtil.UserFont.Style);
		gridHeader.Headers[0].Appearance.ColumnCaptionFont = new Font(SPUtil.UserFont.FontFamily, 8f, SPUtil.UserFont.Style);

		grid.Headers[0].AdjustColumns(true, true);

		adjustCenter();
	}


	private void menuShowPriceDepth_Click(object sender, EventArgs e) {
		try {
			DataRow productRow = getCurrentProduct();
			if (productRow != null) {
				// The product id is set on the view before its form is shown.
				ViewSPPriceDepth view = (ViewSPPriceDepth)UIMainForm.activeMainForm.getFunctionObject("SP.PriceDepth");
				UIFunctionForm form = UIFunctionForm.createForm(view);
				view.setProductId(productRow["product_id"].ToString());
				UIMainForm.activeMainForm.showForm(form);
			}
		}
		catch (Exception ex) {
			ClientLib.errHandle(this, ex);
		}
	}


	// Mode switching
	private void resetWindowMode() {
		menuAdvancedMode.Checked = false;
		menuBasicMode.Checked = false;
		menuMasterMode.Checked = false;
		menuSimpleMode.Checked = false;
	}


	private void menuOptionOrder_Click(object sender, EventArgs e) {
		menuOptionOrder.Checked = !menuOptionOrder.Checked;
	}


	/// <summary>
	/// Each mode passes its own list of column ids to setColumnsVisible and then recentres, because
	/// the visible widths change; the advanced and master modes pass the same list.
	/// </summary>
	private void menuSimpleMode_Click(object sender, EventArgs e) {
		resetWindowMode();
		menuSimpleMode.Checked = true;

		grid.setColumnsVisible("bid_vol_c, bid_c, ask_c, ask_vol_c, strike, bid_vol_p, bid_p, ask_p, ask_vol_p", false);
		adjustCenter();
	}


	private void menuBasicMode_Click(object sender, EventArgs e) {
		resetWindowMode();
		menuBasicMode.Checked = true;

		grid.setColumnsVisible("pos_c, open_cont_c, vol_c, low_c, high_c, prev_c, last_c, bid_vol_c, bid_c, ask_c, ask_vol_c, strike, bid_vol_p, bid_p, ask_p, ask_vol_p, last_p, prev_p, high_p, low_p, vol_p, open_cont_p, pos_p", false);
		adjustCenter();
	}


	private void menuAdvancedMode_Click(object sender, EventArgs e) {
		resetWindowMode();
		menuAdvancedMode.Checked = true;

		grid.setColumnsVisible("pos_c, open_cont_c, vega_c, theta_c, gamma_c, delta_c, last_c, bid_vol_c, bid_v_c, ask_v_c, ask_vol_c, strike, bid_vol_p, bid_v_p, ask_v_p, ask_vol_p, last_p, delta_p, gamma_p, theta_p, vega_p, open_cont_p, pos_p", false);
		adjustCenter();
	}


	private void menuMasterMode_Click(object sender, EventArgs e) {
		resetWindowMode();
		menuMasterMode.Checked = true;

		grid.setColumnsVisible("pos_c, open_cont_c, vega_c, theta_c, gamma_c, delta_c, last_c, bid_vol_c, bid_v_c, ask_v_c, ask_vol_c, strike, bid_vol_p, bid_v_p, ask_v_p, ask_vol_p, last_p, delta_p, gamma_p, theta_p, vega_p, open_cont_p, pos_p", false);
		adjustCenter();
	}



	/// <summary>
	/// Disposes the designer components container before the base class disposal.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Builds 35 grid columns, each 60 px wide, whose ids end in _c or _p around the strike column.
	/// PaintCell, getCurrentProduct and adjustHeaderColumns all depend on that naming.
	/// </summary>
	private void InitializeComponent() {
		this.components = new System.ComponentModel.Container();
		Dapfor.Net.Ui.Header appearance1 = new Dapfor.Net.Ui.Header();
		Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column29 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column30 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column31 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column32 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column33 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column34 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column35 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column36 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column37 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column38 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column39 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column40 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column41 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column42 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column43 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column44 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column45 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column46 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column47 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column48 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column49 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column50 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column51 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column52 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column53 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column54 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column55 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column56 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column57 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column58 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column59 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column60 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column61 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column62 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Header appearance2 = new Dapfor.Net.Ui.Header();
		Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
		Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
		this.grid = new lib.ui.control.UIGrid2();
		this.gsPos_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsOpenC_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsVega_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsTheta_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsGamma_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsDelta_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsVol_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsLow_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsHigh_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsPrev_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsLast_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsBidVol_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsBid_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsBidVolatity_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsAskVolatity_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsAsk_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsAskVol_c = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsStrike = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsBidVol_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsBid_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsBidVolatity_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsAskVolatity_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsAsk_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsAskVol_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsLast_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsPrev_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsHigh_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsLow_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsVol_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsDelta_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsGamma_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsTheta_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsVega_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsOpenInt_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsPos_p = new lib.ui.control.UIGridColumnStyle(this.components);
		this.btnSelect = new lib.ui.control.UIButton();
		this.uiLabel1 = new lib.ui.control.UILabel();
		this.txtMonth = new lib.ui.control.UIWinCombo();
		this.uiLabel2 = new lib.ui.control.UILabel();
		this.txtSeries = new lib.ui.control.UITextBox();
		this.btnQuoteRequest = new lib.ui.control.UIButton();
		this.lblName = new lib.ui.control.UILabel();
		this.uiSplitContainer1 = new lib.ui.control.UISplitContainer();
		this.gridHeader = new lib.ui.control.UIGrid2();
		this.gsHeaderCall = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsHeaderCenter = new lib.ui.control.UIGridColumnStyle(this.components);
		this.gsHeaderPut = new lib.ui.control.UIGridColumnStyle(this.components);
		this.contextMenu = new lib.ui.control.UIContextMenu();
		this.menuLineSeparator2 = new System.Windows.Forms.MenuItem();
		this.menuChooseFG = new System.Windows.Forms.MenuItem();
		this.menuChooseBG = new System.Windows.Forms.MenuItem();
		this.menuResetColor = new System.Windows.Forms.MenuItem();
		this.menuLineSeparator3 = new System.Windows.Forms.MenuItem();
		this.menuScaleForm = new System.Windows.Forms.MenuItem();
		this.menuItem3 = new System.Windows.Forms.MenuItem();
		this.menuShowPriceDepth = new System.Windows.Forms.MenuItem();
		this.menuShowChart = new System.Windows.Forms.MenuItem();
		this.menuItem7 = new System.Windows.Forms.MenuItem();
		this.menuProductInfo = new System.Windows.Forms.MenuItem();
		this.menuItem1 = new System.Windows.Forms.MenuItem();
		this.menuOptionOrder = new System.Windows.Forms.MenuItem();
		this.menuWinModeLine1 = new System.Windows.Forms.MenuItem();
		this.menuSimpleMode = new System.Windows.Forms.MenuItem();
		this.menuBasicMode = new System.Windows.Forms.MenuItem();
		this.menuAdvancedMode = new System.Windows.Forms.MenuItem();
		this.menuMasterMode = new System.Windows.Forms.MenuItem();
		((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
		this.uiSplitContainer1.Panel1.SuspendLayout();
		this.uiSplitContainer1.Panel2.SuspendLayout();
		this.uiSplitContainer1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridHeader)).BeginInit();
		this.SuspendLayout();
		// 
		// menuLineSeparator2
		// 
		this.menuLineSeparator2.Visible = false;
		// 
		// menuChooseFG
		// 
		this.menuChooseFG.Visible = false;
		// 
		// menuChooseBG
		// 
		this.menuChooseBG.Visible = false;
		// 
		// menuResetColor
		// 
		this.menuResetColor.Visible = false;
		// 
		// menuLineSeparator3
		// 
		this.menuLineSeparator3.Visible = false;
		// 
		// menuScaleForm
		// 
		this.menuScaleForm.Visible = false;
		// 
		// grid
		// 
		this.grid.Appearance.HorizontalLines = true;
		this.grid.Appearance.VerticalLines = true;
		this.grid.DataConnection.AllowNew = false;
		this.grid.DataMember = "orders";
		this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grid.FocusSettings.Color = System.Drawing.Color.Navy;
		this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
		this.grid.gridAttribute.allowAddNew = false;
		this.grid.gridAttribute.allowDelete = false;
		this.grid.gridAttribute.allowEdit = false;
		this.grid.gridAttribute.columnAutoResize = false;
		this.grid.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsPos_c,
            this.gsOpenC_c,
            this.gsVega_c,
            this.gsTheta_c,
            this.gsGamma_c,
            this.gsDelta_c,
            this.gsVol_c,
            this.gsLow_c,
            this.gsHigh_c,
            this.gsPrev_c,
            this.gsLast_c,
            this.gsBidVol_c,
            this.gsBid_c,
            this.gsBidVolatity_c,
            this.gsAskVolatity_c,
            this.gsAsk_c,
            this.gsAskVol_c,
            this.gsStrike,
            this.gsBidVol_p,
            this.gsBid_p,
            this.gsBidVolatity_p,
            this.gsAskVolatity_p,
            this.gsAsk_p,
            this.gsAskVol_p,
            this.gsLast_p,
            this.gsPrev_p,
            this.gsHigh_p,
            this.gsLow_p,
            this.gsVol_p,
            this.gsDelta_p,
            this.gsGamma_p,
            this.gsTheta_p,
            this.gsVega_p,
            this.gsOpenInt_p,
            this.gsPos_p});
		this.grid.gridAttribute.showRecordNavigator = false;
		appearance1.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240))))), true, System.Drawing.Color.Gainsboro, Dapfor.Net.Ui.GradientDirection.Horizontal);
		appearance1.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
		appearance1.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))));
		column1.Id = "pos_c";
		column1.Name = "pos_c";
		column1.Width = 60;
		column29.Id = "open_cont_c";
		column29.Name = "open_cont_c";
		column29.Width = 60;
		column30.Id = "vega_c";
		column30.Name = "vega_c";
		column30.Width = 60;
		column31.Id = "theta_c";
		column31.Name = "theta_c";
		column31.Width = 60;
		column32.Id = "gamma_c";
		column32.Name = "gamma_c";
		column32.Width = 60;
		column33.Id = "delta_c";
		column33.Name = "delta_c";
		column33.Width = 60;
		column34.Id = "vol_c";
		column34.Name = "vol_c";
		column34.Width = 60;
		column35.Id = "low_c";
		column35.Name = "low_c";
		column35.Width = 60;
		column36.Id = "high_c";
		column36.Name = "high_c";
		column36.Width = 60;
		column37.Id = "prev_c";
		column37.Name = "prev_c";
		column37.Width = 60;
		column38.Id = "last_c";
		column38.Name = "last_c";
		column38.Width = 60;
		column39.Id = "bid_vol_c";
		column39.Name = "bid_vol_c";
		column39.Width = 60;
		column40.Id = "bid_c";
		column40.Name = "bid_c";
		column40.Width = 60;
		column41.Id = "bid_v_c";
		column41.Name = "bid_v_c";
		column41.Width = 60;
		column42.Id = "ask_v_c";
		column42.Name = "ask_v_c";
		column42.Width = 60;
		column43.Id = "ask_c";
		column43.Name = "ask_c";
		column43.Width = 60;
		column44.Id = "ask_vol_c";
		column44.Name = "ask_vol_c";
		column44.Width = 60;
		column45.Id = "strike";
		column45.Name = "strike";
		column45.Width = 60;
		column46.Id = "bid_vol_p";
		column46.Name = "bid_vol_p";
		column46.Width = 60;
		column47.Id = "bid_p";
		column47.Name = "bid_p";
		column47.Width = 60;
		column48.Id = "bid_v_p";
		column48.Name = "bid_v_p";
		column48.Width = 60;
		column49.Id = "ask_v_p";
		column49.Name = "ask_v_p";
		column49.Width = 60;
		column50.Id = "ask_p";
		column50.Name = "ask_p";
		column50.Width = 60;
		column51.Id = "ask_vol_p";
		column51.Name = "ask_vol_p";
		column51.Width = 60;
		column52.Id = "last_p";
		column52.Name = "last_p";
		column52.Width = 60;
		column53.Id = "prev_p";
		column53.Name = "prev_p";
		column53.Width = 60;
		column54.Id = "high_p";
		column54.Name = "high_p";
		column54.Width = 60;
		column55.Id = "low_p";
		column55.Name = "low_p";
		column55.Width = 60;
		column56.Id = "vol_p";
		column56.Name = "vol_p";
		column56.Width = 60;
		column57.Id = "delta_p";
		column57.Name = "delta_p";
		column57.Width = 60;
		column58.Id = "gamma_p";
		column58.Name = "gamma_p";
		column58.Width = 60;
		column59.Id = "theta_p";
		column59.Name = "theta_p";
		column59.Width = 60;
		column60.Id = "vega_p";
		column60.Name = "vega_p";
		column60.Width = 60;
		column61.Id = "open_cont_p";
		column61.Name = "open_cont_p";
		column61.Width = 60;
		column62.Id = "pos_p";
		column62.Name = "pos_p";
		column62.Width = 60;
		appearance1.Columns.Add(column1);
		appearance1.Columns.Add(column29);
		appearance1.Columns.Add(column30);
		appearance1.Columns.Add(column31);
		appearance1.Columns.Add(column32);
		appearance1.Columns.Add(column33);
		appearance1.Columns.Add(column34);
		appearance1.Columns.Add(column35);
		appearance1.Columns.Add(column36);
		appearance1.Columns.Add(column37);
		appearance1.Columns.Add(column38);
		appearance1.Columns.Add(column39);
		appearance1.Columns.Add(column40);
		appearance1.Columns.Add(column41);
		appearance1.Columns.Add(column42);
		appearance1.Columns.Add(column43);
		appearance1.Columns.Add(column44);
		appearance1.Columns.Add(column45);
		appearance1.Columns.Add(column46);
		appearance1.Columns.Add(column47);
		appearance1.Columns.Add(column48);
		appearance1.Columns.Add(column49);
		appearance1.Columns.Add(column50);
		appearance1.Columns.Add(column51);
		appearance1.Columns.Add(column52);
		appearance1.Columns.Add(column53);
		appearance1.Columns.Add(column54);
		appearance1.Columns.Add(column55);
		appearance1.Columns.Add(column56);
		appearance1.Columns.Add(column57);
		appearance1.Columns.Add(column58);
		appearance1.Columns.Add(column59);
		appearance1.Columns.Add(column60);
		appearance1.Columns.Add(column61);
		appearance1.Columns.Add(column62);
		this.grid.Headers.Add(appearance1);
		this.grid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HoverOnly;
		this.grid.Location = new System.Drawing.Point(0, 0);
		this.grid.Name = "grid";
		this.grid.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.None;
		this.grid.noScrollWhenRowClick = true;
		this.grid.Selection.Enabled = false;
		this.grid.Size = new System.Drawing.Size(520, 166);
		this.grid.Sort.Enabled = false;
		this.grid.Sort.MultipleEnabled = false;
		this.grid.TabIndex = 2;
		this.grid.TabStop = false;
		this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
		this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
		this.grid.PaintCell += new System.EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.grid_PaintCell);
		this.grid.ColumnWidthChanged += new System.EventHandler<Dapfor.Net.Ui.GridColumnEventArgs>(this.grid_ColumnWidthChanged);
		this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
		// 
		// gsPos_c
		// 
		this.gsPos_c.headerText = "=SP.Pos";
		this.gsPos_c.key = "pos_c";
		// 
		// gsOpenC_c
		// 
		this.gsOpenC_c.headerText = "=SP.OpenInt";
		this.gsOpenC_c.key = "open_cont_c";
		// 
		// gsVega_c
		// 
		this.gsVega_c.headerText = "Vega";
		this.gsVega_c.key = "vega_c";
		// 
		// gsTheta_c
		// 
		this.gsTheta_c.headerText = "Theta";
		this.gsTheta_c.key = "theta_c";
		// 
		// gsGamma_c
		// 
		this.gsGamma_c.headerText = "Gamma";
		this.gsGamma_c.key = "gamma_c";
		// 
		// gsDelta_c
		// 
		this.gsDelta_c.headerText = "Delta";
		this.gsDelta_c.key = "delta_c";
		// 
		// gsVol_c
		// 
		this.gsVol_c.headerText = "=PQ.Volume";
		this.gsVol_c.key = "vol_c";
		// 
		// gsLow_c
		// 
		this.gsLow_c.headerText = "=PQ.Low";
		this.gsLow_c.key = "low_c";
		// 
		// gsHigh_c
		// 
		this.gsHigh_c.headerText = "=PQ.High";
		this.gsHigh_c.key = "high_c";
		// 
		// gsPrev_c
		// 
		this.gsPrev_c.headerText = "=PQ.PrevClose";
		this.gsPrev_c.key = "prev_c";
		// 
		// gsLast_c
		// 
		this.gsLast_c.headerText = "=SP.Last";
		this.gsLast_c.key = "last_c";
		// 
		// gsBidVol_c
		// 
		this.gsBidVol_c.headerText = "=PQ.BidVol";
		this.gsBidVol_c.key = "bid_vol_c";
		// 
		// gsBid_c
		// 
		this.gsBid_c.headerText = "=PQ.Bid";
		this.gsBid_c.key = "bid_c";
		// 
		// gsBidVolatity_c
		// 
		this.gsBidVolatity_c.headerText = "[PQ.Bid]([SP.Volatility])";
		this.gsBidVolatity_c.key = "bid_v_c";
		// 
		// gsAskVolatity_c
		// 
		this.gsAskVolatity_c.headerText = "[PQ.Ask]([SP.Volatility])";
		this.gsAskVolatity_c.key = "ask_v_c";
		// 
		// gsAsk_c
		// 
		this.gsAsk_c.headerText = "=PQ.Ask";
		this.gsAsk_c.key = "ask_c";
		// 
		// gsAskVol_c
		// 
		this.gsAskVol_c.headerText = "=PQ.AskVol";
		this.gsAskVol_c.key = "ask_vol_c";
		// 
		// gsStrike
		// 
		this.gsStrike.headerText = "=SP.OptionMaster.Strike";
		this.gsStrike.key = "strike";
		// 
		// gsBidVol_p
		// 
		this.gsBidVol_p.headerText = "=PQ.BidVol";
		this.gsBidVol_p.key = "bid_vol_p";
		// 
		// gsBid_p
		// 
		this.gsBid_p.headerText = "=PQ.Bid";
		this.gsBid_p.key = "bid_p";
		// 
		// gsBidVolatity_p
		// 
		this.gsBidVolatity_p.headerText = "[PQ.Bid]([SP.Volatility])";
		this.gsBidVolatity_p.key = "bid_v_p";
		// 
		// gsAskVolatity_p
		// 
		this.gsAskVolatity_p.headerText = "[PQ.Ask]([SP.Volatility])";
		this.gsAskVolatity_p.key = "ask_v_p";
		// 
		// gsAsk_p
		// 
		this.gsAsk_p.headerText = "=PQ.Ask";
		this.gsAsk_p.key = "ask_p";
		// 
		// gsAskVol_p
		// 
		this.gsAskVol_p.headerText = "=PQ.AskVol";
		this.gsAskVol_p.key = "ask_vol_p";
		// 
		// gsLast_p
		// 
		this.gsLast_p.headerText = "=SP.Last";
		this.gsLast_p.key = "last_p";
		// 
		// gsPrev_p
		// 
		this.gsPrev_p.headerText = "=PQ.PrevClose";
		this.gsPrev_p.key = "prev_p";
		// 
		// gsHigh_p
		// 
		this.gsHigh_p.headerText = "=PQ.High";
		this.gsHigh_p.key = "high_p";
		// 
		// gsLow_p
		// 
		this.gsLow_p.headerText = "=PQ.Low";
		this.gsLow_p.key = "low_p";
		// 
		// gsVol_p
		// 
		this.gsVol_p.headerText = "=PQ.Volume";
		this.gsVol_p.key = "vol_p";
		// 
		// gsDelta_p
		// 
		this.gsDelta_p.headerText = "Delta";
		this.gsDelta_p.key = "delta_p";
		// 
		// gsGamma_p
		// 
		this.gsGamma_p.headerText = "Gamma";
		this.gsGamma_p.key = "gamma_p";
		// 
		// gsTheta_p
		// 
		this.gsTheta_p.headerText = "Theta";
		this.gsTheta_p.key = "theta_p";
		// 
		// gsVega_p
		// 
		this.gsVega_p.headerText = "Vega";
		this.gsVega_p.key = "vega_p";
		// 
		// gsOpenInt_p
		// 
		this.gsOpenInt_p.headerText = "=SP.OpenInt";
		this.gsOpenInt_p.key = "open_cont_p";
		// 
		// gsPos_p
		// 
		this.gsPos_p.headerText = "=SP.Pos";
		this.gsPos_p.key = "pos_p";
		// 
		// btnSelect
		// 
		this.btnSelect.imageSize = new System.Drawing.Size(24, 24);
		this.btnSelect.Location = new System.Drawing.Point(3, 2);
		this.btnSelect.Name = "btnSelect";
		this.btnSelect.Size = new System.Drawing.Size(82, 28);
		this.btnSelect.TabIndex = 3;
		this.btnSelect.Text = "=Btn.Select";
		this.btnSelect.UseVisualStyleBackColor = true;
		this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
		// 
		// uiLabel1
		// 
		this.uiLabel1.Location = new System.Drawing.Point(88, 5);
		this.uiLabel1.Name = "uiLabel1";
		this.uiLabel1.Size = new System.Drawing.Size(43, 23);
		this.uiLabel1.TabIndex = 4;
		this.uiLabel1.Text = "=Month";
		// 
		// txtMonth
		// 
		this.txtMonth.FormattingEnabled = true;
		this.txtMonth.Location = new System.Drawing.Point(131, 7);
		this.txtMonth.Name = "txtMonth";
		this.txtMonth.Size = new System.Drawing.Size(85, 20);
		this.txtMonth.TabIndex = 5;
		this.txtMonth.SelectedIndexChanged += new System.EventHandler(this.txtMonth_SelectedIndexChanged);
		// 
		// uiLabel2
		// 
		this.uiLabel2.Location = new System.Drawing.Point(222, 5);
		this.uiLabel2.Name = "uiLabel2";
		this.uiLabel2.Size = new System.Drawing.Size(35, 23);
		this.uiLabel2.TabIndex = 6;
		this.uiLabel2.Text = "=Series";
		// 
		// txtSeries
		// 
		this.txtSeries.Location = new System.Drawing.Point(264, 7);
		this.txtSeries.Name = "txtSeries";
		this.txtSeries.ReadOnly = true;
		this.txtSeries.Size = new System.Drawing.Size(96, 22);
		this.txtSeries.TabIndex = 7;
		this.txtSeries.TabStop = false;
		// 
		// btnQuoteRequest
		// 
		this.btnQuoteRequest.imageSize = new System.Drawing.Size(24, 24);
		this.btnQuoteRequest.Location = new System.Drawing.Point(366, 2);
		this.btnQuoteRequest.Name = "btnQuoteRequest";
		this.btnQuoteRequest.Size = new System.Drawing.Size(92, 28);
		this.btnQuoteRequest.TabIndex = 8;
		this.btnQuoteRequest.Text = "=ViewPriceQuoteSummary.QuoteRequest";
		this.btnQuoteRequest.UseVisualStyleBackColor = true;
		this.btnQuoteRequest.Click += new System.EventHandler(this.btnQuoteRequest_Click);
		// 
		// lblName
		// 
		this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.lblName.Location = new System.Drawing.Point(463, 6);
		this.lblName.Name = "lblName";
		this.lblName.Size = new System.Drawing.Size(54, 23);
		this.lblName.TabIndex = 9;
		this.lblName.Text = "";
		this.lblName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
		// 
		// uiSplitContainer1
		// 
		this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.uiSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
		this.uiSplitContainer1.IsSplitterFixed = true;
		this.uiSplitContainer1.Location = new System.Drawing.Point(0, 0);
		this.uiSplitContainer1.Name = "uiSplitContainer1";
		this.uiSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
		// 
		// uiSplitContainer1.Panel1
		// 
		this.uiSplitContainer1.Panel1.Controls.Add(this.gridHeader);
		this.uiSplitContainer1.Panel1.Controls.Add(this.btnSelect);
		this.uiSplitContainer1.Panel1.Controls.Add(this.lblName);
		this.uiSplitContainer1.Panel1.Controls.Add(this.uiLabel1);
		this.uiSplitContainer1.Panel1.Controls.Add(this.uiLabel2);
		this.uiSplitContainer1.Panel1.Controls.Add(this.btnQuoteRequest);
		this.uiSplitContainer1.Panel1.Controls.Add(this.txtSeries);
		this.uiSplitContainer1.Panel1.Controls.Add(this.txtMonth);
		// 
		// uiSplitContainer1.Panel2
		// 
		this.uiSplitContainer1.Panel2.Controls.Add(this.grid);
		this.uiSplitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
		this.uiSplitContainer1.Size = new System.Drawing.Size(520, 223);
		this.uiSplitContainer1.SplitterWidth = 2;
		this.uiSplitContainer1.TabIndex = 11;
		// 
		// gridHeader
		// 
		this.gridHeader.Appearance.HorizontalLines = true;
		this.gridHeader.Appearance.VerticalLines = true;
		this.gridHeader.DataConnection.AllowNew = false;
		this.gridHeader.DataMember = "orders";
		this.gridHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.gridHeader.FocusSettings.Color = System.Drawing.Color.Navy;
		this.gridHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
		this.gridHeader.gridAttribute.allowAddNew = false;
		this.gridHeader.gridAttribute.allowDelete = false;
		this.gridHeader.gridAttribute.allowEdit = false;
		this.gridHeader.gridAttribute.columnAutoResize = false;
		this.gridHeader.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
            this.gsHeaderCall,
            this.gsHeaderCenter,
            this.gsHeaderPut});
		this.gridHeader.gridAttribute.showRecordNavigator = false;
		appearance2.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240))))), true, System.Drawing.Color.Gainsboro, Dapfor.Net.Ui.GradientDirection.Horizontal);
		appearance2.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
		appearance2.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128))))));
		column2.Id = "call";
		column2.Name = "call";
		column2.Width = 60;
		column3.Id = "center";
		column3.Name = "center";
		column3.Width = 60;
		column4.Id = "put";
		column4.Name = "put";
		column4.Width = 60;
		appearance2.Columns.Add(column2);
		appearance2.Columns.Add(column3);
		appearance2.Columns.Add(column4);
		this.gridHeader.Headers.Add(appearance2);
		this.gridHeader.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HoverOnly;
		this.gridHeader.Location = new System.Drawing.Point(0, 31);
		this.gridHeader.Name = "gridHeader";
		this.gridHeader.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.None;
		this.gridHeader.noScrollBar = true;
		this.gridHeader.noScrollWhenRowClick = true;
		this.gridHeader.Selection.Enabled = false;
		this.gridHeader.Size = new System.Drawing.Size(520, 19);
		this.gridHeader.Sort.Enabled = false;
		this.gridHeader.Sort.MultipleEnabled = false;
		this.gridHeader.TabIndex = 10;
		this.gridHeader.TabStop = false;
		this.gridHeader.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridHeader_MouseClick);
		// 
		// gsHeaderCall
		// 
		this.gsHeaderCall.headerText = "=SP.OptionMaster.Call";
		this.gsHeaderCall.key = "call";
		// 
		// gsHeaderCenter
		// 
		this.gsHeaderCenter.headerText = "=SP.OptionMaster.Center";
		this.gsHeaderCenter.key = "center";
		// 
		// gsHeaderPut
		// 
		this.gsHeaderPut.headerText = "=SP.OptionMaster.Put";
		this.gsHeaderPut.key = "put";
		// 
		// contextMenu
		// 
		this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem3,
            this.menuShowPriceDepth,
            this.menuShowChart,
            this.menuItem7,
            this.menuProductInfo,
            this.menuItem1});
		// 
		// menuItem3
		// 
		this.menuItem3.Index = 0;
		this.menuItem3.Text = "-";
		// 
		// menuShowPriceDepth
		// 
		this.menuShowPriceDepth.Index = 1;
		this.menuShowPriceDepth.Text = "=Func.SP.PriceDepth";
		this.menuShowPriceDepth.Click += new System.EventHandler(this.menuShowPriceDepth_Click);
		// 
		// menuShowChart
		// 
		this.menuShowChart.Index = 2;
		this.menuShowChart.Text = "=ViewPriceQuoteSummary.ShowChart";
		// 
		// menuItem7
		// 
		this.menuItem7.Index = 3;
		this.menuItem7.Text = "-";
		// 
		// menuProductInfo
		// 
		this.menuProductInfo.Index = 4;
		this.menuProductInfo.Text = "[ViewPriceQuoteSummary.ProductInfo]";
		// 
		// menuItem1
		// 
		this.menuItem1.Index = 5;
		this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuOptionOrder,
            this.menuWinModeLine1,
            this.menuSimpleMode,
            this.menuBasicMode,
            this.menuAdvancedMode,
            this.menuMasterMode});
		this.menuItem1.Text = "[SP.WindowMode]";
		// 
		// menuOptionOrder
		// 
		this.menuOptionOrder.Index = 0;
		this.menuOptionOrder.Text = "=SP.OptionOrder";
		this.menuOptionOrder.Click += new System.EventHandler(this.menuOptionOrder_Click);
		// 
		// menuWinModeLine1
		// 
		this.menuWinModeLine1.Index = 1;
		this.menuWinModeLine1.Text = "-";
		// 
		// menuSimpleMode
		// 
		this.menuSimpleMode.Index = 2;
		this.menuSimpleMode.Text = "=SP.SimpleMode";
		this.menuSimpleMode.Click += new System.EventHandler(this.menuSimpleMode_Click);
		// 
		// menuBasicMode
		// 
		this.menuBasicMode.Checked = true;
		this.menuBasicMode.Index = 3;
		this.menuBasicMode.Text = "=SP.BasicMode";
		this.menuBasicMode.Click += new System.EventHandler(this.menuBasicMode_Click);
		// 
		// menuAdvancedMode
		// 
		this.menuAdvancedMode.Index = 4;
		this.menuAdvancedMode.Text = "=SP.AdvancedMode";
		this.menuAdvancedMode.Click += new System.EventHandler(this.menuAdvancedMode_Click);
		// 
		// menuMasterMode
		// 
		this.menuMasterMode.Index = 5;
		this.menuMasterMode.Text = "=SP.MasterMode";
		this.menuMasterMode.Click += new System.EventHandler(this.menuMasterMode_Click);
		// 
		// ViewSPOptionMaster
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.Controls.Add(this.uiSplitContainer1);
		this.Name = "ViewSPOptionMaster";
		this.Size = new System.Drawing.Size(520, 223);
		this.Controls.SetChildIndex(this.uiSplitContainer1, 0);
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		this.uiSplitContainer1.Panel1.ResumeLayout(false);
		this.uiSplitContainer1.Panel1.PerformLayout();
		this.uiSplitContainer1.Panel2.ResumeLayout(false);
		this.uiSplitContainer1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridHeader)).EndInit();
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Column styles whose key values match the grid column ids above.
	/// </summary>
	private UIGridColumnStyle gsPos_c;
	private UIGridColumnStyle gsOpenC_c;
	private UIGridColumnStyle gsVega_c;
	private UIGridColumnStyle gsTheta_c;
	private UIGridColumnStyle gsGamma_c;
	private UIGridColumnStyle gsDelta_c;
	private UIGridColumnStyle gsVol_c;
	private UIGridColumnStyle gsLow_c;
	private UIGridColumnStyle gsHigh_c;
	private UIGridColumnStyle gsPrev_c;
	private UIGridColumnStyle gsLast_c;
	private UIGridColumnStyle gsBidVol_c;
	private UIGridColumnStyle gsBid_c;
	private UIGridColumnStyle gsBidVolatity_c;
	private UIGridColumnStyle gsAskVolatity_c;
	private UIGridColumnStyle gsAsk_c;
	private UIGridColumnStyle gsAskVol_c;
	private UIGridColumnStyle gsStrike;
	private UIGridColumnStyle gsBidVol_p;
	private UIGridColumnStyle gsBid_p;
	private UIGridColumnStyle gsBidVolatity_p;
	private UIGridColumnStyle gsAskVolatity_p;
	private UIGridColumnStyle gsAsk_p;
	private UIGridColumnStyle gsAskVol_p;
	private UIGridColumnStyle gsLast_p;
	private UIGridColumnStyle gsPrev_p;
	private UIGridColumnStyle gsHigh_p;
	private UIGridColumnStyle gsLow_p;
	private UIGridColumnStyle gsVol_p;
	private UIGridColumnStyle gsDelta_p;
	private UIGridColumnStyle gsGamma_p;
	private UIGridColumnStyle gsTheta_p;
	private UIGridColumnStyle gsVega_p;
	private UIGridColumnStyle gsOpenInt_p;
	private UIGridColumnStyle gsPos_p;
	public UIGrid2 grid;
	private System.ComponentModel.IContainer components;
	private UIButton btnSelect;
	private UILabel uiLabel1;
	private UIWinCombo txtMonth;
	private UILabel uiLabel2;
	private UITextBox txtSeries;
	private UIButton btnQuoteRequest;
	private UILabel lblName;
	private UISplitContainer uiSplitContainer1;
	/// <summary>
	/// Three-column header grid (call, center, put) that is sized and scrolled only through the
	/// main grid.
	/// </summary>
	public UIGrid2 gridHeader;
	private UIGridColumnStyle gsHeaderCall;
	private UIGridColumnStyle gsHeaderCenter;
	private UIGridColumnStyle gsHeaderPut;
	/// <summary>
	/// Assigned to the grid's ContextMenu in initializeUI after its own initializeUI call.
	/// </summary>
	protected UIContextMenu contextMenu;
	private System.Windows.Forms.MenuItem menuItem3;
	private System.Windows.Forms.MenuItem menuShowPriceDepth;
	private System.Windows.Forms.MenuItem menuShowChart;
	private System.Windows.Forms.MenuItem menuItem7;
	private System.Windows.Forms.MenuItem menuProductInfo;
	private System.Windows.Forms.MenuItem menuItem1;
	private System.Windows.Forms.MenuItem menuOptionOrder;
	private System.Windows.Forms.MenuItem menuSimpleMode;
	private System.Windows.Forms.MenuItem menuWinModeLine1;
	private System.Windows.Forms.MenuItem menuBasicMode;
	private System.Windows.Forms.MenuItem menuAdvancedMode;
	private System.Windows.Forms.MenuItem menuMasterMode;
	private System.Windows.Forms.MenuItem menuLineSeparator2;
	private System.Windows.Forms.MenuItem menuChooseFG;
	private System.Windows.Forms.MenuItem menuChooseBG;
	private System.Windows.Forms.MenuItem menuResetColor;
	private System.Windows.Forms.MenuItem menuLineSeparator3;
	private System.Windows.Forms.MenuItem menuScaleForm;

	#endregion
}
}
