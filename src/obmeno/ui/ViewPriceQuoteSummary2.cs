/*
 * Shows ten price-quote lists, one per tab, turns clicks on their rows into order-entry form fills
 * or context menus, and caps how many products they hold in total. The constructor builds the
 * designer controls, then copies the ten lists into allViews and subscribes to their click and add
 * events. allViews is the state the other loops share: the product cap, settings save and restore,
 * and initialization all walk it. Saved settings are XML made of a Setting holding ten PageSetting
 * entries, read back in the same index order, with products loaded in one batch before any page is
 * restored. Tab headings and colours are edited through a dialog from the tab strip's context
 * menu, and the tabs are owner-drawn so the colours appear.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Data;
using System.Xml.Serialization;

using lib.exception;
using lib.info;
using lib.messeng;
using lib.ui.control;
using lib.ui.form;
using lib.ui.grid;
using lib.ui.form.parm;
using lib.util;
using mts.api;
using mts.api.impl;
using mts.api.option;
using obmeno.common.DapforBusinessData;
using obmeno.control;
using obmeno.info;
using mts.notice;
using obmeno.order;

namespace obmeno.ui
{
	/// <summary>
	/// A UIFunctionFormView whose state survives sessions through its overrides of getMiscSettings
	/// and setMiscSettings.
	/// </summary>
	public class ViewPriceQuoteSummary2 : UIFunctionFormView
	{
		/// <summary>
		/// Opens the order-entry form after a click has filled it successfully.
		/// </summary>
		private OrderInputFormFactory orderInputViewFactory = new OrderInputFormFactory();
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		/// <summary>
		/// The tab control whose TabPages index matches allViews. Headings and colours are read
		/// from and written to its pages.
		/// </summary>
		private UITabControl pagesData;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace1;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace2;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace3;
		private System.Windows.Forms.TabPage tabPage4;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace4;
		private System.Windows.Forms.TabPage tabPage5;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace5;
		private System.Windows.Forms.TabPage tabPage6;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace6;
		private System.Windows.Forms.TabPage tabPage7;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace7;
		private System.Windows.Forms.TabPage tabPage8;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace8;
		private System.Windows.Forms.TabPage tabPage9;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace9;
		private System.Windows.Forms.TabPage tabPage10;
		private ViewPriceQuoteListSolace ViewPriceQuoteListSolace10;
		/// <summary>
		/// Slot i holds the list on TabPages[i]. Saving, restoring and the product cap all pair
		/// views with tabs by this index, so the order must follow the tab order.
		/// </summary>
		public ViewPriceQuoteListSolace[] allViews = new ViewPriceQuoteListSolace[10];
		private UIContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem editHeadingToolStripMenuItem;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// initPriceQuoteLists must run after InitializeComponent, because the ten list fields are
		/// null until the designer code creates them.
		/// </summary>
		public ViewPriceQuoteSummary2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			initPriceQuoteLists();
		}

		/// <summary>
		/// Every list is wired to the same two handlers. The click handler tells the lists apart by
		/// its sender.
		/// </summary>
		private void initPriceQuoteLists()
		{
			allViews[0] = ViewPriceQuoteListSolace1;
			allViews[1] = ViewPriceQuoteListSolace2;
			allViews[2] = ViewPriceQuoteListSolace3;
			allViews[3] = ViewPriceQuoteListSolace4;
			allViews[4] = ViewPriceQuoteListSolace5;
			allViews[5] = ViewPriceQuoteListSolace6;
			allViews[6] = ViewPriceQuoteListSolace7;
			allViews[7] = ViewPriceQuoteListSolace8;
			allViews[8] = ViewPriceQuoteListSolace9;
			allViews[9] = ViewPriceQuoteListSolace10;
			foreach (ViewPriceQuoteListSolace pq in allViews)
			{
				pq.RowClick += new MouseEventHandler(this.ViewPriceQuoteListSolace_RowClick);
                pq.AddingProduct += new EventHandler(ViewPriceQuoteListSolace_AddingProduct);
            }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose and not from a
			// finalizer.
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
            this.ViewPriceQuoteListSolace1 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace2 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace3 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace4 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace5 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace6 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace7 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace8 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace9 = new obmeno.ui.ViewPriceQuoteListSolace();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.ViewPriceQuoteListSolace10 = new obmeno.ui.ViewPriceQuoteListSolace();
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
            this.tabPage1.Controls.Add(this.ViewPriceQuoteListSolace1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(644, 246);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace1
            // 
            this.ViewPriceQuoteListSolace1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace1.formGroupCode = 0;
            this.ViewPriceQuoteListSolace1.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace1.Name = "ViewPriceQuoteListSolace1";
            this.ViewPriceQuoteListSolace1.scale_size = 0;
            this.ViewPriceQuoteListSolace1.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace1.TabIndex = 0;
            this.ViewPriceQuoteListSolace1.Tag = "";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ViewPriceQuoteListSolace2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(644, 246);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace2
            // 
            this.ViewPriceQuoteListSolace2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace2.formGroupCode = 0;
            this.ViewPriceQuoteListSolace2.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace2.Name = "ViewPriceQuoteListSolace2";
            this.ViewPriceQuoteListSolace2.scale_size = 0;
            this.ViewPriceQuoteListSolace2.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace2.TabIndex = 0;
            this.ViewPriceQuoteListSolace2.Tag = "";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ViewPriceQuoteListSolace3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(644, 246);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace3
            // 
            this.ViewPriceQuoteListSolace3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace3.formGroupCode = 0;
            this.ViewPriceQuoteListSolace3.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace3.Name = "ViewPriceQuoteListSolace3";
            this.ViewPriceQuoteListSolace3.scale_size = 0;
            this.ViewPriceQuoteListSolace3.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace3.TabIndex = 1;
            this.ViewPriceQuoteListSolace3.Tag = "";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.ViewPriceQuoteListSolace4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(644, 246);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace4
            // 
            this.ViewPriceQuoteListSolace4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace4.formGroupCode = 0;
            this.ViewPriceQuoteListSolace4.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace4.Name = "ViewPriceQuoteListSolace4";
            this.ViewPriceQuoteListSolace4.scale_size = 0;
            this.ViewPriceQuoteListSolace4.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace4.TabIndex = 1;
            this.ViewPriceQuoteListSolace4.Tag = "";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.ViewPriceQuoteListSolace5);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(644, 246);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace5
            // 
            this.ViewPriceQuoteListSolace5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace5.formGroupCode = 0;
            this.ViewPriceQuoteListSolace5.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace5.Name = "ViewPriceQuoteListSolace5";
            this.ViewPriceQuoteListSolace5.scale_size = 0;
            this.ViewPriceQuoteListSolace5.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace5.TabIndex = 1;
            this.ViewPriceQuoteListSolace5.Tag = "";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.ViewPriceQuoteListSolace6);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(644, 246);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace6
            // 
            this.ViewPriceQuoteListSolace6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace6.formGroupCode = 0;
            this.ViewPriceQuoteListSolace6.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace6.Name = "ViewPriceQuoteListSolace6";
            this.ViewPriceQuoteListSolace6.scale_size = 0;
            this.ViewPriceQuoteListSolace6.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace6.TabIndex = 1;
            this.ViewPriceQuoteListSolace6.Tag = "";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.ViewPriceQuoteListSolace7);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(644, 246);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "7";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace7
            // 
            this.ViewPriceQuoteListSolace7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace7.formGroupCode = 0;
            this.ViewPriceQuoteListSolace7.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace7.Name = "ViewPriceQuoteListSolace7";
            this.ViewPriceQuoteListSolace7.scale_size = 0;
            this.ViewPriceQuoteListSolace7.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace7.TabIndex = 1;
            this.ViewPriceQuoteListSolace7.Tag = "";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.ViewPriceQuoteListSolace8);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(644, 246);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "8";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace8
            // 
            this.ViewPriceQuoteListSolace8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace8.formGroupCode = 0;
            this.ViewPriceQuoteListSolace8.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace8.Name = "ViewPriceQuoteListSolace8";
            this.ViewPriceQuoteListSolace8.scale_size = 0;
            this.ViewPriceQuoteListSolace8.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace8.TabIndex = 1;
            this.ViewPriceQuoteListSolace8.Tag = "";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.ViewPriceQuoteListSolace9);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(644, 246);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "9";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace9
            // 
            this.ViewPriceQuoteListSolace9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace9.formGroupCode = 0;
            this.ViewPriceQuoteListSolace9.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace9.Name = "ViewPriceQuoteListSolace9";
            this.ViewPriceQuoteListSolace9.scale_size = 0;
            this.ViewPriceQuoteListSolace9.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace9.TabIndex = 1;
            this.ViewPriceQuoteListSolace9.Tag = "";
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.ViewPriceQuoteListSolace10);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(644, 246);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "10";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // ViewPriceQuoteListSolace10
            // 
            this.ViewPriceQuoteListSolace10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPriceQuoteListSolace10.formGroupCode = 0;
            this.ViewPriceQuoteListSolace10.Location = new System.Drawing.Point(0, 0);
            this.ViewPriceQuoteListSolace10.Name = "ViewPriceQuoteListSolace10";
            this.ViewPriceQuoteListSolace10.scale_size = 0;
            this.ViewPriceQuoteListSolace10.Size = new System.Drawing.Size(644, 246);
            this.ViewPriceQuoteListSolace10.TabIndex = 1;
            this.ViewPriceQuoteListSolace10.Tag = "";
            // 
            // ViewPriceQuoteSummary2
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

		/// <summary>
		/// Sends a debug message to Library.debugOut, with this view as the source.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

        /// <summary>
        /// Runs before a product is added to any of the ten lists. Throwing here rejects the add
        /// because the cap is counted over the whole summary, not per tab.
        /// </summary>
        private void ViewPriceQuoteListSolace_AddingProduct(object sender, EventArgs e)
        {
            // Rows are summed over all ten lists, so a product added to any tab counts against the
            // same total.
            int rowCount = 0;
            foreach (ViewPriceQuoteListSolace pq in allViews)
            {
                rowCount += pq.rowCount;
            }

            // The limit starts from the current feature setting, and a logon remark can replace it
            // below.
            int PV_MAX_PQ_PER_SUMMARY = MTSClientInfo.CurrentFeature.MaxPriceQuotePerSummary;
            {
                // A non-empty logon user remark overrides the feature limit. It is read on every
                // add, so the override takes effect without a restart.
                string remark = ClientInfo.getLogonUserRemark("MAX_PQ_PER_SUMMARY");
                if (!Library.isEmpty(remark))
                {
                    PV_MAX_PQ_PER_SUMMARY = Library.toInt(remark);
                }

                // A cap of zero or less means no limit. The count is taken before the new product
                // is added, so with a cap of 50 and 50 rows already across all ten lists the add
                // is refused, while at 49 it is allowed and the total reaches 50.
                if (PV_MAX_PQ_PER_SUMMARY > 0 && rowCount >= PV_MAX_PQ_PER_SUMMARY)
                {
                    // The active cap is passed as the message argument, so the error shows the
                    // limit that was applied.
                    throw new AppException("Error.ExceedMaxItemPerPQSummary", PV_MAX_PQ_PER_SUMMARY.ToString());
                }
            }
        }

        private void ViewPriceQuoteListSolace_RowClick(object sender, MouseEventArgs e)
		{
			// The sender is the list that raised RowClick. Its grid is needed for hit testing and
			// selection.
			ViewPriceQuoteListSolace aList = (ViewPriceQuoteListSolace) sender;
			if (aList == null)
			{
				throw new Exception("ViewPriceQuoteListSolace cannot be found");
			}
			lib.ui.control.UIGrid2 aGrid = aList.grid;

			if (aGrid == null)
			{
				throw new Exception("UIGrid cannot be found");
			}

			// A left click reaching the configured click count fills the order form. Every other
			// click with a count above zero falls through to the selection and context-menu branch
			// below.
			if (e.Clicks >= MTSClientInfo.CurrentFeature.AutoFillMouseClickCount && e.Button == MouseButtons.Left)
			{
				System.Drawing.Point p = e.Location;
				// The row, cell and column under the mouse are all resolved from the same click
				// point.
				aGrid.HitTest(p);
				aGrid.HitTests.HeaderTest(p);
				Dapfor.Net.Ui.Row row = aGrid.HitTests.RowTest(p);
				Dapfor.Net.Ui.Cell cell = aGrid.HitTests.CellTest(p);
				Dapfor.Net.Ui.Column col = aGrid.HitTests.ColumnTest(p);

				// A click on a header or empty area yields no row or no column, and nothing is
				// filled.
				if (row == null || col == null)
				{
					return;
				}

				string colId = col.Id;
				// Each grid row is bound to a Feeder. A row without one, or a column without an
				// id, leaves the click without effect.
				Feeder feeder = (Feeder) row.DataObject;

				if (feeder != null && colId != null)
				{

					// Depth columns are handled before the "Bid"/"Ask" branches. Their price comes
					// from the feeder's depth field rather than the clicked cell.
					if (colId.StartsWith("PD_bid_") || colId.StartsWith("PD_ask_"))
					{
						string market = feeder.Market.Name;
						string instrument = feeder.Instrument.Code;

						decimal price;
						// The column id picks the matching depth level from the feeder. For
						// example, "PD_bid_3" reads feeder.PD_bid_3.
						switch (colId)
						{

							case "PD_ask_1":
								price = Library.toDecimal(feeder.PD_ask_1);
								break;
							case "PD_ask_2":
								price = Library.toDecimal(feeder.PD_ask_2);
								break;
							case "PD_ask_3":
								price = Library.toDecimal(feeder.PD_ask_3);
								break;
							case "PD_ask_4":
								price = Library.toDecimal(feeder.PD_ask_4);
								break;
							case "PD_ask_5":
								price = Library.toDecimal(feeder.PD_ask_5);
								break;
							case "PD_bid_1":
								price = Library.toDecimal(feeder.PD_bid_1);
								break;
							case "PD_bid_2":
								price = Library.toDecimal(feeder.PD_bid_2);
								break;
							case "PD_bid_3":
								price = Library.toDecimal(feeder.PD_bid_3);
								break;
							case "PD_bid_4":
								price = Library.toDecimal(feeder.PD_bid_4);
								break;
							case "PD_bid_5":
								price = Library.toDecimal(feeder.PD_bid_5);
								break;
							// A depth column outside levels 1 to 5 still fills the form, but with
							// price 0.
							default:
								price = 0;
								break;
						}
						String bs =null;
						// A column id containing "bid" gives Buy and one containing "ask" gives
						// Sell. With the swap feature on, the side is toggled before anything is
						// filled.
						if (colId.Contains("bid"))
						{
							bs = BSFlag.Buy;
						}
						else if (colId.Contains("ask"))
						{
							bs = BSFlag.Sell;
						}

						if (!Library.isEmpty(bs))
						{
							if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) bs = MTSInfo.toggleBuySell(bs);
							// The same side, market, instrument and price passed here are later
							// written into the form by setValue.
							int rc = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, bs, null, market, instrument, price, -1, null, false);

							// The order-entry form is only shown and focused when filling reports
							// 0. Any other code leaves the click without further effect.
							if (rc == 0) // success
							{
	                            // The form is shown for this market with the side chosen above.
	                            ViewOrderInput form = orderInputViewFactory.showOrderInputForm(market, false, bs);
								// Pending window messages are pumped between showing the form and
								// writing values into it.
								Application.DoEvents();
	                            form.setValue(bs, market, instrument, MTSClientInfo.getDefaultClientAcc(null), null, price, -1, null, null, null, DateTime.MinValue);
	                            form.setFocus();
								return;
							}
						}
					}
					else if (colId.StartsWith("Bid"))
					{
						string market = feeder.Market.Name;
						string instrument = feeder.Instrument.Code;
						decimal price = Library.toDecimal(cell.Value);
						String bs= BSFlag.Buy;
						// The swap feature applies here as in the depth branch. For example, a Bid
						// click with swap on fills a Sell.
						if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) bs = MTSInfo.toggleBuySell(bs);
						int rc = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, bs, null, market, instrument, price, -1, null, false);

						if (rc == 0) // success
						{
	                        ViewOrderInput form = orderInputViewFactory.showOrderInputForm(market, false, bs);
							Application.DoEvents();
	                        form.setValue(bs, market, instrument, MTSClientInfo.getDefaultClientAcc(null), null, price, -1, null, null, null, DateTime.MinValue);
	                        form.setFocus();
							return;
						}
					}
					else if (colId.StartsWith("Ask"))
					{
						string market = feeder.Market.Name;
						string instrument = feeder.Instrument.Code;
						decimal price = Library.toDecimal(cell.Value);
						String bs= BSFlag.Sell;
						if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS) bs = MTSInfo.toggleBuySell(bs);
						int rc = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, bs, null, market, instrument, price, -1, null, false);

						if (rc == 0) // success
						{
	                        ViewOrderInput form = orderInputViewFactory.showOrderInputForm(market, false, bs);
							Application.DoEvents();
	                        form.setValue(bs, market, instrument, MTSClientInfo.getDefaultClientAcc(null), null, price, -1, null, null, null, DateTime.MinValue);
	                        form.setFocus();
							return;
						}
					}
	                else if (colId == "nominal")
	                {
	                    string market = feeder.Market.Name;
	                    string instrument = feeder.Instrument.Code;
	                    decimal nominal = Library.toDecimal(cell.Value);
	                    // A nominal cell passes the value in the price position with no side, so
	                    // the form opens without buy or sell preselected.
	                    int rc = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, null, null, market, instrument, nominal, -1, null, (DataRow) null, null, DateTime.MinValue, false, true);

	                    if (rc == 0) // success
	                    {
	                        // The form is opened with the second argument true and no side, unlike
	                        // the price branches.
	                        ViewOrderInput form = orderInputViewFactory.showOrderInputForm(market, true, null);
	                        Application.DoEvents();
	                        form.setValue(null, market, instrument, MTSClientInfo.getDefaultClientAcc(null), null, nominal, -1, null, null, null, DateTime.MinValue);
	                        form.setFocus();
	                        return;
	                    }
	                }
				}
			}
			else if (e.Clicks > 0)
			{
				if (e.Button == MouseButtons.Left || 
					e.Button == MouseButtons.Right)
				{
					System.Drawing.Point p = e.Location;
					aGrid.HitTest(p);
					aGrid.HitTests.HeaderTest(p);
					Dapfor.Net.Ui.Row row = aGrid.HitTests.RowTest(p);
					aGrid.HitTests.CellTest(p);
					Dapfor.Net.Ui.Column col = aGrid.HitTests.ColumnTest(p);

					if (row == null)
					{
						return;
					}

					bool found = false;
					// The selection is searched linearly for the clicked row.
					foreach (Dapfor.Net.Ui.Row r in aGrid.Selection)
					{
						if (r.Equals(row)) 
						{
							found = true;
							break;
						}
					}
					// If the clicked row is already part of the selection, the multi-row selection
					// is kept. Otherwise the selection is reset to just this row.
					if (!found)  aGrid.Selection.Clear();
					// The clicked row is always selected, even when the click then ends without a
					// menu.
					row.Selected = true;

	                // A click outside any column still selects the row, but no menu is offered.
	                if (col == null)
	                {
	                    return;
	                }

	                string colId = col.Id;
					Feeder feeder = (Feeder) row.DataObject;

					if (feeder != null && colId != null)
					{
						// The context menu is only offered on "Bid" or "Ask" columns, and the side
						// it gets follows the column.
						if (colId.StartsWith("Bid"))
						{
							// The menu opens at the click coordinates, with the clicked row's
							// feeder and the side taken from the column.
							aList.showContextMenu(BSFlag.Buy, feeder, e.X, e.Y);
							return;
						}
						else if (colId.StartsWith("Ask"))
						{
							// An "Ask" column opens the same menu with the Sell side.
							aList.showContextMenu(BSFlag.Sell, feeder, e.X, e.Y);
						}
					}
				}
			}
		}

    /// <summary>
    /// Applies one saved page to its list and tab. A null entry leaves both as they are.
    /// </summary>
    private void setMiscSettings(PageSetting a_setting, ViewPriceQuoteListSolace a_pq, TabPage a_page)
    {
        if (a_setting != null)
        {
            a_pq.setMiscSettings(a_setting.setting);
            // Empty heading or colour values leave the designer defaults, which are the tab number
            // and the default background.
            if (!Library.isEmpty(a_setting.heading))
            {
                a_page.Text = a_setting.heading;
            }

            if (!Library.isEmpty(a_setting.color))
            {
                // The colour is stored as the decimal string of an ARGB integer, as written by
                // getMiscSettings. A value that is not numeric makes Convert throw.
                a_page.BackColor = Color.FromArgb(Convert.ToInt32(a_setting.color));
            }
        }
    }


    /// <summary>
    /// Holds one tab's saved state: the list's own settings string, the heading text and the colour
    /// as a decimal ARGB string.
    /// </summary>
    [Serializable]
    public class PageSetting
    {
        public string setting;
        public string heading;
        public string color;
    }

    /// <summary>
    /// The root object written by Library.toXml and read back by Library.readObjectFromXml. Entry i
    /// belongs to allViews[i] and TabPages[i].
    /// </summary>
    public class Setting
    {
        /// <summary>
        /// All ten entries are created up front so getMiscSettings can assign fields without null
        /// checks.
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

	/// <summary>
	/// An empty string, or XML that reads back as null, changes nothing.
	/// </summary>
	public override void setMiscSettings(string a_setting)
	{
		if (!Library.isEmpty(a_setting))
		{
            Setting s = (Setting)Library.readObjectFromXml(a_setting, typeof(Setting), null);
            if (s != null)
            {
                // Product ids from every page are collected into one comma-joined list. They are
                // then loaded in a single call before any list applies its own settings.
                string pListNew = String.Empty;

                //To retrieve products based on newly exist settings 
                foreach (PageSetting perPQ in s.pageSettings)
                {
                    // Each page's settings string is parsed as a DataSet with a "setting" table.
                    // Declaring the "product" column first makes it a string column.
                    DataSet ds = new DataSet();
                    DataTable dt = ds.Tables.Add("setting");
                    dt.Columns.Add("product", typeof(string));

                    System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                    // DTD processing is prohibited and no resolver is set, so the stored XML
                    // cannot pull in external entities.
                    readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;
                    // A page whose setting is null makes StringReader throw, which aborts the
                    // whole restore.
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(perPQ.setting), readerSettings))
                    {
                        ds.ReadXml(reader);
                    }

                    if (dt.Rows.Count > 0)
                    {
                        // Only the first row of each page's table contributes a product value. A
                        // page with no rows adds nothing.
                        DataRow pSetting = dt.Rows[0];

                        // Each page's product value is appended to one comma-joined list, which is
                        // split again on commas for the batch load.
                        pListNew = Library.joinString(",", pListNew, pSetting["product"].ToString());
                    }
                }

                if (!Library.isEmpty(pListNew))
                {
                    // Products for all pages are loaded in a single call, before any page restore
                    // runs.
                    MTSClientInfo.loadProductsById(pListNew.Split(','));
                }

                // At most ten pages are restored, one per view. Extra saved entries beyond ten are
                // ignored.
                for (int i = 0; i < allViews.Length; i++)
                {
                    // Saved data with fewer than ten pages only restores the pages it holds. The
                    // rest keep their current state.
                    if (s.pageSettings.Length > i)
                    {
                        // The view and tab at the same index receive the saved entry, so the order
                        // of allViews must match the tab order.
                        setMiscSettings(s.pageSettings[i], allViews[i], pagesData.TabPages[i]);
                    }
                }
            }
		}
	}

	/// <summary>
	/// Builds the saved form read by setMiscSettings. Each entry takes the list's settings, the tab
	/// text and the tab colour at the same index.
	/// </summary>
	public override string getMiscSettings()
	{
        Setting s = new Setting();

        // This assumes exactly ten views and ten tab pages, matching the ten PageSetting entries
        // built by Setting.
        for (int i = 0; i < s.pageSettings.Length; i++)
        {
            // The list serialises its own settings, and that string is nested inside this view's
            // XML.
            s.pageSettings[i].setting = allViews[i].getMiscSettings();
            s.pageSettings[i].heading = pagesData.TabPages[i].Text;
            // Written as ToArgb() text so setMiscSettings can rebuild it with Color.FromArgb.
            s.pageSettings[i].color = pagesData.TabPages[i].BackColor.ToArgb().ToString();
        }

        // The whole Setting, with all ten pages, becomes a single XML string.
        return Library.toXml(s);
	}

    /// <summary>
    /// The base setup runs first, then the context menu, then every list is made sure to be
    /// initialized.
    /// </summary>
    public override void initializeUI()
    {
        base.initializeUI();

        this.contextMenuStrip.initializeUI();
        foreach (ViewPriceQuoteListSolace viewPriceQuoteList in allViews)
        {
            viewPriceQuoteList.ensureInitialized();
        }
    }

    /// <summary>
    /// Copies every tab's heading and colour into the edit dialog and, on OK, writes the edited
    /// values back to the tabs.
    /// </summary>
    private void editHeadingToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;

            ViewPriceQuoteSummaryEditHeading form = new ViewPriceQuoteSummaryEditHeading();
            // Both arrays are sized from the tab count, so entry i is tab i.
            string[] headings = new string[pagesData.TabPages.Count];
            for (int i = 0; i < headings.Length; i++)
            {
                headings[i] = pagesData.TabPages[i].Text;
            }
            form.setHeadings(headings);


            Color[] cHeadings = new Color[pagesData.TabPages.Count];
            for (int i = 0; i < cHeadings.Length; i++)
            {
                cHeadings[i] = pagesData.TabPages[i].BackColor;
            }
            form.setColors(cHeadings);

            // Closing the dialog without OK leaves every heading and colour unchanged.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                headings = form.getHeadings();
                cHeadings = form.getColors();
                // The loop follows the length of the returned headings, and colours are read at
                // the same index. Both arrays are expected to have one entry per tab.
                for (int i = 0; i < headings.Length; i++)
                {
                    pagesData.TabPages[i].Text = headings[i];
                    pagesData.TabPages[i].BackColor = cHeadings[i];
                    //Color child control's background colors
                    foreach (Control ctrlChild in pagesData.TabPages[i].Controls)
                    {
                        // Child controls are recoloured as well, because the docked list fills the
                        // whole page and would otherwise hide the page colour.
                        ctrlChild.BackColor = cHeadings[i];
                    }
                }
            }
        }
        catch (Exception ex)
        {
            // Any failure while preparing or applying the dialog is reported through
            // ClientLib.errHandle with this view as the owner.
            ClientLib.errHandle(this, ex);
        }
        finally
        {
            // Resetting the cursor in finally means it is restored even when the dialog or
            // errHandle path throws.
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Tabs are owner-drawn so each one can show its own BackColor. The standard drawing ignores
    /// it.
    /// </summary>
    private void ChangeTabColor(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
        // e.Index is the tab being drawn, and its own Text and BackColor are used.
        System.Drawing.Font TabFont = e.Font;
        Brush BackBrush = new SolidBrush(pagesData.TabPages[e.Index].BackColor);
        Brush ForeBrush = new SolidBrush(SystemColors.ControlText);

        //Set The display word 
        string TabName = pagesData.TabPages[e.Index].Text;
        System.Drawing.StringFormat StringFlags = new StringFormat();
        StringFlags.Alignment = StringAlignment.Center;

        // The whole tab rectangle is painted with the page's colour before the text is drawn.
        e.Graphics.FillRectangle(BackBrush, e.Bounds);
        Rectangle rect = e.Bounds;
        // The text rectangle is moved down 3 pixels and shortened by 3 pixels. For example, bounds
        // of (4, 2, 30, 18) become (4, 5, 30, 15).
        rect = new Rectangle(rect.X, rect.Y + 3, rect.Width, rect.Height - 3);

        // The heading is drawn in the system control-text colour, centred horizontally in the
        // shifted rectangle.
        e.Graphics.DrawString(TabName, TabFont, ForeBrush, rect, StringFlags);
        // Brushes and the StringFormat are created on every draw, so they are disposed here to
        // free their GDI handles.
        StringFlags.Dispose();
        BackBrush.Dispose();
        ForeBrush.Dispose();
    }
    }
}
