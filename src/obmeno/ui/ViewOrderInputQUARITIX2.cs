/*
 * Order-input view layered on ViewOrderInputVELTEVEL that adds an upper-case order-type box and
 * makes Enter move focus on from the price and quantity boxes. Price and product code are exposed
 * as properties that write straight into, or read straight from, the base's text boxes. Leaving
 * the order-type box can send focus directly to Save when the chosen type needs no price. Designer
 * setup wires these handlers; the rest of the screen behaviour comes from the base class.
 */
using ActiveReports.Mts.ActiveReport;
using ActiveReports.Mts.ActiveReport2;
using lib.core;
using lib.ui;
using lib.ui.form;
using lib.util;
using obmeno.control;
using mts.util;
using System;
using System.Windows.Forms;

namespace obmeno.ui
{
	// QUARITIX2
	public partial class ViewOrderInputQUARITIX2 : ViewOrderInputVELTEVEL
	{
		//--------------------------------------------------------------------
		public ViewOrderInputQUARITIX2()
		{
			InitializeComponent();
		}

		//--------------------------------------------------------------------
		override public void initializeUI()
		{
			// All setup is delegated to the base view.
			base.initializeUI();
		}

		//--------------------------------------------------------------------
		public string price { set { this.txtPrice.Text = value; } }

		//--------------------------------------------------------------------
		public string productCode
		{
			// The text box is the only storage, so the value read back is whatever the user last
			// typed there.
			set { this.txtProduct.Text = value; }
			get { return this.txtProduct.Text; }
		}

		//--------------------------------------------------------------------
		private void txtProduct_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		//--------------------------------------------------------------------
		override public void txtProduct_Validated(object sender,System.EventArgs e)
		{
		}

		//--------------------------------------------------------------------
		public virtual void product_Validated(object sender, System.EventArgs e)
		{
		}

		//--------------------------------------------------------------------
		override public void initializeUIForm()
		{
		}
				
		//--------------------------------------------------------------------
		private void ViewPriceQuoteDetailVELTEVEL4_FormKeyPress(System.Object sender,
															System.Windows.Forms.KeyPressEventArgs e)
		{
		}
	
		//--------------------------------------------------------------------
		private bool isShortCutKey(
			Keys a_key,
			OrderInputShortcutKeys a_shortcut_keys)
		{
			return true;
		}

		//--------------------------------------------------------------------
		private bool isAllowTrade()
		{
			return true;
		}

		//--------------------------------------------------------------------
		private bool isAllowConfirm()
		{
			return true;
		}
		

		//--------------------------------------------------------------------
		private void txtOrdType_Validated(object sender, System.EventArgs e)
		{
		}

		//--------------------------------------------------------------------
		private void setPriceField(string a_txtOrdTypeText)
		{
		}

		//--------------------------------------------------------------------
		override public string getMiscSettings()
		{
			return null;
		}

		//--------------------------------------------------------------------
		override public void setMiscSettings(string a_setting)
		{
		}

		//--------------------------------------------------------------------
		private void setScreen()
		{		
		}

		//--------------------------------------------------------------------
		private void ViewQUARITIXOrderInput_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		//--------------------------------------------------------------------
		private void txtQty_TextChanged(System.Object sender, System.EventArgs e)
		{
		}

		//--------------------------------------------------------------------
		private void txtQty_Leave(object sender, EventArgs e)
		{
		}
		
		//--------------------------------------------------------------------
		private void ViewOrderInputQUARITIX_Load(object sender, System.EventArgs e)
		{
		}

		//--------------------------------------------------------------------
		private void resumeAfterSave()
		{		
		}
		
		///--------------------------------------------------------------------
		public void selectProduct()
		{
		}

		//--------------------------------------------------------------------
		override public void resetScreen()
		{
			// Resetting is left entirely to the base view.
			base.resetScreen();
		}

		//--------------------------------------------------------------------
		private void switchToPriceQuote()
		{
		}
 
		//--------------------------------------------------------------------
		private void switchToOrderEnquiry()
		{
        }

		//--------------------------------------------------------------------
		private void txtFilledOrder_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{			 
		}

		//--------------------------------------------------------------------
		private void txtFilledOrder_Enter(object sender, System.EventArgs e)
		{
		}

		private void txtOrdType_Leave(object sender, EventArgs e)
		{
			// An entry the empty-filter check accepts leaves focus wherever the user moved it.
			if (this.isEmptyFilter(this.txtOrdType.Text) == true)
			{
				return;
			}
			// Both checks must pass. If resetOrderType accepts the type and no price is required,
			// the price box is skipped and focus jumps to Save. A type that needs a price keeps
			// the normal tab order.
			if (this.resetOrderType(this.txtOrdType.Text) == true
				&& this.isPriceRequired() == false)
			{
				this.btnSave.Focus();
			}
		}

		private void txtPrice_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter acts like Tab here, and marking the event handled stops any further handling
			// of the key.
			if (e.KeyCode == Keys.Enter)
			{
				this.NextControl(this.txtPrice, true);
				e.Handled = true;
			}
		}

		private void txtQty_KeyDown(object sender, KeyEventArgs e)
		{
			// Same Enter-to-next behaviour as the price box, with the quantity box as the starting
			// point.
			if (e.KeyCode == Keys.Enter)
			{
				this.NextControl(this.txtQty, true);
				e.Handled = true;
			}
		}

		//--------------------------------------------------------------------
		override protected void Dispose(bool disposing)
		{
			if (disposing)
			{
				// m_view is cleared before the designer components are disposed, so the view
				// object is no longer referenced from this form.
				m_view = null;

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtOrdType = new lib.ui.control.UITextBox();
			this.SuspendLayout();
			// 
			// txtOrdType
			// 
			this.txtOrdType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtOrdType.Location = new System.Drawing.Point(160, 52);
			this.txtOrdType.Name = "txtOrdType";
			this.txtOrdType.Size = new System.Drawing.Size(32, 22);
			this.txtOrdType.Leave += new System.EventHandler(this.txtOrdType_Leave);
			this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
			this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
			// 
			// ViewOrderInputQUARITIX2
			// 
			this.Controls.Add(this.txtOrdType);
			this.Name = "ViewOrderInputQUARITIX2";
			this.ResumeLayout(false);
		}
	}
}
