/*
 * An order input view built on ViewOrderInputGlobal and pinned to exchange "HKF". The constructor
 * sets that code as the default exchange, isExchangeSupported accepts only the same literal, and
 * isLocalMarket returns false for every code. The layout hides the read-only exchange box, and
 * initializeUI and resetValue only delegate to the base.
 */
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using obmeno.info;
using obmeno.order;
using lib.info;
using lib.ui.control;
using lib.util;
using lib.data;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputHKF1.
	/// </summary>
	public class ViewOrderInputHKF1 : ViewOrderInputGlobal
	{
		private System.ComponentModel.IContainer components = null;

		public ViewOrderInputHKF1()
		{
			InitializeComponent();

			defaultExchange = "HKF";
		}

		public override void initializeUI()
		{
			base.initializeUI();
		}

		public override bool isExchangeSupported(string a_exchange)
		{
			// This literal must match the defaultExchange set in the constructor; changing only
			// one would make the default exchange unsupported.
			return a_exchange == "HKF";
		}


		protected override void resetValue()
		{
			base.resetValue();
		}

		/// <summary>
		/// No exchange is treated as the local market.
		/// </summary>
		protected  override bool isLocalMarket(string a_exchange_code)
		{
			return false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputHKF1));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// txtExchange
			// 
			this.txtExchange.BackColor = System.Drawing.SystemColors.Control;
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtExchange.DesignTimeLayout = gridEXLayout1;
			this.txtExchange.Location = new System.Drawing.Point(183, 62);
			this.txtExchange.ReadOnly = true;
			this.txtExchange.Size = new System.Drawing.Size(18, 20);
			this.txtExchange.TabStop = false;
			this.txtExchange.Visible = false;
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout2;
			// 
			// txtProduct
			// 
			this.txtProduct.Location = new System.Drawing.Point(68, 64);
			// 
			// lblProductName
			// 
			this.lblProductName.Location = new System.Drawing.Point(4, 87);
			this.lblProductName.Size = new System.Drawing.Size(195, 44);
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout3;
			// 
			// btnMaxByAmt
			// 
			this.btnMaxByAmt.Location = new System.Drawing.Point(182, 65);
			this.btnMaxByAmt.Size = new System.Drawing.Size(12, 15);
			// 
			// ViewOrderInputHKF1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ViewOrderInputHKF1";
			this.Size = new System.Drawing.Size(439, 308);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
