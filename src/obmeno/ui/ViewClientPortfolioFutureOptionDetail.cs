/*
 * Builds a paged details grid above a button bar. InitializeComponent creates every control and
 * wires the pager's ValueChanged to pagesData_RetrievePage, Refresh to btnRefresh_Click and Close
 * to btnClose_Click. retrieveData receives the account id and the font of the view that opens this
 * one. Closing goes through the base view's onCloseButtonClick.
 */
#region

using lib.ui.control;
using obmeno.pricefeed;
using mts.service;
using mts.service.client;
using mts.service.exchange;
using System;

using lib.ui;
using lib.ui.events;
using lib.util.web;

using System.Drawing;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using lib.util;

using lib.util.misc;
using lib.radar.core.util;
using lib.util.misc.async;

using mts.service.user;
#endregion

namespace obmeno.ui
{
	public partial class ViewClientPortfolioFutureOptionDetail : UIView
	{
		/// <summary>
		/// Paged detail view of the figures behind the portfolio summary.
		/// </summary>
		public ViewClientPortfolioFutureOptionDetail()
		{
			// Every control field is assigned here, and Dispose calls Dispose on five of them
			// without a null check, so construction has to finish before the view is disposed.
			this.InitializeComponent();
		} // construtor

		/// <summary>
		/// For debugging purpose - will append the mssage to TextBox component
		/// </summary>
		/// <param name="a_msg">The string for debugging purpose. You can +
		/// the object itself and the value of the object will be shown</param>
		/// <param name="a_param">the item(s) which will append after a_msg</param>
		private void debugOut(object a_msg, params object[] a_param)
		{
		} // debugOut

		/// <summary>
		/// a_font is passed in so that the detail grid can match the font of the view that opened
		/// it.
		/// </summary>
		public void retrieveData(String a_cacc_id, Font a_font)
		{
		} // retrieveData()
		#region Event Handlers
		private void btnRefresh_Click(object sender, EventArgs e)
		{
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Closing is handed to the base view so that the host decides how this view is
			// removed.
			this.onCloseButtonClick();
		} // btnClose_Click
		#endregion Event Handlers

		#region UI Handlers
		public override void initializeUI()
		{

        }

        /// <summary>
        /// Set total trading amt value/highlight color before binding, because client side not support render the grid when set value in grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        /// <summary>
        /// Raised when the pager value changes; the requested page is fetched rather than filtered
        /// from rows already loaded.
        /// </summary>
        private void pagesData_RetrievePage(object sender, EventArgs e)
        {
        }

        private void retrieveCurrentPage()
        {

        }

        #endregion UI Handlers

        #region UI Component Generated Code
        /// <summary>
        /// Only these buttons and the pager are disposed explicitly; the grid, panels and download
        /// button are left to the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose all managed resources.
                this.btnExport.Dispose();
                this.btnPrint.Dispose();
                this.pagesData.Dispose();
                this.btnClose.Dispose();
                this.btnRefresh.Dispose();
            }

            // The base dispose still runs when disposing is false, so finalizer cleanup in UIView
            // is not skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// gridDetails setup sits between BeginInit and EndInit, and layout is suspended until
        /// every control is added, so the settings take effect together. pnlGrid (Fill) is added
        /// before pnlButton (Bottom). WinForms docks the later-added control first, so the 40-pixel
        /// button bar takes the bottom edge and the grid fills the rest. The pager starts at
        /// RecordCount 0 and PageSize 15, showing "Page 1 of 0" until a record count is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExport = new lib.ui.control.UIButton();
            this.gridDetails = new Janus.Windows.GridEX.GridEX();
            this.pnlButton = new lib.ui.control.UIPanel();
            this.btnPrint = new lib.ui.control.UIButton();
            this.pagesData = new lib.ui.page.UIPageControl();
            this.pnlGrid = new lib.ui.control.UIPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnDownload = new lib.ui.control.UIButton();
            this.btnClose = new lib.ui.control.UIButton();
            this.btnRefresh = new lib.ui.control.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExport
            // 
            this.btnExport.AutoSize = true;
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnExport.Location = new System.Drawing.Point(3, 3);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(93, 25);
            this.btnExport.TabIndex = 22;
            this.btnExport.Text = "Export Excel";
            // 
            // gridDetails
            // 
            this.gridDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.gridDetails.CheckEveryChangeValue = true;
            this.gridDetails.ColumnAutoResize = true;
            this.gridDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDetails.FrozenColumns = 3;
            this.gridDetails.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.gridDetails.Hierarchical = true;
            this.gridDetails.Location = new System.Drawing.Point(0, 0);
            this.gridDetails.Name = "gridDetails";
            this.gridDetails.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridDetails.Size = new System.Drawing.Size(1113, 482);
            this.gridDetails.TabIndex = 11;
            this.gridDetails.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grid_LoadingRow);
            // 
            // pnlButton
            // 
            this.pnlButton.AutoSize = true;
            this.pnlButton.Controls.Add(this.panel2);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pnlButton.Location = new System.Drawing.Point(0, 500);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.RootElement.DormeliaClass = "control";
            this.pnlButton.Size = new System.Drawing.Size(1113, 40);
            this.pnlButton.TabIndex = 3;
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSize = true;
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnPrint.Location = new System.Drawing.Point(101, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 25);
            this.btnPrint.TabIndex = 23;
            this.btnPrint.Text = "Print";
            // 
            // pagesData
            // 
            this.pagesData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.pagesData.Location = new System.Drawing.Point(557, 4);
            this.pagesData.Maximum = 0;
            this.pagesData.MaxPageButtons = 10;
            this.pagesData.Name = "pagesData";
            this.pagesData.PageSize = 15;
            this.pagesData.RecordCount = 0;
            this.pagesData.Size = new System.Drawing.Size(301, 31);
            this.pagesData.TabIndex = 14;
            this.pagesData.Text = "Page 1 of 0";
            this.pagesData.ValueChanged += new System.EventHandler(this.pagesData_RetrievePage);
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gridDetails);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Font = new System.Drawing.Font("Tahoma", 9F);
            this.pnlGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlGrid.Margin = new System.Windows.Forms.Padding(5, 3, 5, 5);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.RootElement.DormeliaClass = "control";
            this.pnlGrid.Size = new System.Drawing.Size(1113, 482);
            this.pnlGrid.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.panel2.Controls.Add(this.btnDownload);
            this.panel2.Controls.Add(this.btnPrint);
            this.panel2.Controls.Add(this.pagesData);
            this.panel2.Controls.Add(this.btnClose);
            this.panel2.Controls.Add(this.btnExport);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1113, 40);
            this.panel2.TabIndex = 26;
            // 
            // btnDownload
            // 
            this.btnDownload.AutoSize = true;
            this.btnDownload.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnDownload.Location = new System.Drawing.Point(194, 3);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(110, 25);
            this.btnDownload.TabIndex = 25;
            this.btnDownload.Text = "Download CSV";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnClose.Location = new System.Drawing.Point(1035, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Location = new System.Drawing.Point(955, 3);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(3, 0, 3, 5);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(73, 25);
            this.btnRefresh.TabIndex = 13;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ViewClientPortfolioFutureOptionDetail
            // 
            this.AdaptPadding = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.pnlButton);
            this.Name = "ViewClientPortfolioFutureOptionDetail";
            this.Size = new System.Drawing.Size(1113, 540);
            ((System.ComponentModel.ISupportInitialize)(this.gridDetails)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            this.pnlGrid.ResumeLayout(false);
            this.pnlGrid.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion UI Component Generated Code
    } // ViewClientPortfolioFutureOptionDetail
} // mts.ui
