/*
 * An order-entry view tied to one exchange code, "HKF", which is set on the product box. setValue
 * rejects any other non-empty exchange before passing everything to the base view. After the base
 * reset, resetValue fills a blank order type on the row being edited with the user's default for
 * that exchange, then commits the edit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using obmeno.info;
using lib.util;
using lib.exception;
using obmeno.order;
using Janus.Windows.GridEX;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputHKF.
	/// </summary>
	public class ViewOrderInputHKF : ViewOrderInput
	{
		private System.ComponentModel.IContainer components = null;

		public ViewOrderInputHKF()
		{
			InitializeComponent();
	
			// Both assignments must keep the same code: isExchangeSupported and setValue compare
			// against txtProduct.exchangeCode, while defaultExchange is kept separately.
			txtProduct.exchangeCode	= "HKF";
			defaultExchange	= "HKF";
		}

		public override bool isExchangeSupported(string a_exchange)
		{
			return a_exchange == txtProduct.exchangeCode;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputHKF));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// txtBS
			// 
			this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtBS.DesignTimeLayout = gridEXLayout1;
			// 
			// txtPrice
			// 
            this.txtPrice.allowZero = true;
			// 
			// txtQty
			// 
			this.txtQty.enableFastThousandInput = false;
			// 
			// txtOrderType
			// 
			this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
			this.txtOrderType.DesignTimeLayout = gridEXLayout2;
			// 
			// lblAmt
			// 
			this.lblAmt.Visible = false;
			// 
			// ViewOrderInputHKF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.Name = "ViewOrderInputHKF";
			this.Size = new System.Drawing.Size(565, 93);
			((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override void setValue(
			string	a_bs,
			string	a_exchange,
			string	a_product_code,
			string	a_client_acc_code,
			string	a_order_type,
			decimal	a_price,
			decimal	a_qty,
			string	a_condition,
			DataRow	a_cacc_order_row,
			string	a_validity,
		   DateTime a_expiry_date)
		{
			// An empty exchange passes through unchecked. For example, "HKF" and "" reach
			// base.setValue, but any other code throws AppException with the "=Exchange" argument.
			if (txtProduct.exchangeCode != a_exchange &&  !Library.isEmpty(a_exchange))
				throw new AppException("Error.InvalidValue", new string[] {"=Exchange"});
			
			base.setValue(a_bs,a_exchange,a_product_code,a_client_acc_code,a_order_type,a_price,a_qty,a_condition,a_cacc_order_row,a_validity, a_expiry_date);
		}

		protected string getDefaultOrderType()
		{			
			return MTSClientInfo.getUserExchangeDefaultOrderType(txtProduct.exchangeCode);
		}

		protected override void resetValue()
		{
			base.resetValue();
			
			DataRow row = currentEditingRow(dsOrder.orders);
			
			// Only a blank order type is replaced, so a value already set by the base reset is
			// kept.
			if (Library.isEmpty(row["order_type"])) 
			{
				string sOrdType = getDefaultOrderType();
				row["order_type"] = sOrdType;
			}
			// The edit on the row from currentEditingRow is committed here so the default order
			// type assigned above takes effect.
			endCurrentEdit(dsOrder.orders);
		}
	}
}
