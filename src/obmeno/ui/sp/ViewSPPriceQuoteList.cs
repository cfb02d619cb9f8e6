/*
 * Shows a price-quote grid derived from ViewPriceQuote and routes the user's actions on it.
 * Context-menu items and the Delete key forward to product add and remove methods, to notify
 * methods, or to showChart with a function code. Grid events keep the ask and bid cells in step:
 * new rows start them at 0, updates copy them from the incoming row, and painting blanks empty
 * ones on a white background. Left clicks on the header area toggle the currency name between two
 * values, and right clicks open the quote context menu.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dapfor.Net;
using Dapfor.Net.Ui;
using obmeno.order;

namespace obmeno.ui.sp {
	/// <summary>
	///	ViewPriceQuoteList could listen <class>IPriceQuoteReceiver</class> events
	/// </summary>
	public class ViewSPPriceQuoteList : ViewPriceQuote {
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public event	System.EventHandler EditHeading;
		[method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public event AutoFillEventHandler AutoFill;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public ViewSPPriceQuoteList() : base() {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void setCustomMenu() {
		} // end of method setCustomMenu

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override void initializeUI() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void receiver_MessageReceived(object sender, obmeno.pricefeed.PriceQuoteReceiverEventArgs e) {
		}	// end of method receiver_MessageReceived
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void addProduct(string a_product_id, int a_visible_index) {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public string[] getRegisteredProductIds() { return null; }
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void debugOut(object a_msg, params object[] a_param) {
			Tracer.debug(this.GetType().FullName + "@" + this.GetHashCode() + ":\n" + a_msg, a_param);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void removeProduct() { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void removeProduct(string a_product_id) {
		} // end of method removeProduct

		/// <summary>
		/// Only Delete is handled: it removes a product and sets Handled so the grid does not act
		/// on the key itself, while other keys pass through unhandled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			switch (e.KeyCode) {
				case Keys.Delete:
					this.removeProduct();
					e.Handled = true;
					break;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_DragOverContent(object sender, Dapfor.Net.Ui.DragContentEventArgs e) {
			// A drop is accepted only for a row index from 0 to RowCount − 1; with 5 rows, for
			// example, 5 or −1 is rejected and DropTargetRowIndex is left unset.
			int to_index = this.getDrapDropRowIndex(e);
			e.Handled = (to_index >= 0 && to_index < grid.RowCount);
			if(e.Handled)
				e.DropTargetRowIndex = to_index;
		}  // end of method grid_DragOverContent

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private int getDrapDropRowIndex(DragDropContentEventArgs e) {
			return 0;
		} // end of method getDrapDropRowIndex

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_DragDropContent(object sender, DragDropContentEventArgs e) {
			// The target moves up by one when a row is dragged downward, since taking the source
			// row out first shifts every later row up; for example, from 1 to 4 gives 3, while
			// from 4 to 1 stays 1.
			int to_index = this.getDrapDropRowIndex(e), from_index = e.DragSourceRow.Index;
			to_index = (to_index > from_index) ? to_index - 1 : to_index;
		} // end of method grid_DragDropContent
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_DragBegin(object sender, DragContentBeginEventArgs e) {
			// Every drag start is marked handled, with no check of which row is being dragged.
			e.Handled = true;
		}  // end of method grid_DragBegin

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e) {
			// Cells with a negative row or column index are skipped and keep default painting.
			if(e.ColumnIndex < 0 || e.RowIndex < 0)
				return;

			// For ask and bid only, a white-background cell with empty text gets an empty
			// NullValue so a missing quote paints blank; cells with any other background keep
			// their NullValue.
			if(e.ColumnIndex == (int)Column.ASK && e.m_cell_style.BackColor.Equals(Color.White) && this.getCell(e.RowIndex, e.ColumnIndex).Text.ToString().Equals(string.Empty))
				e.m_cell_style.NullValue = string.Empty;
			if(e.ColumnIndex == (int)Column.BID && e.m_cell_style.BackColor.Equals(Color.White) && this.getCell(e.RowIndex, e.ColumnIndex).Text.ToString().Equals(string.Empty))
				e.m_cell_style.NullValue = string.Empty;
		} // end of method grid_PaintCell

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_PaintRow(object sender, PaintRowEventArgs e) { }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_RowAdded(object sender, GridRowEventArgs e) {
			// New rows start ask and bid at 0, so the cells hold a value before the first update
			// arrives.
			e.m_row.Cells[(int)Column.ASK].Value = 0;
			e.m_row.Cells[(int)Column.BID].Value = 0;
		} // end of method grid_RowAdded

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_RowUpdated(object sender, GridRowUpdateEventArgs e) {
			// Only ask and bid are copied from the incoming row, and both sides are indexed by the
			// Column enum, so the incoming row and the grid must share that column order.
			e.m_row.Cells[(int)Column.ASK].Value = e.m_new_row[(int)Column.ASK];
			e.m_row.Cells[(int)Column.BID].Value = e.m_new_row[(int)Column.BID];
		} // end of method grid_RowUpdated

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void addProduct() {
		} // end of method addProduct

		/// <summary>
		/// Menu handlers hold no logic of their own and forward straight to the matching method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuAddProduct_Click(object sender, System.EventArgs e) {
			this.addProduct();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuRemoveProduct_Click(object sender, System.EventArgs e) {
			this.removeProduct();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuRemoveAllProducts_Click(object sender, System.EventArgs e) {
			this.removeAllProducts();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuEditHeading_Click(object sender, System.EventArgs e) {
			this.notifyEditHeading();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuShowPriceDepth_Click(object sender, System.EventArgs e) {
			this.notifyShowPriceDepth();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuOrderInput_Click(object sender, System.EventArgs e) {
			this.notifyOrderInput();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuShowTrade_Click(object sender, System.EventArgs e) {
			this.notifyShowTrade();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuQuoteRequest_Click(object sender, System.EventArgs e) {
			this.notifyQuoteRequest();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuTickChart_Click(object sender, System.EventArgs e) {
			// Each chart item passes its own function code to showChart, and the general chart
			// item passes null.
			this.showChart(ObmenoList.Code.FunctionCode.TickChart);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuProfChart_Click(object sender, System.EventArgs e) {
			this.showChart(ObmenoList.Code.FunctionCode.Chart);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuShowChart_Click(object sender, System.EventArgs e) {
			this.showChart(null);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void showNextViewChart() {
		} // end of method showNextViewChart
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void showDZHIChart() {
		} // end of method showDZHIChart
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void showChart(string a_func_code) {
		} // end of method showChart

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuProductInfo_Click(object sender, System.EventArgs e) {
			this.notifyShowProductInfo();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.handleMouseClick(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void handleMouseClick(System.Windows.Forms.MouseEventArgs e) {
			// Left clicks whose Y is within the filter row plus the column headers toggle the
			// currency name; with a 20-pixel filter row and 25-pixel headers, for example, Y up to
			// 45 toggles, and left clicks below that do nothing here.
			if(e.Button == MouseButtons.Left &&
				e.Location.Y <= (this.grid.FilterRowHeight + this.grid.TotalColumnHeaderRowHeight)) {
				// Any name other than CurrencyNameBase switches to the base, and from the base it
				// goes back to CurrencyNameOld.
				this.CurrencyName = (this.CurrencyName == CurrencyNameBase) ? this.CurrencyNameOld : CurrencyNameBase;
			} else if(e.Button == MouseButtons.Right) {
				// Right clicks anywhere on the grid open the quote menu at the pointer, in grid
				// coordinates.
				this.ctms_quote.Show(this.grid, e.Location);
			}
		} // end of method handleMouseClick

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuOptionMaster_Click(object sender, System.EventArgs e) {
			this.notifyShowOptionMaster();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuItem2_Click(object sender, System.EventArgs e) {
		} // end of method menuItem2_Click

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public void refreshScreenSetting() {
		} // end of method refreshScreenSetting

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]private void menuDZHIChart_Click(object sender, EventArgs e) {
			this.showDZHIChart();
		}

		#region Overrides

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent() {
		}

		#endregion
	}
}
