/*
 * A user control that shows ten price quote lists, one per tab, and sends every list's row clicks
 * and product additions to shared handlers. A double (or more) left click on a price cell
 * pre-fills an order input screen with exchange, product, price and side; if that call returns 0,
 * it opens and fills an order input form instead. A single left or right click on a bid or ask
 * cell opens the list's context menu. Before a product is added, the rows across all ten lists are
 * counted, and an exception is thrown at the limit. Settings for each tab (the list's own
 * settings, heading text and back colour) go to and from XML, and each tab header is drawn in its
 * page's back colour.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using lib.exception;
using lib.ui.form;
using lib.ui.control;
using lib.info;
using obmeno.control;
using obmeno.order;
using obmeno.pricefeed;
using obmeno.info;

namespace obmeno.ui
{
	public class ViewPriceQuoteSummary : UIFunctionFormView
	{
		private UITabControl pagesData;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private ViewPriceQuoteList viewPriceQuoteList1;
		private ViewPriceQuoteList viewPriceQuoteList2;
		private ViewPriceQuoteList viewPriceQuoteList3;
		private TabPage tabPage4;
		private ViewPriceQuoteList viewPriceQuoteList4;
		private TabPage tabPage5;
		private ViewPriceQuoteList viewPriceQuoteList5;
		private TabPage tabPage6;
		private ViewPriceQuoteList viewPriceQuoteList6;
		private TabPage tabPage7;
		private ViewPriceQuoteList viewPriceQuoteList7;
		private TabPage tabPage8;
		private ViewPriceQuoteList viewPriceQuoteList8;
		private TabPage tabPage9;
		private ViewPriceQuoteList viewPriceQuoteList9;
		private TabPage tabPage10;
		private ViewPriceQuoteList viewPriceQuoteList10;
		private UIContextMenuStrip contextMenuStrip;
		private ToolStripMenuItem editHeadingToolStripMenuItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Opens an order input form only after an autofill call returns 0.
		/// </summary>
		private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();
		/// <summary>
		/// Entry i matches pagesData.TabPages[i] and Setting.pageSettings[i], so all three must
		/// keep the same order and length of ten.
		/// </summary>
		public ViewPriceQuoteList[] allViews = new ViewPriceQuoteList[10];

		public ViewPriceQuoteSummary()
		{
			InitializeComponent();

			// Must follow InitializeComponent, because the designer creates the ten lists; run
			// earlier, allViews would hold nulls and the event wiring would throw.
			this.initPriceQuoteLists();
		}

		private void initPriceQuoteLists()
		{
			allViews[0] = this.viewPriceQuoteList1;
			allViews[1] = this.viewPriceQuoteList2;
			allViews[2] = this.viewPriceQuoteList3;
			allViews[3] = this.viewPriceQuoteList4;
			allViews[4] = this.viewPriceQuoteList5;
			allViews[5] = this.viewPriceQuoteList6;
			allViews[6] = this.viewPriceQuoteList7;
			allViews[7] = this.viewPriceQuoteList8;
			allViews[8] = this.viewPriceQuoteList9;
			allViews[9] = this.viewPriceQuoteList10;

			// register event
			foreach(ViewPriceQuoteList viewPriceQuoteList in allViews)
			{
				// All ten lists share these handlers, and the sender tells them apart.
				viewPriceQuoteList.RowClick += new MouseEventHandler(viewPriceQuoteList_RowClick);
				viewPriceQuoteList.AddingProduct += new EventHandler(viewPriceQuoteList_AddingProduct);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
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
			this.components = new System.ComponentModel.Container();
			this.pagesData = new lib.ui.control.UITabControl();
			this.contextMenuStrip = new lib.ui.control.UIContextMenuStrip(this.components);
			this.editHeadingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList1 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList2 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList3 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList4 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList5 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList6 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList7 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList8 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList9 = new obmeno.ui.ViewPriceQuoteList();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.viewPriceQuoteList10 = new obmeno.ui.ViewPriceQuoteList();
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
			this.pagesData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pagesData.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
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
			this.tabPage1.Controls.Add(this.viewPriceQuoteList1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(644, 246);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList1
			// 
			this.viewPriceQuoteList1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList1.formGroupCode = 0;
			this.viewPriceQuoteList1.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList1.Name = "viewPriceQuoteList1";
			this.viewPriceQuoteList1.scale_size = 0;
			this.viewPriceQuoteList1.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList1.TabIndex = 0;
			this.viewPriceQuoteList1.Tag = "";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.viewPriceQuoteList2);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(644, 246);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList2
			// 
			this.viewPriceQuoteList2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList2.formGroupCode = 0;
			this.viewPriceQuoteList2.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList2.Name = "viewPriceQuoteList2";
			this.viewPriceQuoteList2.scale_size = 0;
			this.viewPriceQuoteList2.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList2.TabIndex = 0;
			this.viewPriceQuoteList2.Tag = "";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.viewPriceQuoteList3);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(644, 246);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList3
			// 
			this.viewPriceQuoteList3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList3.formGroupCode = 0;
			this.viewPriceQuoteList3.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList3.Name = "viewPriceQuoteList3";
			this.viewPriceQuoteList3.scale_size = 0;
			this.viewPriceQuoteList3.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList3.TabIndex = 1;
			this.viewPriceQuoteList3.Tag = "";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.viewPriceQuoteList4);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(644, 246);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList4
			// 
			this.viewPriceQuoteList4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList4.formGroupCode = 0;
			this.viewPriceQuoteList4.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList4.Name = "viewPriceQuoteList4";
			this.viewPriceQuoteList4.scale_size = 0;
			this.viewPriceQuoteList4.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList4.TabIndex = 1;
			this.viewPriceQuoteList4.Tag = "";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.viewPriceQuoteList5);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(644, 246);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "5";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList5
			// 
			this.viewPriceQuoteList5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList5.formGroupCode = 0;
			this.viewPriceQuoteList5.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList5.Name = "viewPriceQuoteList5";
			this.viewPriceQuoteList5.scale_size = 0;
			this.viewPriceQuoteList5.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList5.TabIndex = 1;
			this.viewPriceQuoteList5.Tag = "";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.viewPriceQuoteList6);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(644, 246);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "6";
			this.tabPage6.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList6
			// 
			this.viewPriceQuoteList6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList6.formGroupCode = 0;
			this.viewPriceQuoteList6.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList6.Name = "viewPriceQuoteList6";
			this.viewPriceQuoteList6.scale_size = 0;
			this.viewPriceQuoteList6.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList6.TabIndex = 1;
			this.viewPriceQuoteList6.Tag = "";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.viewPriceQuoteList7);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(644, 246);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "7";
			this.tabPage7.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList7
			// 
			this.viewPriceQuoteList7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList7.formGroupCode = 0;
			this.viewPriceQuoteList7.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList7.Name = "viewPriceQuoteList7";
			this.viewPriceQuoteList7.scale_size = 0;
			this.viewPriceQuoteList7.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList7.TabIndex = 1;
			this.viewPriceQuoteList7.Tag = "";
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.viewPriceQuoteList8);
			this.tabPage8.Location = new System.Drawing.Point(4, 22);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(644, 246);
			this.tabPage8.TabIndex = 7;
			this.tabPage8.Text = "8";
			this.tabPage8.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList8
			// 
			this.viewPriceQuoteList8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList8.formGroupCode = 0;
			this.viewPriceQuoteList8.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList8.Name = "viewPriceQuoteList8";
			this.viewPriceQuoteList8.scale_size = 0;
			this.viewPriceQuoteList8.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList8.TabIndex = 1;
			this.viewPriceQuoteList8.Tag = "";
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.viewPriceQuoteList9);
			this.tabPage9.Location = new System.Drawing.Point(4, 22);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(644, 246);
			this.tabPage9.TabIndex = 8;
			this.tabPage9.Text = "9";
			this.tabPage9.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList9
			// 
			this.viewPriceQuoteList9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList9.formGroupCode = 0;
			this.viewPriceQuoteList9.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList9.Name = "viewPriceQuoteList9";
			this.viewPriceQuoteList9.scale_size = 0;
			this.viewPriceQuoteList9.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList9.TabIndex = 1;
			this.viewPriceQuoteList9.Tag = "";
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.viewPriceQuoteList10);
			this.tabPage10.Location = new System.Drawing.Point(4, 22);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(644, 246);
			this.tabPage10.TabIndex = 9;
			this.tabPage10.Text = "10";
			this.tabPage10.UseVisualStyleBackColor = true;
			// 
			// viewPriceQuoteList10
			// 
			this.viewPriceQuoteList10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPriceQuoteList10.formGroupCode = 0;
			this.viewPriceQuoteList10.Location = new System.Drawing.Point(0, 0);
			this.viewPriceQuoteList10.Name = "viewPriceQuoteList10";
			this.viewPriceQuoteList10.scale_size = 0;
			this.viewPriceQuoteList10.Size = new System.Drawing.Size(644, 246);
			this.viewPriceQuoteList10.TabIndex = 1;
			this.viewPriceQuoteList10.Tag = "";
			// 
			// ViewPriceQuoteSummary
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
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// count total # of items in all pq lists and check for max pq summary count
		/// </summary>
		private void viewPriceQuoteList_AddingProduct(object sender, EventArgs e)
		{
			// The count covers rows already present in every tab, so with a limit of 50 and tabs
			// holding 30 and 20 rows, the next addition throws.
			int count = 0;
			foreach(ViewPriceQuoteList viewPriceQuoteList in allViews)
			{
				count += viewPriceQuoteList.rowCount;
			}
			int maxPriceQuotePerSummary = MTSClientInfo.CurrentFeature.MaxPriceQuotePerSummary;
			// A non-empty per-user remark overrides the feature limit, and a resulting limit of 0
			// or less turns the check off.
			string maxPQPerSummary = ClientInfo.getLogonUserRemark("MAX_PQ_PER_SUMMARY");
			if(!Library.isEmpty(maxPQPerSummary))
			{
				maxPriceQuotePerSummary = Library.toInt(maxPQPerSummary);
			}
			if(maxPriceQuotePerSummary>0)
			{
				if(count >= maxPriceQuotePerSummary)
				{
					throw new AppException("Error.ExceedMaxItemPerPQSummary", maxPriceQuotePerSummary.ToString());
				}
			}
		}

		/// <summary>
		/// handle row click event for each pq list inside
		/// </summary>
		private void viewPriceQuoteList_RowClick(object sender, MouseEventArgs e)
		{
			ViewPriceQuoteList viewPriceQuoteList = (ViewPriceQuoteList)sender;
			if(viewPriceQuoteList == null)
			{
				throw new Exception("ViewPriceQuoteList cannot be found");
			}
            UIGrid pqlGrid = viewPriceQuoteList.grid;
			if(pqlGrid == null)
			{
				throw new Exception("UIGrid cannot be found");
			}
			// Only left clicks that reach the feature's click count autofill an order; right
			// clicks and shorter left clicks fall through to the context-menu branch.
			if(e.Clicks >= MTSClientInfo.CurrentFeature.AutoFillMouseClickCount && e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				string colName = pqlGrid.getColumnNameFromPoint(e.X, e.Y);
				DataRow row = pqlGrid.getRowFromPoint(e.X, e.Y);
				if(row != null && colName != null)
				{	
					if(colName.StartsWith("PD_bid_")
						|| colName.StartsWith("PD_ask_"))
					{
						string exchange_code = row["exchange_code"].ToString();
						string product_code = row["product_code"].ToString();
						// A cell may hold several lines, and only the first is parsed as the
						// price: "12.5\r\n300" splits on '\r' and '\n' and yields 12.5.
						decimal price = Library.toDecimal(row[colName].ToString().Split(System.Environment.NewLine.ToCharArray())[0]);
						string aBS = null;
						// The side is chosen by matching the column against the field names of
						// PQMapping attributes 18 and 19; if neither matches, aBS stays null and
						// the click does nothing.
						if(colName.StartsWith(PQMapping.getAttribute(18).fieldName))
						{
							aBS = BSFlag.Buy;
						}
						else if(colName.StartsWith(PQMapping.getAttribute(19).fieldName))
						{
							aBS = BSFlag.Sell;
						}
						
						if(!Library.isEmpty(aBS))
						{
							// With the swap feature on, clicking a bid yields a sell and clicking
							// an ask yields a buy.
							if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
							{
								aBS = MTSInfo.toggleBuySell(aBS);
							}

							// Only a return of 0 leads to opening a form and filling its values.
							int rt = MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, null, aBS, null, exchange_code, product_code, price, -1, (string)null, false);
							if(rt == 0)
							{
								ViewOrderInput viewOrderInput = orderInputViewFactory.showOrderInputForm(exchange_code, false, aBS);
								// Pumps pending window messages so the newly shown form is
								// processed before its values are set.
								Application.DoEvents();
								// Fills the form with the default client account and -1 in the
								// slot after price.
								viewOrderInput.setValue(aBS, exchange_code, product_code, MTSClientInfo.getDefaultClientAcc(null), null, price, -1, null, null, null, DateTime.MinValue);
								viewOrderInput.setFocus();
							}
						}
					}
					else if(colName == "bid"
						|| colName == "bid_vol")
					{
						// bid and bid_vol both take their price from the bid column and start as
						// Buy before any swap.
						string exchange_code = row["exchange_code"].ToString();
						string product_code = row["product_code"].ToString();
						decimal price = Library.toDecimal(row["bid"].ToString());
						string aBS = BSFlag.Buy;
						if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
						{
							aBS = MTSInfo.toggleBuySell(aBS);
						}

						int rt = MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, null, aBS, null, exchange_code, product_code, price, -1, (string)null, false);
						if(rt == 0)
						{
							ViewOrderInput viewOrderInput = orderInputViewFactory.showOrderInputForm(exchange_code, false, aBS);
							Application.DoEvents();
							viewOrderInput.setValue(aBS, exchange_code, product_code, MTSClientInfo.getDefaultClientAcc(null), null, price, -1, null, null, null, DateTime.MinValue);
							viewOrderInput.setFocus();
						}
					}
					else if(colName == "ask"
						|| colName == "ask_vol")
					{
						// ask and ask_vol both take their price from the ask column and start as
						// Sell before any swap.
						string exchange_code = row["exchange_code"].ToString();
						string product_code = row["product_code"].ToString();
						decimal price = Library.toDecimal(row["ask"].ToString());
						string aBS = BSFlag.Sell;
						if(MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
						{
							aBS = MTSInfo.toggleBuySell(aBS);
						}

						int rt = MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, null, aBS, null, exchange_code, product_code, price, -1, (string)null, false);
						if(rt == 0)
						{
							ViewOrderInput viewOrderInput = orderInputViewFactory.showOrderInputForm(exchange_code, false, aBS);
							Application.DoEvents();
							viewOrderInput.setValue(aBS, exchange_code, product_code, MTSClientInfo.getDefaultClientAcc(null), null, price, -1, null, null, null, DateTime.MinValue);
							viewOrderInput.setFocus();
						}
					}
					else if(colName == "nominal")
					{
						// The nominal column passes no side, a different argument list to the
						// autofill call, and true to showOrderInputForm, and it uses the nominal
						// value in the price position.
						string exchange_code = row["exchange_code"].ToString();
						string product_code = row["product_code"].ToString();
						decimal nominal = Library.toDecimal(row["nominal"].ToString());

						int rt = MTSClientInfo.fillDataToOrderInputScreen(this, this.formGroupCode, null, null, null, exchange_code, product_code, nominal, -1, (string)null, (DataRow)null, (string)null, DateTime.MinValue, false, true);
						if(rt == 0)
						{
							ViewOrderInput viewOrderInput = orderInputViewFactory.showOrderInputForm(exchange_code, true, null);
							Application.DoEvents();
							viewOrderInput.setValue(null, exchange_code, product_code, MTSClientInfo.getDefaultClientAcc(null), null, nominal, -1, null, null, null, DateTime.MinValue);
							viewOrderInput.setFocus();
						}
					}
				}
			}
			else if(e.Clicks > 0)
			{
				// Clicks on columns other than bid, bid_vol, ask or ask_vol are ignored here.
				if(e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
				{
					string colName = pqlGrid.getColumnNameFromPoint(e.X, e.Y);
					DataRow row = pqlGrid.getRowFromPoint(e.X, e.Y);
					if(row != null && colName != null)
					{
						if(colName == "bid" || colName == "bid_vol")
						{
							viewPriceQuoteList.showContextMenu(BSFlag.Buy, row, e.X, e.Y);
						}
						else if(colName == "ask" || colName == "ask_vol")
						{
							viewPriceQuoteList.showContextMenu(BSFlag.Sell, row, e.X, e.Y);
						}
					}
				}
			}
		}

		#region misc settings
		/// <summary>
		/// A null page setting leaves the tab untouched. The heading and colour are applied only
		/// when non-empty, and the colour is an ARGB integer string, so "-1" gives opaque white.
		/// </summary>
		private void setMiscSettings(PageSetting a_setting, ViewPriceQuoteList a_pq, TabPage a_page)
		{
			if(a_setting != null)
			{
				a_pq.setMiscSettings(a_setting.setting);
				if(!Library.isEmpty(a_setting.heading))
				{
					a_page.Text = a_setting.heading;
				}
				if(!Library.isEmpty(a_setting.color))
				{
					a_page.BackColor = Color.FromArgb(Convert.ToInt32(a_setting.color));
				}
			}
		}
		public override void setMiscSettings(string a_setting)
		{
			if(!Library.isEmpty(a_setting))
			{
				// A null result from the XML read means no tab is changed.
				Setting setting = (Setting)Library.readObjectFromXml(a_setting, typeof(Setting), null);
				if(setting != null)
				{
					string productIDs = string.Empty;
					foreach(PageSetting pageSetting in setting.pageSettings)
					{
						// Each page's setting string is itself XML. It is read into a DataSet
						// whose "setting" table has a string "product" column declared beforehand,
						// and only the first row's product is collected.
						DataSet ds = new DataSet();
						DataTable dt = ds.Tables.Add("setting");
						dt.Columns.Add("product", typeof(string));

						ds.ReadXml(new System.IO.StringReader(pageSetting.setting));
						if(dt.Rows.Count > 0)
						{
							DataRow row = dt.Rows[0];
							productIDs = Library.joinString(",", productIDs, row["product"].ToString());
						}
					}

					if(!Library.isEmpty(productIDs))
					{
						// All products referenced by any page are loaded in one call before any
						// list receives its settings.
						MTSClientInfo.loadProductsById(productIDs.Split(','));
					}

					// Stops at the shorter of ten and the stored page count, so tabs beyond the
					// stored entries keep their current state.
					for(int i=0; i<this.allViews.Length; i++)
					{
						if(setting.pageSettings.Length > i)
						{
							this.setMiscSettings(setting.pageSettings[i], allViews[i], this.pagesData.TabPages[i]);
						}
					}
				}
			}
		}
		public override string getMiscSettings()
		{
			Setting setting = new Setting();
			// Writes all ten pages. This relies on Setting pre-creating every entry and on
			// allViews and TabPages each having ten items.
			for(int i=0; i<setting.pageSettings.Length; i++)
			{
				setting.pageSettings[i].setting = allViews[i].getMiscSettings();
				setting.pageSettings[i].heading = this.pagesData.TabPages[i].Text;
				// Stored as ToArgb text so that setMiscSettings can rebuild it with
				// Convert.ToInt32 and Color.FromArgb.
				setting.pageSettings[i].color = this.pagesData.TabPages[i].BackColor.ToArgb().ToString();
			}
			return Library.toXml(setting);
		}
		[Serializable]
		public class PageSetting
		{
			public string setting;
			public string heading;
			public string color;
		}
		public class Setting
		{
			/// <summary>
			/// Ten fixed entries, one per tab, each created in the constructor so getMiscSettings
			/// can assign fields without null checks.
			/// </summary>
			public PageSetting[] pageSettings = new PageSetting[10];

			public Setting()
			{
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
		#endregion

		/// <summary>
		/// Runs base initialization first, then the tab context menu, then ensureInitialized on
		/// each of the ten lists.
		/// </summary>
		public override void initializeUI()
		{
			base.initializeUI();

			this.contextMenuStrip.initializeUI();
			foreach(ViewPriceQuoteList viewPriceQuoteList in allViews)
			{
				viewPriceQuoteList.ensureInitialized();
			}
		}

		/// <summary>
		/// Shows a wait cursor while the heading dialog for the tab control is open, passes any
		/// exception to ClientLib.errHandle, and restores the cursor in finally even on error.
		/// </summary>
		private void editHeadingToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				ViewPriceQuoteSummaryEditHeading.showDialog(this, this.pagesData);
			}
			catch(Exception exc)
			{
				ClientLib.errHandle(this, exc);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Needed because pagesData uses OwnerDrawFixed. It fills the tab bounds with that page's
		/// BackColor and draws the page text centred, 3 pixels lower, then disposes the brushes and
		/// format on each call.
		/// </summary>
		private void ChangeTabColor(object sender, DrawItemEventArgs e)
		{
			Font currentFont = e.Font;
			Brush fillBrush = new SolidBrush((this.pagesData.TabPages[e.Index].BackColor));
			Brush textBrush = new SolidBrush(System.Drawing.SystemColors.ControlText);
			string tabName = this.pagesData.TabPages[e.Index].Text;
		
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;

			e.Graphics.FillRectangle(fillBrush, e.Bounds);
			Rectangle r = e.Bounds;
			r = new Rectangle(r.X, r.Y + 3, r.Width, r.Height - 3);
			e.Graphics.DrawString(tabName, currentFont, textBrush, r , sf);

			sf.Dispose();
			fillBrush.Dispose();
			textBrush.Dispose();
		}
	}
}
