/*
 * Specialises VELTEVEL order entry. initializeUI sets the quote combos, currency codes and limit
 * price tick colours. The buy and sell buttons switch the order side and recolour the order panels
 * through setBSColor. resetScreen returns both windows to the buy side and attaches the header
 * mouse handlers. Key handlers on the form and on the quantity and product boxes open lookups,
 * reload products or toggle the debug properties file.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using mts.core.streaming;
using mts.core.global;
using mts.core.Setting;
using obmeno.common;
using obmeno.order;
using mts.core;
using mts.core.SequenceMotor;
using lib.util;
using lib.ui;
using lib.data;
using lib.net;
using lib.util.diagnostic;
using lib.ui.form;
using bsmart.common;
using lib.client.message;				// SendHandler
using System.Runtime.CompilerServices;
using mts.core.catalog;
using lib.core.catalog;
using mts.core.catalog.mykey;
using lib.util.func;

namespace obmeno.ui
{
	/// <summary>
	/// VELTEVEL order entry with buy and sell colouring, quick keys and lookups.
	/// </summary>
	public class ViewOrderInputVELTEVEL7 : ViewOrderInputVELTEVEL
	{
		public ViewOrderInputVELTEVEL7()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

     	#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewOrderInputVELTEVEL7
			// 
			this.Name = "ViewOrderInputVELTEVEL7";
			this.ResumeLayout(false);

		}
		#endregion

		#region Layout

		/// <summary>
		/// setup unique layout
		/// </summary>
		public override void initializeUI( ) 
		{
			#region adjust layout
			//price quotation
			qwsI.showAddOnCombo = !obmeno.core.VELTEVEL.QuotationType.isL2Info;
			// The add-on combo on both quote panels is shown only when the quotation type is not
			// L2 info.
			qwsO.showAddOnCombo = !obmeno.core.VELTEVEL.QuotationType.isL2Info;
			//set currency
			lib.data.ParameterRow l_product_row = catalog.CurrencyProductParameters.getProductRow(win.mw.mgr.FrontEnd, txtProduct.Text);
			// With no currency row for the current product text, both price boxes keep their
			// previous currency code.
			if(l_product_row != null)
			{
				txtMktPx.CurrencyCode = l_product_row.param_cd;
				txtLimitPrice.CurrencyCode = l_product_row.param_cd;
			}
			#endregion

			//set price tick for limitPx
			const int GRAY_TICK_NUM = 0;
			const int BLACK_TICK_NUM = 101;
			// Ticks 101 to 105 are drawn black and ticks 0 to 4 gray; each loop covers five ticks.
			for (int i=BLACK_TICK_NUM;i<BLACK_TICK_NUM+5;i++)
				txtLimitPrice.setPriceTickColor(i, Color.Black);
			for (int i=GRAY_TICK_NUM;i<GRAY_TICK_NUM+5;i++)
				txtLimitPrice.setPriceTickColor(i, Color.Gray);

			//load delay preload account
			loadDelayPreloadAccount();
		}

		protected override void resetValue( ) 
		{
		}
		#endregion

		protected override void setBSColor(string l_bs)
		{
			// Only the exact Side_S and Side_B values change colours. Sell paints the order panels
			// and limit price white, buy uses a_background_color, and any other value leaves them
			// as they are.
			if(l_bs.Equals(Side_S))
			{
				orderStatusPanelO.setBackColor(Color.White);
				bidAskPanelO.setBackColor(Color.White);
				mktDepthPanelO.setBackColor(Color.White);
				summaryPanelO.setBackColor(Color.White);

				txtLimitPrice.textBox.BackColor = Color.White;
			}
			else if(l_bs.Equals(Side_B))
			{
				orderStatusPanelO.setBackColor(a_background_color);
				bidAskPanelO.setBackColor(a_background_color);
				mktDepthPanelO.setBackColor(a_background_color);
				summaryPanelO.setBackColor(a_background_color);

				txtLimitPrice.textBox.BackColor = a_background_color;
			}
		}

		/// <summary>
		/// Handles the Click event of the btnBuy control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void btnBuy_Click(object sender, EventArgs e)
		{
			winI_ActionPerformed(Side_B);

			// The pressed side's button takes ButtonFace and the other turns silver, so the lit
			// button marks the current side.
			btnBuy.BackColor = SystemColors.ButtonFace;
			btnSell.BackColor = Color.Silver;

			setBSColor(Side_B);
			triggerOrderInputFormActivatedEvent();
		}

		/// <summary>
		/// Handles the Click event of the btnSell control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void btnSell_Click(object sender, EventArgs e)
		{
			winO_ActionPerformed(Side_S);

			btnBuy.BackColor = Color.Silver;
			btnSell.BackColor = SystemColors.ButtonFace;

			setBSColor(Side_S);
			triggerOrderInputFormActivatedEvent();
		}

		public override void resetScreen( ) 
		{
			mw.doDebug(DebugLevel.L2VERBOSE, "In View :" + this.GetType().Name + " -- function: resetScreen()");
			// Both buttons go silver and both windows return to the buy side, so after a reset
			// neither button is lit.
			btnBuy.BackColor = Color.Silver;
			btnSell.BackColor = Color.Silver;
			winI_ActionPerformed(Side_B);
			winO_ActionPerformed(Side_B);
			//target status bar
			btnBuy.OnMouseHover += new EventHandler(headerButton_OnMouseHover);
			btnBuy.OnMouseLeave += new EventHandler(headerButton_OnMouseLeave);
			btnBuy.OnMouseDown += new MouseEventHandler(headerButton_OnMouseDown);
			btnBuy.OnMouseUp += new MouseEventHandler(headerButton_OnMouseUp);
			btnSell.OnMouseHover += new EventHandler(headerButton_OnMouseHover);
			btnSell.OnMouseLeave += new EventHandler(headerButton_OnMouseLeave);
			btnSell.OnMouseDown += new MouseEventHandler(headerButton_OnMouseDown);
			btnSell.OnMouseUp += new MouseEventHandler(headerButton_OnMouseUp);
		}

		private void debugOut(Object a_msg, params Object[] a_param)
		{
			mw.doDebug(DebugLevel.L2VERBOSE, this.GetType().ToString(), "", a_msg, a_param);
		}

		private void ViewOrderInputVELTEVEL7_FormKeyDown(object sender, KeyEventArgs e)
		{
			// The key checks are separate ifs rather than else-if, but each event carries one key
			// code, so at most one branch runs.
			if (e.KeyCode == Keys.F5)
			{
				resetScreen();
			}
			if (e.KeyCode == Keys.Escape)
			{
				// Escape toggles debug output through a file. A missing debug.properties is copied
				// from debug_dummy.properties, and an existing one is deleted. File.Copy throws if
				// the dummy file is absent.
				if (!System.IO.File.Exists(Application.StartupPath + @"/temp/debug/debug.properties"))
				{
					System.IO.File.Copy(Application.StartupPath + @"/temp/debug/debug_dummy.properties", Application.StartupPath + @"/temp/debug/debug.properties");
				}
				else
				{
					System.IO.File.Delete(Application.StartupPath + @"/temp/debug/debug.properties");
				}
			}
			if (e.KeyCode == Keys.F1)
			{
				showProductQuotationDialog();
			}
			if (e.KeyCode == Keys.F2)
			{
				// F2 clears every exclusion on the shared product filter before opening the
				// lookup, so expired, halted, suspended and not-yet-started products are listed.
				// The cleared flags stay on the filter afterwards.
				BasicFilter.ProductBasicFilter l_basic_filter = filter.productFilter;

				l_basic_filter.excludeExpired = false;
				l_basic_filter.excludeNotEffective = false;
				l_basic_filter.excludeNotStarted = false;
				l_basic_filter.excludeHalt = false;
				l_basic_filter.excludeEnded = false;
				l_basic_filter.excludeSuspended = false;

				win.openForm(typeof(ViewProductLookup), filter, this.getCurrentFunctionDisplayName(), DockStyle.Fill);
			}
		}

		private void btnCaccLookup_Click(object sender, EventArgs e)
		{
		}

        private void uiButton2_Click(object sender, EventArgs e)
        {
            mw.doDebug(DebugLevel.L2VERBOSE, lib.util.diagnostic.LogUtil.getCallerInfo() + " DEBUG/RELEASE");
        }

		protected override void setMiscSettings(obmeno.ui.ViewOrderInput.Setting a_setting)
		{
			// Both misc setting hooks accept any setting and do nothing, including for OTHERS.
			switch (a_setting)
			{
				case ViewOrderInput.Setting.OTHERS:
					break;
				default:
					break;
			}
		}

		protected override void getMiscSettings(obmeno.ui.ViewOrderInput.Setting a_setting)
		{
			switch (a_setting)
			{
				case ViewOrderInput.Setting.OTHERS:
					break;
				default:
					break;
			}
		}
	
		private void txtQty_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				// F1 in the quantity box does nothing while the product box is empty.
				if (txtProduct.Text.Length == 0)
				{
					return;
				}
				BasicFilter l_filter = filter.getBasic(typeof(ViewProductLookup));
				// The product id filter takes the input form's product text, and results are
				// ordered by prod_ref.
				filter.setValue("spx_product_id", filter.inputForm.getTxtProduct().Text);
				l_filter.orderBy = "prod_ref";
				GridEXLookup l_form = win.openForm(typeof(ViewExchangeParticipantLookup), l_filter, "Exchange Participant Lookup", DockStyle.Fill) as GridEXLookup;

				// The lookup's source control is the broker number box, not the quantity box that
				// raised the key.
				l_form.sourceControl = txtBrokerNo;
			}
		}

		private void txtProduct_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				// F5 reloads the product list only while the WAP connection is up; otherwise the
				// key is ignored.
				if (win.mw.mgr.WAP.Connected)
				{
					filter.loadBasicFilter(typeof(ViewProductLookup));
					loadProducts(txtProduct);
				}
			}
		}
	}
}
