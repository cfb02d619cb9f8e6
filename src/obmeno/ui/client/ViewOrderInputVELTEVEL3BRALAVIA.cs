/*
 * Repositions and resizes controls inherited from the base order-input view, changes fonts on the
 * price label and box, and loads grid layouts for the two drop-downs from this class's resources.
 * All of these assignments run between the BeginInit/EndInit and SuspendLayout/ResumeLayout pairs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

using Janus.Windows.GridEX;

using lib.ui.control;
using lib.util;
using lib.info;
using lib.client;
using dapfor;
using lib.common;
using obmeno.common;
using mts.client;
using obmeno.ui;

using obmeno.order;
using obmeno.info;
using obmeno.control;
using System.Data.SqlTypes;

namespace obmeno.ui.client
{
	/// <summary>
	/// Larger layout of ViewOrderInputVELTEVEL3. It only changes positions, sizes and fonts of
	/// inherited controls. All behaviour, including the hold and shortcut handling, stays in the
	/// base class.
	/// </summary>
	public class ViewOrderInputVELTEVEL3BRALAVIA : ViewOrderInputVELTEVEL3
	{
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderInputVELTEVEL3BRALAVIA()
		{
			// The base constructor has already created the controls, so these settings replace the
			// base layout values.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs in every case so the inherited controls are released too.
			base.Dispose(disposing);
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL3BRALAVIA));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(6, 147);
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(189, 97);
            this.btnPriceAdd1.Size = new System.Drawing.Size(33, 49);
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(189, 147);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(6, 97);
            this.btnPriceMinus1.Size = new System.Drawing.Size(32, 48);
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(3, 226);
            this.btnBuy.Size = new System.Drawing.Size(91, 62);
            // 
            // btnSell
            // 
            this.btnSell.Location = new System.Drawing.Point(100, 225);
            this.btnSell.Size = new System.Drawing.Size(92, 63);
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(156, 200);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(168, 151);
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(168, 127);
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(153, 173);
            // 
            // cbHold
            // 
            this.cbHold.Location = new System.Drawing.Point(5, 173);
            // 
            // lblPrice
            // 
            this.lblPrice.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(136)));
            this.lblPrice.Location = new System.Drawing.Point(39, 114);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(39, 148);
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(136)));
            this.txtPrice.Location = new System.Drawing.Point(84, 114);
            this.txtPrice.Size = new System.Drawing.Size(80, 27);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(84, 148);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Size = new System.Drawing.Size(171, 28);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(41, 80);
            this.lblProductName.Size = new System.Drawing.Size(156, 28);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.Location = new System.Drawing.Point(4, 197);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(198, 221);
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(198, 197);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(198, 245);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(4, 291);
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(76, 173);
            // 
            // ViewOrderInputVELTEVEL3BRALAVIA
            // 
            this.Name = "ViewOrderInputVELTEVEL3BRALAVIA";
            this.Size = new System.Drawing.Size(231, 320);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
