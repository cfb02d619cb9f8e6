/*
 * Hosts ten price-quote lists, one per tab of a single owner-drawn tab control, and handles their
 * events. A click on a list's price cell either fills the order input screen with that price and
 * side, or selects the row and opens a buy/sell menu. Adding a product is checked against a row
 * limit summed over all ten lists. Each tab's list settings, heading and color are saved to and
 * restored from one XML string through the nested Setting and PageSetting classes. The constructor
 * must run InitializeComponent before initPriceQuoteLists, which reads the designer-created lists
 * into allViews.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using Dapfor.Net.Ui;

using lib.util;
using lib.ui;
using lib.ui.control;
using lib.client;
using lib.exception;

using obmeno.common;
using obmeno.common.DapforBusinessData;
using obmeno.info;
using obmeno.ui;
using obmeno.order;
using obmeno.control;

namespace obmeno.ui {
	/// <summary>
	/// A form view whose content is a ten-tab control; allViews, the tab pages and the stored page
	/// settings are all matched by the same index.
	/// </summary>
	public class ViewPriceQuoteSummary3 : lib.ui.form.UIFunctionFormView {
		private UITabControl pagesData;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private ViewPriceQuoteList3 ViewPriceQuoteList31;
		private ViewPriceQuoteList3 ViewPriceQuoteList32;
		private ViewPriceQuoteList3 ViewPriceQuoteList33;
		private System.Windows.Forms.TabPage tabPage4;
		private ViewPriceQuoteList3 ViewPriceQuoteList34;
		private System.Windows.Forms.TabPage tabPage5;
		private ViewPriceQuoteList3 ViewPriceQuoteList35;
		private System.Windows.Forms.TabPage tabPage6;
		private ViewPriceQuoteList3 ViewPriceQuoteList36;
		private System.Windows.Forms.TabPage tabPage7;
		private ViewPriceQuoteList3 ViewPriceQuoteList37;
		private System.Windows.Forms.TabPage tabPage8;
		private ViewPriceQuoteList3 ViewPriceQuoteList38;
		private System.Windows.Forms.TabPage tabPage9;
		private ViewPriceQuoteList3 ViewPriceQuoteList39;
		private System.Windows.Forms.TabPage tabPage10;
		private ViewPriceQuoteList3 ViewPriceQuoteList310;
		private UIContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem editHeadingToolStripMenuItem;

		/// <summary>
		/// Opens or brings up the order input form after a successful auto-fill from a clicked
		/// price.
		/// </summary>
		private obmeno.control.OrderInputFormFactory orderInputViewFactory = new obmeno.control.OrderInputFormFactory();
		/// <summary>
		/// Entry i is the list shown on TabPages[i]; getMiscSettings, setMiscSettings and the row
		/// limit check all depend on this pairing.
		/// </summary>
		public ViewPriceQuoteList3[] allViews = new ViewPriceQuoteList3[10];

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected System.ComponentModel.IContainer components = null;

		public ViewPriceQuoteSummary3() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Must come after InitializeComponent, since the list fields are null until the
			// designer code creates them.
			initPriceQuoteLists();
		}
		
		/// <summary>
		/// Collects the ten designer-created lists into allViews in tab order and hooks every list
		/// to the same two handlers; the handlers use the sender to tell which list raised the
		/// event.
		/// </summary>
		private void initPriceQuoteLists(){
			allViews[0] = this.ViewPriceQuoteList31;
			allViews[1] = this.ViewPriceQuoteList32;
			allViews[2] = this.ViewPriceQuoteList33;
			allViews[3] = this.ViewPriceQuoteList34;
			allViews[4] = this.ViewPriceQuoteList35;
			allViews[5] = this.ViewPriceQuoteList36;
			allViews[6] = this.ViewPriceQuoteList37;
			allViews[7] = this.ViewPriceQuoteList38;
			allViews[8] = this.ViewPriceQuoteList39;
			allViews[9] = this.ViewPriceQuoteList310;

			foreach (ViewPriceQuoteList3 a in allViews){
				a.RowClick += new MouseEventHandler(ViewPriceQuoteList3_RowClick);
				a.AddingProduct += new EventHandler(ViewPriceQuoteList3_AddingProduct);
			}
		}

		/// <summary>
		/// components owns the context menu strip, so disposing it here also releases that menu.
		/// </summary>
		protected override void Dispose( bool disposing ) {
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
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.pagesData = new lib.ui.control.UITabControl();
			this.contextMenuStrip = new lib.ui.control.UIContextMenuStrip(this.components);
			this.editHeadingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList31 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList32 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList33 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList34 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList35 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList36 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList37 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList38 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList39 = new obmeno.ui.ViewPriceQuoteList3();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.ViewPriceQuoteList310 = new obmeno.ui.ViewPriceQuoteList3();
			this.pagesData.SuspendLayout();
			this.contextMenuStrip.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.SuspendLayout();
			// 
			// pagesData
			// 
			this.pagesData.ContextMenuStrip = this.contextMenuStrip;
			this.pagesData.Controls.Add(this.tabPage1);
			this.pagesData.Controls.Add(this.tabPage2);
			this.pagesData.Controls.Add(this.tabPage3);
			this.pagesData.Controls.Add(this.tabPage4);
			this.pagesData.Controls.Add(this.tabPage5);
			this.pagesData.Controls.Add(this.tabPage6);
			this.pagesData.Controls.Add(this.tabPage7);
			this.pagesData.Controls.Add(this.tabPage8);
			this.pagesData.Controls.Add(this.tabPage9);
			this.pagesData.Controls.Add(this.tabPage10);
			this.pagesData.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.pagesData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagesData.Location = new System.Drawing.Point(0, 0);
			this.pagesData.Name = "pagesData";
			this.pagesData.SelectedIndex = 0;
			this.pagesData.Size = new System.Drawing.Size(652, 272);
			this.pagesData.TabIndex = 1;
			this.pagesData.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ChangeTabColor);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editHeadingToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(286, 26);
			// 
			// editHeadingToolStripMenuItem
			// 
			this.editHeadingToolStripMenuItem.Name = "editHeadingToolStripMenuItem";
			this.editHeadingToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
			this.editHeadingToolStripMenuItem.Text = "=ViewPriceQuoteSummary.EditHeading";
			this.editHeadingToolStripMenuItem.Click += new System.EventHandler(this.editHeadingToolStripMenuItem_Click);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.ViewPriceQuoteList31);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(644, 246);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList31
			// 
			this.ViewPriceQuoteList31.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList31.formGroupCode = 0;
			this.ViewPriceQuoteList31.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList31.Name = "ViewPriceQuoteList31";
			this.ViewPriceQuoteList31.scale_size = 0;
			this.ViewPriceQuoteList31.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList31.TabIndex = 0;
			this.ViewPriceQuoteList31.Tag = "";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.ViewPriceQuoteList32);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(644, 246);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList32
			// 
			this.ViewPriceQuoteList32.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList32.formGroupCode = 0;
			this.ViewPriceQuoteList32.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList32.Name = "ViewPriceQuoteList32";
			this.ViewPriceQuoteList32.scale_size = 0;
			this.ViewPriceQuoteList32.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList32.TabIndex = 0;
			this.ViewPriceQuoteList32.Tag = "";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.ViewPriceQuoteList33);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(644, 246);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList33
			// 
			this.ViewPriceQuoteList33.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList33.formGroupCode = 0;
			this.ViewPriceQuoteList33.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList33.Name = "ViewPriceQuoteList33";
			this.ViewPriceQuoteList33.scale_size = 0;
			this.ViewPriceQuoteList33.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList33.TabIndex = 1;
			this.ViewPriceQuoteList33.Tag = "";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.ViewPriceQuoteList34);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(644, 246);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList34
			// 
			this.ViewPriceQuoteList34.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList34.formGroupCode = 0;
			this.ViewPriceQuoteList34.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList34.Name = "ViewPriceQuoteList34";
			this.ViewPriceQuoteList34.scale_size = 0;
			this.ViewPriceQuoteList34.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList34.TabIndex = 1;
			this.ViewPriceQuoteList34.Tag = "";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.ViewPriceQuoteList35);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(644, 246);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "5";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList35
			// 
			this.ViewPriceQuoteList35.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList35.formGroupCode = 0;
			this.ViewPriceQuoteList35.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList35.Name = "ViewPriceQuoteList35";
			this.ViewPriceQuoteList35.scale_size = 0;
			this.ViewPriceQuoteList35.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList35.TabIndex = 1;
			this.ViewPriceQuoteList35.Tag = "";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.ViewPriceQuoteList36);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(644, 246);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "6";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList36
			// 
			this.ViewPriceQuoteList36.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList36.formGroupCode = 0;
			this.ViewPriceQuoteList36.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList36.Name = "ViewPriceQuoteList36";
			this.ViewPriceQuoteList36.scale_size = 0;
			this.ViewPriceQuoteList36.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList36.TabIndex = 1;
			this.ViewPriceQuoteList36.Tag = "";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.ViewPriceQuoteList37);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(644, 246);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "7";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList37
			// 
			this.ViewPriceQuoteList37.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList37.formGroupCode = 0;
			this.ViewPriceQuoteList37.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList37.Name = "ViewPriceQuoteList37";
			this.ViewPriceQuoteList37.scale_size = 0;
			this.ViewPriceQuoteList37.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList37.TabIndex = 1;
			this.ViewPriceQuoteList37.Tag = "";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.ViewPriceQuoteList38);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(644, 246);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "8";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList38
			// 
			this.ViewPriceQuoteList38.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList38.formGroupCode = 0;
			this.ViewPriceQuoteList38.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList38.Name = "ViewPriceQuoteList38";
			this.ViewPriceQuoteList38.scale_size = 0;
			this.ViewPriceQuoteList38.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList38.TabIndex = 1;
			this.ViewPriceQuoteList38.Tag = "";
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.ViewPriceQuoteList39);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(644, 246);
			this.tabPage9.TabIndex = 8;
			this.tabPage9.Text = "9";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList39
			// 
			this.ViewPriceQuoteList39.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList39.formGroupCode = 0;
			this.ViewPriceQuoteList39.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList39.Name = "ViewPriceQuoteList39";
			this.ViewPriceQuoteList39.scale_size = 0;
			this.ViewPriceQuoteList39.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList39.TabIndex = 1;
			this.ViewPriceQuoteList39.Tag = "";
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.ViewPriceQuoteList310);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(644, 246);
			this.tabPage10.TabIndex = 9;
			this.tabPage10.Text = "10";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// ViewPriceQuoteList310
			// 
			this.ViewPriceQuoteList310.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ViewPriceQuoteList310.formGroupCode = 0;
			this.ViewPriceQuoteList310.Location = new System.Drawing.Point(0, 0);
			this.ViewPriceQuoteList310.Name = "ViewPriceQuoteList310";
			this.ViewPriceQuoteList310.scale_size = 0;
			this.ViewPriceQuoteList310.Size = new System.Drawing.Size(644, 246);
			this.ViewPriceQuoteList310.TabIndex = 1;
			this.ViewPriceQuoteList310.Tag = "";
			// 
			// ViewPriceQuoteSummary3
			// 
			this.autoCreateToolBar = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pagesData);
			this.Name = "ViewPriceQuoteSummary";
			this.Size = new System.Drawing.Size(652, 272);
			this.Controls.SetChildIndex(this.pagesData, 0);
			this.pagesData.ResumeLayout(false);
			this.contextMenuStrip.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.tabPage10.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void debugOut(object a_msg, params object[] a_param) {
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Rejects a new product by throwing AppException once the summed rowCount of all ten lists
		/// reaches the limit. For example, with a limit of 50 and 30 + 20 rows across two tabs, the
		/// next add throws; at 49 it passes. A limit of zero or below means no limit.
		/// </summary>
		private void ViewPriceQuoteList3_AddingProduct(object sender, EventArgs e) {
			int count = 0;
			foreach (ViewPriceQuoteList3 a in allViews){
				count += a.rowCount;
			}

			int MAX_PQ_PER_SUMMARY = MTSClientInfo.CurrentFeature.MaxPriceQuotePerSummary;
			// A non-empty MAX_PQ_PER_SUMMARY remark on the logged-on user overrides the
			// feature-wide value.
			string param = lib.info.ClientInfo.getLogonUserRemark("MAX_PQ_PER_SUMMARY");
			if (!Library.isEmpty(param)) {
				MAX_PQ_PER_SUMMARY = Library.toInt(param);
			}

			if (MAX_PQ_PER_SUMMARY > 0 && count >= MAX_PQ_PER_SUMMARY) {
				throw new AppException("Error.ExceedMaxItemPerPQSummary", MAX_PQ_PER_SUMMARY.ToString());
			}
		}

		/// <summary>
		/// Shared click handler for all ten lists. Clicks meeting AutoFillMouseClickCount with the
		/// left button auto-fill the order input. Other left or right clicks select the row and may
		/// open the buy/sell menu.
		/// </summary>
		private void ViewPriceQuoteList3_RowClick(object sender, MouseEventArgs e) {
			ViewPriceQuoteList3 from = (ViewPriceQuoteList3) sender;
			if (from == null) {
				throw new Exception("ViewPriceQuoteList3 cannot be found");
			}

			UIGrid2 grid = from.grid;
			if (grid == null) {
				throw new Exception("UIGrid cannot be found");
			}

			// Left Mouse Click - if user double click a quote bid, ask or nominal price,
			// the price, buy/sell, market code and instrument code are filled into the order input screen
			if (e.Clicks >= MTSClientInfo.CurrentFeature.AutoFillMouseClickCount && e.Button == MouseButtons.Left) {
				// find location of header, row, cell and column
				Point p = e.Location;
				// Resolves the row, cell and column under the pointer from the mouse position,
				// which is relative to the grid.
				grid.HitTest(p);
				grid.HitTests.HeaderTest(p);

				Row row = grid.HitTests.RowTest(p);
				Cell cell = grid.HitTests.CellTest(p);
				Column column = grid.HitTests.ColumnTest(p);

				// Clicks on empty grid space or outside any column do nothing.
				if (row == null || column == null) {
					return;
				}

				// get field name from DataColumn
				String fieldName = column.Id;

				// check row is quote or not
				Feeder data = (Feeder) row.DataObject;
				if (data != null && fieldName != null) {
					// Depth columns PD_bid_1..5 and PD_ask_1..5 take their price from the matching
					// Feeder property, not the cell. A name with either prefix but another suffix
					// yields a price of 0.
					if (fieldName.StartsWith("PD_bid_") || fieldName.StartsWith("PD_ask_")) {
						String marketCode = data.Market.Name;
						String instCode = data.Instrument.Code;

						decimal price;
						switch (fieldName) {
						case "PD_ask_1":
							price = Library.toDecimal(data.PD_ask_1);
							break;
						case "PD_ask_2":
							price = Library.toDecimal(data.PD_ask_2);
							break;
						case "PD_ask_3":
							price = Library.toDecimal(data.PD_ask_3);
							break;
						case "PD_ask_4":
							price = Library.toDecimal(data.PD_ask_4);
							break;
						case "PD_ask_5":
							price = Library.toDecimal(data.PD_ask_5);
							break;
						case "PD_bid_1":
							price = Library.toDecimal(data.PD_bid_1);
							break;
						case "PD_bid_2":
							price = Library.toDecimal(data.PD_bid_2);
							break;
						case "PD_bid_3":
							price = Library.toDecimal(data.PD_bid_3);
							break;
						case "PD_bid_4":
							price = Library.toDecimal(data.PD_bid_4);
							break;
						case "PD_bid_5":
							price = Library.toDecimal(data.PD_bid_5);
							break;
						default:
							price = 0;
							break;
						}

						String buysell = null;
						// A bid column gives Buy and an ask column gives Sell.
						// PriceQuoteAutoFillSwapBS flips that side before the order screen is
						// filled.
						if (fieldName.Contains("bid")) {
							buysell = BSFlag.Buy;
						}
						else if (fieldName.Contains("ask")) {
							buysell = BSFlag.Sell;
						}

						if (!Library.isEmpty(buysell)) {
							if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
								buysell = MTSInfo.toggleBuySell(buysell);
							}

							// Only a return code of 0 opens the order input form.
							// Application.DoEvents lets that form process pending messages before
							// it receives the values and the focus.
							int code = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, buysell, null, marketCode, instCode, price, -1, null, false);
							if (code == 0) {
								ViewOrderInput orderInput = orderInputViewFactory.showOrderInputForm(marketCode, false, buysell);
								Application.DoEvents();

								orderInput.setValue(
									buysell, marketCode, instCode,
									MTSClientInfo.getDefaultClientAcc(null), null,
									price, -1, null, null, null, DateTime.MinValue);
								orderInput.setFocus();
							}
						}

					}
					else if (fieldName.StartsWith("Bid")) {
						// Unlike the depth columns, columns starting with Bid or Ask take the
						// price straight from the clicked cell's value.
						String marketCode = data.Market.Name;
						String instCode = data.Instrument.Code;
						decimal price = Library.toDecimal(cell.Value);
						String buysell = BSFlag.Buy;
						if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
							buysell = MTSInfo.toggleBuySell(buysell);
						}

						int code = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, buysell, null, marketCode, instCode, price, -1, null, false);
						if (code == 0) {
							ViewOrderInput orderInput = orderInputViewFactory.showOrderInputForm(marketCode, false, buysell);
							Application.DoEvents();

							orderInput.setValue(
								buysell, marketCode, instCode,
								MTSClientInfo.getDefaultClientAcc(null), null,
								price, -1, null, null, null, DateTime.MinValue);
							orderInput.setFocus();
						}
					}
					else if (fieldName.StartsWith("Ask")) {
						String marketCode = data.Market.Name;
						String instCode = data.Instrument.Code;
						decimal price = Library.toDecimal(cell.Value);
						String buysell = BSFlag.Sell;
						if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) {
							buysell = MTSInfo.toggleBuySell(buysell);
						}

						int code = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, buysell, null, marketCode, instCode, price, -1, null, false);
						if (code == 0) {
							ViewOrderInput orderInput = orderInputViewFactory.showOrderInputForm(marketCode, false, buysell);
							Application.DoEvents();

							orderInput.setValue(
								buysell, marketCode, instCode,
								MTSClientInfo.getDefaultClientAcc(null), null,
								price, -1, null, null, null, DateTime.MinValue);
							orderInput.setFocus();
						}
					}
					else if (fieldName == "nominal") {

						String marketCode = data.Market.Name;
						String instCode = data.Instrument.Code;
						decimal price = Library.toDecimal(cell.Value);

						// The nominal column carries no side, so both the fill call and the form
						// receive null for buy/sell, using the longer overload of
						// fillDataToOrderInputScreen.
						int code = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, null, null, marketCode, instCode, price, -1, null, (DataRow) null, null, DateTime.MinValue, false, true);

						if (code == 0) {
							ViewOrderInput orderInput = orderInputViewFactory.showOrderInputForm(marketCode, true, null);
							Application.DoEvents();

							orderInput.setValue(
								null, marketCode, instCode,
								MTSClientInfo.getDefaultClientAcc(null), null,
								price, -1, null, null, null, DateTime.MinValue);
							orderInput.setFocus();
						}

					}
				}
			}
				// Single Click - to display sell/buy menu
			else if (e.Clicks > 0 && (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)) {
				// find location of header, row, cell and column
				Point p = e.Location;
				// Reached by a right click, or a left click with fewer clicks than the auto-fill
				// count. For example, with a count of 2, a single left click lands here.
				grid.HitTest(p);
				grid.HitTests.HeaderTest(p);

				Row row = grid.HitTests.RowTest(p);
				Cell cell = grid.HitTests.CellTest(p);
				Column column = grid.HitTests.ColumnTest(p);

				if (row == null) {
					return;
				}

				// select one row if non-click row is not in selection
				bool found = false;
				// If the clicked row is already part of a multi-row selection, that selection is
				// kept; otherwise it is cleared so only the clicked row stays selected.
				foreach (Row selRow in grid.Selection) {
					if (selRow.Equals(row)) {
						found = true;
						break;
					}
				}
				if (!found) {
					grid.Selection.Clear();
				}
				row.Selected = true;

				// The row is selected even when no column was hit, but the menu needs a column.
				if (column == null) {
					return;
				}

				// get field name from DataColumn
				String fieldName = column.Id;

				// check row is quote or not
				Feeder data = (Feeder) row.DataObject;
				if (data != null && fieldName != null) {
					// Bid columns open the menu for buying and Ask columns for selling, at the
					// click position within the list.
					if (fieldName.StartsWith("Bid")) {
						from.showContextMenu(BSFlag.Buy, data, e.X, e.Y);
					}
					else if (fieldName.StartsWith("Ask")) {
						from.showContextMenu(BSFlag.Sell, data, e.X, e.Y);
					}
				}
			}
		}

		/// <summary>
		/// Applies one saved page. A null setting changes nothing, and empty heading or color
		/// values leave the tab as it is. The color is an ARGB integer in text, as written by
		/// getMiscSettings.
		/// </summary>
		private void setMiscSettings(PageSetting a_setting, ViewPriceQuoteList3 a_pq, TabPage a_page){
			if (a_setting != null) {
				a_pq.setMiscSettings(a_setting.setting);
				if(!Library.isEmpty(a_setting.heading)){
					a_page.Text = a_setting.heading;
				}
				if (!Library.isEmpty(a_setting.color)){
					a_page.BackColor = Color.FromArgb(Convert.ToInt32(a_setting.color));
				}
			}
		}

		/// <summary>
		/// One tab's saved state: the list's own settings string, the tab heading and the tab color
		/// as ARGB integer text.
		/// </summary>
		[Serializable]
		public class PageSetting {
			public string setting;
			public string heading;
			public string color;
		}

		/// <summary>
		/// Template for the XML settings; the constructor fills all ten entries so getMiscSettings
		/// can assign fields without null checks.
		/// </summary>
		public class Setting {
			public PageSetting[] pageSettings = new PageSetting[10];

			public Setting() {
				pageSettings[0] = new PageSetting();
				pageSettings[1] = new PageSetting();
				pageSettings[2] = new PageSetting();
				pageSettings[3] = new PageSetting();
				pageSettings[4] = new PageSetting();
				pageSettings[5] = new PageSetting();
				pageSettings[6] = new PageSetting();
				pageSettings[7] = new PageSetting();
				pageSettings[8] = new PageSetting();
				pageSettings[9] = new PageSetting();
			}
		}

		/**
		 * Update misc settings of this view
		 */
		public override void setMiscSettings(String a_setting) {
			// Gathers the product of the first row in each page's settings XML into one
			// comma-joined list. It loads those products with a single call, then applies each
			// page's settings to its list and tab.
			if (!Library.isEmpty(a_setting)) {
				// since MISC_SETTINGS is always stored as xml,
				// use this as a template class to "translate" the xml
				Setting transfer = (Setting) Library.readObjectFromXml(a_setting, typeof(Setting), null);

				if (transfer != null) {
					string quoteList = string.Empty;
					foreach (PageSetting pageSetting in transfer.pageSettings) {
						DataSet dataSet = new DataSet();
						// Declares a "setting" table with a string "product" column so ReadXml
						// fills it; only the first row of each page is used.
						DataTable dataTable = dataSet.Tables.Add("setting");
						dataTable.Columns.Add("product", typeof (string));
						dataSet.ReadXml(new StringReader(pageSetting.setting));
						if (dataTable.Rows.Count > 0) {
							DataRow firstRow = dataTable.Rows[0];
							quoteList = Library.joinString(",", quoteList, firstRow["product"].ToString());
						}
					}

					if (!Library.isEmpty(quoteList)) {
						MTSClientInfo.loadProductsById(quoteList.Split(','));
					}

					{
						for (int i = 0; i < this.allViews.Length; i++) {
							// Stored XML may hold fewer than ten pages; tabs without an entry keep
							// their current state.
							if (transfer.pageSettings.Length > i) {
								setMiscSettings(transfer.pageSettings[i], this.allViews[i], pagesData.TabPages[i]);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the XML that setMiscSettings reads back, one PageSetting per tab. For example, an
		/// opaque red tab is saved with color "-65536", which Convert.ToInt32 and Color.FromArgb
		/// turn back into the same red.
		/// </summary>
		public override String getMiscSettings() {
			Setting setting = new Setting();

			// pageSettings has ten entries, matching allViews and the tab pages index by index.
			for (int i = 0; i < setting.pageSettings.Length; i++) {
				setting.pageSettings[i].setting = this.allViews[i].getMiscSettings();
				setting.pageSettings[i].heading = pagesData.TabPages[i].Text;
				setting.pageSettings[i].color = pagesData.TabPages[i].BackColor.ToArgb().ToString();
			}

			return Library.toXml(setting);
		}

		/// <summary>
		/// Initializes the base view first, then the tab context menu, then each of the ten lists.
		/// </summary>
		public override void initializeUI() {
			base.initializeUI();

			// contextMenuStrip
			contextMenuStrip.initializeUI();
			foreach (ViewPriceQuoteList3 viewPriceQuoteList in allViews) {
				viewPriceQuoteList.ensureInitialized();
			}
		}

		/// <summary>
		/// Copies every tab heading and color into the edit dialog. On OK it writes them back, also
		/// coloring each control on the tab. Errors go to ClientLib.errHandle, and the cursor is
		/// reset in finally on every path.
		/// </summary>
		private void editHeadingToolStripMenuItem_Click(object sender, EventArgs e) {
			try {
				Cursor.Current = Cursors.WaitCursor;

				ViewPriceQuoteSummaryEditHeading frm = new ViewPriceQuoteSummaryEditHeading();

				string[] tabHeadings = new string[pagesData.TabPages.Count];
				for (int i = 0; i < tabHeadings.Length; i++){
					tabHeadings[i] = pagesData.TabPages[i].Text;
				}
				frm.setHeadings(tabHeadings);

				Color[] tabColors = new Color[pagesData.TabPages.Count];
				for (int i = 0; i < tabColors.Length; i++)
				{
					tabColors[i] = pagesData.TabPages[i].BackColor;
				}
				frm.setColors(tabColors);

				if (frm.ShowDialog(this) == DialogResult.OK) {
					tabHeadings = frm.getHeadings();
					tabColors = frm.getColors();
					// The loop runs over the returned headings, so the returned colors must have
					// at least as many entries.
					for(int formIndex = 0; formIndex < tabHeadings.Length; formIndex++){
						pagesData.TabPages[formIndex].Text = tabHeadings[formIndex];
						pagesData.TabPages[formIndex].BackColor = tabColors[formIndex];
						foreach (Control current in pagesData.TabPages[formIndex].Controls)
						{
							current.BackColor = tabColors[formIndex];
						}
					}
				}
			}
			catch (Exception ex) {
				ClientLib.errHandle(this, ex);
			}
			finally {
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Needed because the tab control uses OwnerDrawFixed. It fills each tab header with its
		/// page's BackColor and draws the heading centered in the control text color. Each brush
		/// and format object is disposed after drawing.
		/// </summary>
		private void ChangeTabColor(object sender, DrawItemEventArgs e){
			Font tabFont = e.Font;
			Brush backBrush = new SolidBrush(pagesData.TabPages[e.Index].BackColor);
			Brush foreBrush = new SolidBrush(SystemColors.ControlText);

			string tabName = pagesData.TabPages[e.Index].Text;
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;

			e.Graphics.FillRectangle(backBrush, e.Bounds);
			Rectangle r = e.Bounds;
			// Moves the text area down 3 pixels and shortens it by 3 so its bottom edge stays put.
			// Bounds (4, 2, 40, 18) become (4, 5, 40, 15).
			r = new Rectangle(r.X, r.Y + 3, r.Width, r.Height - 3);
			e.Graphics.DrawString(tabName, tabFont, foreBrush, r, sf);

			sf.Dispose();
			backBrush.Dispose();
			foreBrush.Dispose();
		}
	}
}
