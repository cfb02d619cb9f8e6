namespace obmeno.ui
{
	using System.ComponentModel;
	using lib.ui.form;
	using Dapfor.Net;

	partial class ViewPriceQuoteSummary3
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteSummary3));
			this.menu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowTrade = new System.Windows.Forms.ToolStripMenuItem();
			this.layoutPanelMain = new GroupPanel();
			this.layoutPanelWatchlist = new GroupPanel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.menuShowChart = new System.Windows.Forms.ToolStripMenuItem();
			this.label121 = new System.Windows.Forms.Label();
			this.edtShowDepth = new System.Windows.Forms.NumericUpDown();
			this.menuShowPriceDepth = new System.Windows.Forms.ToolStripMenuItem();
			this.editHeadingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layoutPanelSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutPanelMain)).BeginInit();
			this.layoutPanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutPanelWatchlist)).BeginInit();
			this.layoutPanelWatchlist.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.edtShowDepth)).BeginInit();
			this.SuspendLayout();
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			// 
			// label16
			// 
			resources.ApplyResources(this.label16, "label16");
			// 
			// layoutPanelSummary
			// 
			this.layoutPanelSummary.Controls.Add(this.splitContainer1);
			this.layoutPanelSummary.Controls.Add(this.label121);
			this.layoutPanelSummary.Controls.Add(this.edtShowDepth);
			resources.ApplyResources(this.layoutPanelSummary, "layoutPanelSummary");
			// 
			// newQuoteRequestDialog1
			// 
			this.newQuoteRequestDialog1.mailSettings.Email = "";
			this.newQuoteRequestDialog1.mailSettings.Password = "";
			// 
			// layoutPanel0
			// 
			resources.ApplyResources(this.layoutPanel0, "layoutPanel0");
			// 
			// fieldChartControlHoriz
			// 
			this.fieldChartControlHoriz.centerX = 264.5D;
			this.fieldChartControlHoriz.centerY = 20D;
			this.fieldChartControlHoriz.labelX1 = 440D;
			this.fieldChartControlHoriz.labelX2 = 380D;
			this.fieldChartControlHoriz.labelX3 = 440D;
			this.fieldChartControlHoriz.labely1 = 25D;
			this.fieldChartControlHoriz.labely2 = 70D;
			this.fieldChartControlHoriz.labely3 = 35D;
			resources.ApplyResources(this.fieldChartControlHoriz, "fieldChartControlHoriz");
			// 
			// menu
			// 
			this.menu.Name = "menu";
			resources.ApplyResources(this.menu, "menu");
			// 
			// menuShowTrade
			// 
			this.menuShowTrade.Name = "menuShowTrade";
			resources.ApplyResources(this.menuShowTrade, "menuShowTrade");
			// 
			// layoutPanelMain
			// 
			this.layoutPanelMain.Controls.Add(this.tabControl1);
			resources.ApplyResources(this.layoutPanelMain, "layoutPanelMain");
			this.layoutPanelMain.Name = "layoutPanelMain";
			this.layoutPanelMain.WaterMark.Capstyle = System.Drawing.Drawing2D.LineCap.Round;
			// 
			// layoutPanelWatchlist
			// 
			this.layoutPanelWatchlist.Controls.Add(this.fieldChartControlHoriz);
			this.layoutPanelWatchlist.Controls.Add(this.layoutPanelMain);
			this.layoutPanelWatchlist.Controls.Add(this.label14);
			this.layoutPanelWatchlist.Controls.Add(this.label16);
			resources.ApplyResources(this.layoutPanelWatchlist, "layoutPanelWatchlist");
			this.layoutPanelWatchlist.Name = "layoutPanelWatchlist";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Cursor = System.Windows.Forms.Cursors.SizeNS;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.layoutPanelWatchlist);
			// 
			// tabControl1
			// 
			this.tabControl1.ContextMenuStrip = this.contextMenuStrip_Tab;
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// menuShowChart
			// 
			this.menuShowChart.Name = "menuShowChart";
			resources.ApplyResources(this.menuShowChart, "menuShowChart");
			// 
			// label121
			// 
			resources.ApplyResources(this.label121, "label121");
			this.label121.Name = "label121";
			this.label121.Tag = "DO-NOT-CHANGE";
			// 
			// edtShowDepth
			// 
			resources.ApplyResources(this.edtShowDepth, "edtShowDepth");
			this.edtShowDepth.DecimalPlaces = 1;
			this.edtShowDepth.Maximum = 1;
			this.edtShowDepth.Minimum = -1;
			this.edtShowDepth.Name = "edtShowDepth";
			this.edtShowDepth.Value = 1;
			// 
			// menuShowPriceDepth
			// 
			this.menuShowPriceDepth.Name = "menuShowPriceDepth";
			resources.ApplyResources(this.menuShowPriceDepth, "menuShowPriceDepth");
			// 
			// editHeadingToolStripMenuItem
			// 
			this.editHeadingToolStripMenuItem.Name = "editHeadingToolStripMenuItem";
			resources.ApplyResources(this.editHeadingToolStripMenuItem, "editHeadingToolStripMenuItem");
			this.editHeadingToolStripMenuItem.Click += this.editHeadingToolStripMenuItem_Click;
			// 
			// ViewPriceQuoteSummary3
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "ViewPriceQuoteSummary3";
			this.KeyDown += this.ViewPriceQuoteSummary3_FormKeyDown;
			this.layoutPanelSummary.ResumeLayout(false);
			this.layoutPanelSummary.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutPanelMain)).EndInit();
			this.layoutPanelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutPanelWatchlist)).EndInit();
			this.layoutPanelWatchlist.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.edtShowDepth)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private GroupPanel layoutPanelWatchlist;
		private GroupPanel layoutPanelMain;

		private System.Windows.Forms.ToolStripMenuItem menu;
		private System.Windows.Forms.ToolStripMenuItem menuShowTrade;
		private System.Windows.Forms.NumericUpDown edtShowDepth;
		private System.Windows.Forms.Label label121;
		private System.Windows.Forms.ToolStripMenuItem menuShowChart;
		private System.Windows.Forms.ToolStripMenuItem menuShowPriceDepth;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.ToolStripMenuItem editHeadingToolStripMenuItem;
	}
}
