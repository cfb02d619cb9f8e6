using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui.mkdata
{
	partial class ViewMarketDataChartSettingPanel
	{
		private TableLayoutPanel tableLayoutPanel1;
		private UIImgCombo uiImgCombo1;

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.uiImgCombo1 = new UIImgCombo();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Controls.Add(this.uiImgCombo1, 0, 0);
			this.tableLayoutPanel1.Paint += new PaintEventHandler(this.tableLayoutPanel1_Paint);
			//
			// uiImgCombo1
			//
			this.uiImgCombo1.Name = "uiImgCombo1";
			//
			// ViewMarketDataChartSettingPanel
			//
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ViewMarketDataChartSettingPanel";
			this.Load += new System.EventHandler(this.ViewMarketDataChartSettingPanel_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
