/// <summary>
/// ViewOrders3
/// </summary>
namespace obmeno.ui {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	public partial class ViewOrders3 : lib.ui.control.UIView {
		private lib.ui.control.UIGrid gridOrder;
		private Janus.Windows.GridEX.GridEXLayout gridOrderLayout;
		private System.ComponentModel.IContainer components;
		
		#region Constructor, Destructor
		public ViewOrders3() :
			this(null) {
		}
		
		public ViewOrders3(IContainer container) {
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			if (container != null) container.Add(this);
			
			InitializeComponent();
			
			this.init();
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(this.components != null) this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewOrders3));
			this.gridOrder = new lib.ui.control.UIGrid();
			this.gridOrderLayout = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridOrderLayout)).BeginInit();
			this.SuspendLayout();
			// 
			// gridOrder
			// 
			this.gridOrder.DataSet = null;
			this.gridOrder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.gridOrder.LayoutFile = null;
			this.gridOrder.LayoutString = resources.GetString("gridOrder.LayoutString");
			this.gridOrder.Location = new System.Drawing.Point(0, 0);
			this.gridOrder.Name = "gridOrder";
			this.gridOrder.SortKeysString = null;
			this.gridOrder.Tag = "_default";
			this.gridOrder.UIStyle = lib.ui.UIStyle.STYLE_2007;
			this.gridOrder.SelectionChanged += new System.EventHandler(this.gridOrder_SelectionChanged);
			this.gridOrder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridOrder_MouseDown);
			this.gridOrder.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridOrder_FormattingRow);
			this.gridOrder.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridOrder_EditingCell);
			this.gridOrder.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridOrder_LoadingRow);
			this.gridOrder.RowClick += new System.Windows.Forms.MouseEventHandler(this.gridOrder_RowClick);
			// 
			// gridOrderLayout
			// 
			this.gridOrderLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /></RootTable></GridEXLayoutData>";
			// 
			// ViewOrders3
			// 
			this.Controls.Add(this.gridOrder);
			this.Name = "ViewOrders3";
			this.Size = new System.Drawing.Size(664, 344);
			((System.ComponentModel.ISupportInitialize)(this.gridOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridOrderLayout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
