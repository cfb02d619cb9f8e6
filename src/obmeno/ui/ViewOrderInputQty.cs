using System;
using System.Windows.Forms;

using lib.core;
using lib.ui;
using lib.ui.form;
using lib.client.misc;
using static obmeno.ui.WF;
using System.Runtime.CompilerServices;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputQty.
	/// </summary>
	public class ViewOrderInputQty : UIFunctionFormView, IViewOrderInputQty
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderInputQty()
		{
			//初始化 component 标誌
			InitializeComponent();
			
			//去執行 UIManager 的委派,初始化 component, 同時連接 service 取得資料
			lib.UILib.UIManager _UIManager = lib.UILib.UIManager.GetUIManager();

	}

		/// <summary>
		/// Quantity picker keeps no personal settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setMiscSettings(string a_setting)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getMiscSettings()
		{
			return null;
		}

		/// <summary>
		/// Picking a quantity closes the window.
		/// </summary>
		private void viewQty_QtySelected(object sender, EventArgs e)
		{
			this.closeWindow();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public decimal getQty()
		{
			return 0;
		}


		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component is now managed by the UIManager, and should not be disposed of here.
			// Rather, the UIManager will call the Dispose() method.
			if (disposing) {  }
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

			//替換成UIManager
			lib.UILib.UIManager _UIManager = lib.UILib.UIManager.GetUIManager(); 

		}
		#endregion
	}
}
