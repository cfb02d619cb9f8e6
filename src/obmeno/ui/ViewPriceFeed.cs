/*
 * Hosts a web quote page in a browser control and turns the page's status-text messages into
 * order-input actions. initializeUI hooks StatusTextChanged and exposes this object to page
 * script. processCommand reads a colon-separated TradingSystem message, fills the order screen,
 * and opens an order form only when that fill returns 0. setProduct goes the other way and calls
 * the page's changeSymbol script. The form size is fixed at construction and applied in
 * initializeUIForm.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using lib.ui;
using lib.ui.appform;
using lib.info;
using lib.util;
using obmeno.info;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using lib.convert;
using mts.proxy;

using obmeno.control;
using lib.util.thread;

using mts.model;
using mts.msg;

namespace obmeno.ui
{
	/// <summary>
	/// ComVisible is required because the instance is assigned to browser.ObjectForScripting, and
	/// WebBrowser rejects objects that are not COM-visible.
	/// </summary>
	[ComVisible(true)]
	public class ViewPriceFeed : UIViewBrowser, IViewPriceQuoteDetail
	{
		protected System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Stored by init and applied to the hosting form only in initializeUIForm.
		/// </summary>
		private System.Drawing.Size defaultFormSize;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPriceFeed(string a_size)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent(); 

            // a_size is "width,height", so "800,600" gives 800 by 600. A string with no comma
            // throws an index error.
            init(Library.toInt(a_size.Split(',')[0]), Library.toInt(a_size.Split(',')[1]));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
        public ViewPriceFeed()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			init(610, 390);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool isExchangeSupported(String a_exchange)
        {
            // Only VELTEVEL products can be pushed to this quote page.
            return(a_exchange == "VELTEVEL");
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUI()
		{
			base.initializeUI();

			// Every status-text change is routed to processCommand, which is how the page sends
			// commands.
			browser.StatusTextChanged += new EventHandler(browser_StatusTextChanged);

			browser.ObjectForScripting = this;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        protected String getBaseWebUrl()
		{
			// The host web URL is a template. Its HostRemoting placeholder is filled from AppInfo
			// before the URL is returned.
			MTSCommonClientSetting csetting = MTSClientInfo.CurrentCommonClientSetting;

			String sBaseUrl = csetting.HostInfo.urlWeb;

			IDictionary dicTemplate = new Hashtable();
			dicTemplate.Add("HostRemoting", AppInfo.HostRemoting);


			sBaseUrl = TemplateConvertor.convertTemplate(sBaseUrl, dicTemplate);

			return sBaseUrl;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void initializeUIForm()
		{
			// The hosting form must already exist when this is called, since FindForm is
			// dereferenced directly.
			this.FindForm().Size = defaultFormSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void init(int w, int h)
		{
			this.defaultFormSize = new System.Drawing.Size(w, h);
		}

		#region Windows Form Designer generated code
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// browser
			// 
			this.browser.Size = new System.Drawing.Size(424, 200);
			// 
			// ViewPriceFeed
			// 
			this.autoCreateToolBar = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.browser});
			this.Name = "ViewPriceFeed";
			this.Size = new System.Drawing.Size(424, 200);
			this.Load += new System.EventHandler(this.ViewPriceFeed_Load);
			this.ResumeLayout(false);

		}
		#endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void debugOut(Object a_msg, params Object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setProduct(String a_exchange, String a_product_code)
		{
			try
			{
				// Only the product code reaches the page. The exchange argument is not used here.
				this.callJavaScript("changeSymbol", a_product_code);
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
				debugOut("Cannot Change RTQuote Stock Code : " + ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ViewPriceFeed_Load(object sender, System.EventArgs e)
		{
		
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void processCommand(String a_command)
		{
			// Status text that is null or does not start with TradingSystem is ignored, so
			// ordinary browser status messages have no effect.
			if (a_command != null && a_command.StartsWith("TradingSystem"))
			{
				try
				{
					debugOut("status_text = " + a_command);

					Cursor.Current = Cursors.WaitCursor;

					// Only messages with exactly five fields are acted on. For
					// "TradingSystem:Buy:5:X:12.5", the action is Buy, the code is 5, X is passed
					// to formatProductCode, and the price is 12.5.
					String[] parts = a_command.Split(':');

					if (parts.Length == 5)
					{
						// action : Buy or Sell
						String action = parts[1];

						// auto switch the action next priceQuote is clicked,(buy -> sell; sell->buy)
						if (MTSClientInfo.CurrentFeature.PriceQuoteAutoFillSwapBS)
							action = MTSInfo.toggleBuySell(action);

						// product_code : 5
						String stock_code = parts[2];
						// product_code_normalized : 00005
						String stock_code_normalized = MTSInfo.formatProductCode(stock_code, parts[3]);

						decimal price = Library.toDecimal(parts[4]);
						
						
						// A form is opened only when this returns 0. The same -1 and null
						// arguments are passed on to view.setValue below.
						int result = MTSClientInfo.fillDataToOrderInputScreen(this, formGroupCode, null, action, null, stock_code, stock_code_normalized, price, new decimal(-1), null, false);

						if (result == 0)
						{
							ViewOrderInput view = orderInputViewFactory.showOrderInputForm(stock_code, false, action);
							
							view.setValue(action, stock_code, stock_code_normalized, MTSClientInfo.getDefaultClientAcc(null), null, price, new decimal(-1), null, null, null, DateTime.MinValue);

							// Pending window messages are processed first so the new form is ready
							// before it takes focus.
							Application.DoEvents();

							view.setFocus();
						}
					}
				}
				catch (Exception ex)
				{
					ClientLib.errHandle(this, ex);
				}
				finally
				{
					// The wait cursor is restored even if parsing or form creation threw.
					Cursor.Current = Cursors.Default;
				}
			}
		}
		
		private obmeno.control.OrderInputFormFactory orderInputViewFactory = 
			new OrderInputFormFactory();

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void browser_StatusTextChanged(object sender, EventArgs e)
		{
			// The status text is the channel the quote page uses to send commands to this view.
			this.processCommand(this.browser.StatusText);
		}
	}
}
