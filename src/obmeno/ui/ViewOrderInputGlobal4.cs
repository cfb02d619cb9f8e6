/*
 * Lays out a variant of the global order-input view: it repositions the exchange and product lock
 * checkboxes, makes the exchange lock visible, and sets separate_exchange_product_lock once the
 * designer layout has been applied.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using lib.util;
using lib.ui.appform;
using lib.ui.control;
using lib.info;
using obmeno.info;


using obmeno;
using mts.proxy;
using mts.convert;

using lib.ui.control.button;
using lib.util.thread;

namespace obmeno.ui
{
	public class ViewOrderInputGlobal4 : ViewOrderInputGlobal
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderInputGlobal4()
		{
			InitializeComponent();

			separate_exchange_product_lock = true;
		}

		#region Windows Form Designer generated code
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputGlobal4));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// txtExchange
			// 
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtExchange.DesignTimeLayout = gridEXLayout1;
			// 
			// cbLockExchange
			// 
			this.cbLockExchange.Location = new System.Drawing.Point(166, 65);
			this.cbLockExchange.Visible = true;
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout2;
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout3;
			// 
			// cbLockProduct
			// 
			this.cbLockProduct.Location = new System.Drawing.Point(166, 92);
			// 
			// ViewOrderInputGlobal3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ViewOrderInputGlobal3";
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
