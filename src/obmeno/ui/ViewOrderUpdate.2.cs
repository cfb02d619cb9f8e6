/*
 * Order-update form built on the amend form. The constructor moves the buttons, wires the load and
 * key handlers and sets a localized title. On load, focus goes to the price box, or to quantity
 * when price is disabled or the quantity flag is set, and the advanced-settings window may open.
 * Key-down turns the configured shortcut keys into price or quantity steps, focus jumps or zero
 * padding of the quantity. Key-press then swallows the character of any shortcut so it is not also
 * typed. The focus-navigation overrides give way to shortcut keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using lib.util;
using lib.info;
using lib.ui;
using lib.service;

namespace obmeno.ui
{
	using AppInfo = lib.info.AppInfo;
	using Library = lib.util.Library;
	using MTSClientInfo = obmeno.info.MTSClientInfo;
	using MTSCommonClientSetting = obmeno.info.MTSCommonClientSetting;
	using OrderInputShortcutKeys = obmeno.control.OrderInputShortcutKeys;
	/// <summary>
	/// A view is the only object visible to user. A mts user can:
	///		1. Enter command by keyboard
	///		2. Choose menu
	///		3. Click the button 
	/// A view may contain other functional modules or other views.A view should
	/// implement the method that response to user's operation.Such method can 
	/// access the database or get in touch with other parties.The method, then,
	/// change the model which result the view object notified the change and then
	/// adjust view to meet the representation of new model. This mechanism is 
	/// fondly called M-V separate model(Model-View separate). . 
	/// </summary>
	/// <version>2.0</version>
	public class ViewOrderUpdate : ViewOrderAmend
	{
		/// <summary>
		/// Read only by the Load handler, so it must be set before the form loads; changing it
		/// afterwards has no effect here.
		/// </summary>
		public bool updateAdvSettingWhenOpen = false;
		private System.ComponentModel.IContainer components;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewOrderUpdate()
		{
			// InitializeComponent only moves and resizes buttons and attaches handlers, so those
			// buttons must already exist when this body runs.
			InitializeComponent();

			this.Text = ClientInfo.msg("Btn.UpdateOrder");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The null check matters because InitializeComponent in this class never creates a
				// container.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(310, 232);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(8, 232);
			this.btnCancel.Size = new System.Drawing.Size(132, 30);
			this.btnCancel.TabStop = false;
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(446, 232);
			// 
			// ViewOrderUpdate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "ViewOrderUpdate";
			this.Size = new System.Drawing.Size(522, 274);
			this.Load += new System.EventHandler(this.ViewOrderUpdate_Load);
			this.FormKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ViewOrderUpdate_FormKeyPress);
			this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderUpdate_FormKeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}        
		#endregion 

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isFocusPreviousKey(Keys keyData)
		{
			// Divide is an extra "previous" key, but a configured shortcut wins. If Divide is
			// bound to PriceUp, pressing it steps the price and does not move focus.
			return(base.isFocusPreviousKey(keyData) || keyData == Keys.Divide) && !isShortCutKeyPressed(keyData);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool isFocusNextKey(Keys keyData)
		{
			// Same shortcut exclusion as the previous-key test, without any extra key.
			return base.isFocusNextKey(keyData) && !isShortCutKeyPressed(keyData);
		}
				
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewOrderUpdate_Load(object sender, System.EventArgs e)
		{
			setFocus();

			// Focus is placed first, so the caret is already set when the optional settings window
			// opens.
			if(updateAdvSettingWhenOpen)
				openAdvSettingWindow(true);
		}

		public bool focusQty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get{return l_focusQty;}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				l_focusQty = value;
				// Assigning through the property refocuses at once; writing l_focusQty directly
				// only affects the next setFocus call.
				setFocus();
			}
		}
		public bool l_focusQty = false;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setFocus()
		{
			// Quantity is chosen when price is disabled or the flag is set. With price enabled and
			// the flag false, focus goes to txtPrice.
			if(txtPrice.Enabled == false || l_focusQty)
				ClientLib.setFocus(this, txtQty);
			else
				ClientLib.setFocus(this, txtPrice);
		}		

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void shortcutFuncQtyUp()
		{
			// The step size comes from txtQty. Focus follows so the next typed digits land in
			// quantity.
			txtQty.changeQty(1);
			ClientLib.setFocus(this, txtQty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void shortcutFuncQtyDown()
		{
			txtQty.changeQty(-1);
			ClientLib.setFocus(this, txtQty);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void shortcutFuncPriceUp()
		{
			txtPrice.changePrice(1);
			ClientLib.setFocus(this, txtPrice);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void shortcutFuncPriceDown()
		{
			txtPrice.changePrice(-1);
			ClientLib.setFocus(this, txtPrice);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void shortcutFuncGotoPrice()
		{
			ClientLib.setFocus(this, txtPrice);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void shortcutFuncGotoQty()
		{
			ClientLib.setFocus(this, txtQty);
		}		

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewOrderUpdate_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// An earlier handler that already set Handled keeps these shortcuts from firing.
			if(!e.Handled)
			{
				// Fetched on every key-down, so changed bindings apply without reopening the form.
				OrderInputShortcutKeys keys = MTSClientInfo.getOrderInputShortcutKeys();	
			
				// Matches the full KeyData including modifiers. If two actions share a key, the
				// first branch in this chain wins.
				if(e.KeyData == keys.PriceUp)
				{
					e.Handled = true;
					shortcutFuncPriceUp();
				}
				else if(e.KeyData == keys.PriceDown)
				{
					e.Handled = true;
					shortcutFuncPriceDown();
				}
				else if(e.KeyData == keys.QtyUp)
				{
					e.Handled = true;
					shortcutFuncQtyUp();
				}
				else if(e.KeyData == keys.QtyDown)
				{
					e.Handled = true;
					shortcutFuncQtyDown();
				}
				else if(e.KeyData == keys.GoToPrice)
				{
					e.Handled = true;
					shortcutFuncGotoPrice();
				}
				else if(e.KeyData == keys.GoToQty)
				{
					e.Handled = true;
					shortcutFuncGotoQty();
				}
				else if(e.KeyData == keys.Keys000)
				{
					// Marked handled even when quantity lacks focus, so the key does nothing in
					// other boxes.
					e.Handled = true;
					if(txtQty.Focused)
						txtQty.appendText("000");
				}
				else if(e.KeyData == keys.Keys000000)
				{
					e.Handled = true;
					if(txtQty.Focused)
						txtQty.appendText("000000");
				}
				else if(e.KeyData == keys.Keys000000000)
				{
					e.Handled = true;
					if(txtQty.Focused)
						txtQty.appendText("000000000");
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewOrderUpdate_FormKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPress carries a character rather than Keys, so the base's lastKeyDown decides
			// whether it belongs to a shortcut.
			checkShortcutKeyPressed(lastKeyDown, e);
		}		
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isShortCutKeyPressed(Keys a_key)
		{
			Keys key = a_key;
			OrderInputShortcutKeys keys = MTSClientInfo.getOrderInputShortcutKeys();			
			
			// Membership is decided entirely by the configured key set.
			if(keys.isShortCutKey(key))
				return true;
			else
				return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkShortcutKeyPressed(Keys a_key, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallowing the character keeps a shortcut from also inserting text into the focused
			// box.
			if(isShortCutKeyPressed(a_key))
				e.Handled = true;
		}
	}
}
