/*
 * A price-quote view control with a header row (exchange picker, product code box and display-name
 * label) above a content panel, plus a context menu. Pressing Return in the product box calls
 * setProduct. If the exchange or formatted code has changed, setProduct unregisters the old pair
 * from receiver, raises ProductChanged and registers the new pair. The fields currentExchange and
 * currentProductCode are shared state: the two menu toggles read them to re-register the current
 * product after flipping their flag. Hiding or showing the header moves and resizes the content
 * panel, and a font change rescales the fonts of the panels' child controls.
 */
namespace obmeno.ui
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;

	using Janus.Windows.GridEX;

	using lib.util;
	using lib.ui;
	using lib.client;

	using mts.message;
	using obmeno.info;
	using obmeno.control;

	using IntDataDict = lib.client.IntDataDictionary<string>;
	using LocalDataDict = System.Collections.Hashtable;

	public class ViewPriceQuoteDetail : ViewPriceQuote, obmeno.ui.IViewPriceQuoteDetail
	{
		protected obmeno.control.TextBoxProduct txtProductCode;

		/// <summary>
		/// currentProductCode holds the code as returned by MTSInfo.formatProductCode, while
		/// currentExchange holds the exchange exactly as passed; both start null.
		/// </summary>
		public string currentProductCode, currentExchange;

		protected obmeno.control.TextBoxExchange txtExchange;
		protected lib.ui.control.UIPanel panelHeader;
		protected lib.ui.control.UIPanel panelContent;
		protected lib.ui.control.UIContextMenu contextMenu;
		protected System.Windows.Forms.MenuItem menuHideHeader;
		protected lib.ui.control.UILabel lblDisplayName;
		protected System.Windows.Forms.MenuItem menuShowBrokerName;

		/// <summary>
		/// Each flag is flipped by its menu item, which then unregisters and registers the current
		/// product again.
		/// </summary>
		protected bool showBrokerName = false;
		protected bool showHistReverseOrder = false;
		private System.Windows.Forms.MenuItem menuShowReverseOrder;
		protected System.ComponentModel.Container components;

		/// <summary>
		/// Raised by setProduct only when the exchange or formatted code differs, after the old
		/// pair is unregistered and before the new one is registered.
		/// </summary>
		public event EventHandler ProductChanged;

		[MethodImpl (MethodImplOptions.NoInlining)]
		public ViewPriceQuoteDetail ()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
	
			init();
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		void init()
		{
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so it can still be null here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewPriceQuoteDetail));
			this.txtProductCode = new obmeno.control.TextBoxProduct();
			this.lblDisplayName = new lib.ui.control.UILabel();
			this.txtExchange = new obmeno.control.TextBoxExchange();
			this.panelHeader = new lib.ui.control.UIPanel();
			this.panelContent = new lib.ui.control.UIPanel();
			this.contextMenu = new lib.ui.control.UIContextMenu();
			this.menuHideHeader = new System.Windows.Forms.MenuItem();
			this.menuShowBrokerName = new System.Windows.Forms.MenuItem();
			this.menuShowReverseOrder = new System.Windows.Forms.MenuItem();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtProductCode
			// 
			this.txtProductCode.AcceptsReturn = true;
			this.txtProductCode.CausesValidation = false;
			this.txtProductCode.Location = new System.Drawing.Point(76, 0);
			this.txtProductCode.Name = "txtProductCode";
			this.txtProductCode.Size = new System.Drawing.Size(96, 20);
			this.txtProductCode.TabIndex = 16;
			this.txtProductCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProductCode_KeyDown);
			// 
			// lblDisplayName
			// 
			this.lblDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.lblDisplayName.bindingDataMember = "display_name";
			this.lblDisplayName.Location = new System.Drawing.Point(176, 0);
			this.lblDisplayName.Name = "lblDisplayName";
			this.lblDisplayName.Size = new System.Drawing.Size(232, 23);
			this.lblDisplayName.TabIndex = 18;
			this.lblDisplayName.Text = "";
			this.lblDisplayName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtExchange
			// 
			this.txtExchange.BackColor = System.Drawing.SystemColors.Window;
			this.txtExchange.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.txtExchange.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
			this.txtExchange.DesignTimeLayout = gridEXLayout1;
			this.txtExchange.DisplayMember = "";
			this.txtExchange.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtExchange.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
			this.txtExchange.Location = new System.Drawing.Point(0, 0);
			this.txtExchange.Name = "txtExchange";
			this.txtExchange.setFirstRowDefault = true;
			this.txtExchange.Size = new System.Drawing.Size(75, 20);
			this.txtExchange.TabIndex = 28;
			this.txtExchange.TabStop = false;
			this.txtExchange.ValueMember = "";
			this.txtExchange.ValueChanged += new System.EventHandler(this.txtExchange_ValueChanged);
			// 
			// panelHeader
			// 
			this.panelHeader.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panelHeader.Controls.Add(this.txtProductCode);
			this.panelHeader.Controls.Add(this.lblDisplayName);
			this.panelHeader.Controls.Add(this.txtExchange);
			this.panelHeader.Location = new System.Drawing.Point(4, 4);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(412, 24);
			this.panelHeader.TabIndex = 29;
			this.panelHeader.Tag = "";
			// 
			// panelContent
			// 
			this.panelContent.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.panelContent.Location = new System.Drawing.Point(4, 28);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(412, 172);
			this.panelContent.TabIndex = 30;
			this.panelContent.Tag = "";
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuHideHeader,
																						this.menuShowBrokerName,
																						this.menuShowReverseOrder});
			// 
			// menuHideHeader
			// 
			this.menuHideHeader.Index = 0;
			this.menuHideHeader.Text = "=ViewPriceQuoteSummary.HideHeader";
			this.menuHideHeader.Click += new System.EventHandler(this.menuHideHeader_Click);
			// 
			// menuShowBrokerName
			// 
			this.menuShowBrokerName.Index = 1;
			this.menuShowBrokerName.Text = "=ViewPriceQuoteSummary.ShowBrokerName";
			this.menuShowBrokerName.Click += new System.EventHandler(this.menuShowBrokerName_Click);
			// 
			// menuShowReverseOrder
			// 
			this.menuShowReverseOrder.Index = 2;
			this.menuShowReverseOrder.Text = "=ViewPriceQuoteSummary.ShowReverseOrder";
			this.menuShowReverseOrder.Click += new System.EventHandler(this.menuShowReverseOrder_Click);
			// 
			// ViewPriceQuoteDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = false;
			this.Controls.Add(this.panelContent);
			this.Controls.Add(this.panelHeader);
			this.Name = "ViewPriceQuoteDetail";
			this.Size = new System.Drawing.Size(420, 204);
			this.Load += new System.EventHandler(this.ViewPriceQuoteDetail_Load);
			this.FontChanged += new System.EventHandler(this.ViewPriceQuoteDetail_FontChanged);
			this.Controls.SetChildIndex(this.panelHeader, 0);
			this.Controls.SetChildIndex(this.panelContent, 0);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);
			  
		}

		/// <summary>
		/// base.initializeUIForm runs first so any context menu it sets up can be merged below.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public override void initializeUIForm()
		{
			base.initializeUIForm();

			this.contextMenu.initializeUI();
			ContextMenu oldMenu = this.ContextMenu;
			if (oldMenu != null)
			{
				// Items from a menu already attached to the control are merged into contextMenu,
				// and the combined menu is passed to Library.setControlsContextMenu for this
				// control.
				contextMenu.MergeMenu(oldMenu);
			}
			Library.setControlsContextMenu(this, null, contextMenu);

		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		void debugOut(object a_msg, params object[] a_param)
		{
			// Forwards to the shared debug output with this control as the source.
			Library.debugOut(this, a_msg, a_param);
		}
		

		// ************ field internal events handlers ***********************************

		[MethodImpl (MethodImplOptions.NoInlining)]
		protected virtual void txtProductCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Return commits the code. Errors go to ClientLib.errHandle, and focus always
			// returns to the selected product box so the next code can be typed over it.
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					setProduct(txtExchange.Text, txtProductCode.Text);
				}
				catch (Exception ex)
				{
					ClientLib.errHandle(this, ex);
				}
				finally
				{
					setDefaultFocus();
				}
			}

		}

		// ************ class methods **********************************
		[MethodImpl (MethodImplOptions.NoInlining)]
		public virtual void setProduct(String a_exchange, String a_product_code)
		{
			// Writing the arguments back keeps the header boxes in step when setProduct is called
			// from code rather than from the key handler.
			txtExchange.Value = a_exchange;
			txtProductCode.Value = a_product_code;

			string new_prdCode = MTSInfo.formatProductCode(a_exchange, a_product_code);


			// Either difference triggers a change, e.g. the same product code on another exchange.
			if ((new_prdCode != this.currentProductCode || a_exchange != this.currentExchange))
			{

				// remember old code
				string old_exc = this.currentExchange;
				// The old values are kept before being overwritten so they can still be
				// unregistered.
				string old_prdCode = this.currentProductCode;

				// update code
				this.currentExchange = a_exchange;
				this.currentProductCode = new_prdCode;

				// remove old product code from receiver service
				if (!Library.isEmpty(old_prdCode) && !Library.isEmpty(old_exc))
				{
					receiver.unregisterProductCode(old_exc, old_prdCode);
				}

				// fire changing event
				if (ProductChanged != null)
				{
					// Handlers already see the new currentExchange and currentProductCode.
					ProductChanged(this, System.EventArgs.Empty);
				}

				// register new product code to receiver service
				if (!Library.isEmpty(new_prdCode))
				{
					// An empty new code still clears the old registration and fires the event, but
					// registers nothing.
					receiver.registerProductCode(a_exchange, new_prdCode);
				}
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		protected void setDefaultFocus()
		{
			ClientLib.setFocus(this, txtProductCode);
			txtProductCode.SelectAll();
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void txtExchange_ValueChanged(object sender, System.EventArgs e)
		{
			// The product box is told the selected exchange; the cast assumes Value is a string or
			// null.
			this.txtProductCode.exchangeCode = (string) txtExchange.Value;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public void setHeaderVisible(bool a_visible)
		{
			// While the control is hidden, the call changes nothing, including the menu check
			// mark.
			if (Visible)
			{
				// This guard stops the content panel from being shifted twice for the same state.
				if (this.panelHeader.Visible != a_visible)
				{
					this.menuHideHeader.Checked = !a_visible;
					this.panelHeader.Visible = a_visible;

					if (a_visible)
					{
						// Example with the designer sizes: hiding moves the content panel from
						// Y=28, height 172, to Y=4, height 196; showing reverses this by the
						// header's 24-pixel height.
						int header_height = panelHeader.Height;
						Point location = this.panelContent.Location;
						this.panelContent.Location = new Point(location.X, location.Y + header_height);
						this.panelContent.Size = new Size(
							this.panelContent.Width, 
							this.panelContent.Height - header_height);
					}
					else
					{
						int header_height = panelHeader.Height;
						Point location = this.panelContent.Location;
						this.panelContent.Location = new System.Drawing.Point(
							location.X,
							this.panelContent.Location.Y - header_height);
						this.panelContent.Size = new Size(
							this.panelContent.Width,
							this.panelContent.Height + header_height);
					}
				} 
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public virtual bool isExchangeSupported(string a_exchange)
		{
			// This version accepts every exchange; subclasses can override it.
			return true;		
		}
		// ************ field internal events handler ***********************************

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void menuHideHeader_Click(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Toggles relative to the header's current visibility.
				setHeaderVisible(!panelHeader.Visible);
			}
			catch(Exception err)
			{
				ClientLib.errHandle(this, err);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetail_Load(object sender, System.EventArgs e)
		{
			Form form = this.FindForm();
			if (form != null)
			{
				// The hosting form's maximize button is turned off once the control loads.
				form.MaximizeBox = false;
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void menuShowBrokerName_Click(object sender, System.EventArgs e)
		{
			if (!showBrokerName)
			{
				showBrokerName = true;
			}
			else
			{
				showBrokerName = false;
			}

			// reset menu checkbox
			this.menuShowBrokerName.Checked = showBrokerName;

			//Re-regist if product is selected
			if (!Library.isEmpty(currentExchange) && !Library.isEmpty(currentProductCode))
			{
				receiver.unregisterProductCode(currentExchange, currentProductCode);
				receiver.registerProductCode(currentExchange, currentProductCode);
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void menuShowReverseOrder_Click(object sender, System.EventArgs e)
		{
			if (!showHistReverseOrder)
			{
				showHistReverseOrder = true;
			}
			else
			{
				showHistReverseOrder = false;
			}

			// reset menu checkbox
			this.menuShowReverseOrder.Checked = showHistReverseOrder;

			//Re-regist if product is selected
			if (!Library.isEmpty(currentExchange) && !Library.isEmpty(currentProductCode))
			{
				receiver.unregisterProductCode(currentExchange, currentProductCode);
				receiver.registerProductCode(currentExchange, currentProductCode);
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void ViewPriceQuoteDetail_FontChanged(object sender, System.EventArgs e)
		{
			Form form = this.FindForm();
			if (form == null)
			{
				// Without a hosting form there is no reference font, so nothing is rescaled.
				return;
			}

			ChangeChildControlFont(this.panelHeader, form.Font);
			ChangeChildControlFont(this.panelContent, form.Font);
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void ChangeChildControlFont(Control a_control, Font a_font)
		{
			foreach (Control control in a_control.Controls)
			{
				// Only direct children are scaled. A child's size becomes child size times form
				// size divided by 8, e.g. a 9pt child under a 10pt form becomes 11.25pt. Only the
				// Bold style is kept.
				if (control.Font != a_font)
				{
					Font new_font = new Font(control.Font.FontFamily, control.Font.Size * a_font.Size / (float)8, control.Font.Bold ? FontStyle.Bold : FontStyle.Regular);
					control.Font = new_font;
				}
			}
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		protected void FormatBrokerColor(GridEXCell a_cell, String a_num)
		{
			// Nothing changes when the highlight feature is off or the number is null.
			if (false == MTSClientInfo.CurrentFeature.HighlightVelteVelBrokerNum || a_num == null)
				return;

			a_cell.FormatStyle = MTSClientInfo.findVelteVelBrokerQuoteColor(a_num);
		}

		/// <summary>Volumes below this bound show in full, not in short form (a client view sets it).</summary>
		protected static decimal VolShortFormUpperBound;

	}
}
