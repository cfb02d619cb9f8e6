using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using lib.service;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.server;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens whose designer nothing ran, overrides that dropped their base's work, and the account that the
	/// SP portfolio is handed: opened from the function list and worked as a user does.</summary>
	public class DesignersTests
	{
		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		private static T find<T>(Control a_view, string a_name) where T : Control
		{
			return (T)a_view.Controls.Find(a_name, true)[0];
		}

		/// <summary>The window that the main form opened for a plain view of the function list.</summary>
		private static UIForm openView(string a_function, Type a_view)
		{
			TestSession.mainForm().startFunction(a_function);
			foreach (Form l_form in TestSession.mainForm().MdiChildren)
			{
				if (l_form is UIForm && a_view.IsInstanceOfType(((UIForm)l_form).view))
				{
					return (UIForm)l_form;
				}
			}
			throw new InvalidOperationException(a_function);
		}

		private static T findView<T>(Control a_parent) where T : UIView
		{
			foreach (Control l_control in a_parent.Controls)
			{
				T l_view = l_control as T ?? findView<T>(l_control);
				if (l_view != null)
				{
					return l_view;
				}
			}
			return null;
		}

		/// <summary>Runs a_check on the dialog of view type T once it is shown (a_trigger opens it modally), then closes it.</summary>
		private static void inDialog<T>(Action a_trigger, Action<T> a_check) where T : UIView
		{
			Exception l_failure = null;
			bool l_seen = false;
			System.Windows.Forms.Timer l_timer = new System.Windows.Forms.Timer();
			l_timer.Interval = 200;
			l_timer.Tick += delegate
			{
				foreach (Form l_form in Application.OpenForms)
				{
					T l_view = l_form.Visible && l_form.Modal ? findView<T>(l_form) : null;
					if (l_view != null)
					{
						l_timer.Stop();
						l_seen = true;
						try
						{
							a_check(l_view);
						}
						catch (Exception ex)
						{
							l_failure = ex;
						}
						l_form.Close();
						return;
					}
				}
			};
			l_timer.Start();
			a_trigger();
			l_timer.Stop();
			Assert.True(l_seen);
			if (l_failure != null)
			{
				throw l_failure;
			}
		}

		private static DataTable orders(string a_cacc)
		{
			return ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders(a_cacc);
		}

		/// <summary>The screen shows the controls that its code declares and handles (its designer runs).</summary>
		[Theory]
		[InlineData("MTS.OrderCreditCheck", "uiButton1")]
		[InlineData("MTS.OrderInputCreditChecking", "btnOK")]
		[InlineData("MTS.MultiOrderInput", "btSendAll")]
		[InlineData("SP.OrderInputLadderTrade", "gridMarketDepth")]
		[InlineData("SP.PriceDepthLong", "grid")]
		[InlineData("SP.PriceIndication", "txtProduct2")]
		[InlineData("MTS.CaccMappingMIDENO", "gridSrc")]
		public void screenShowsTheControlsOfItsCode(string a_function, string a_control)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				Assert.True(find<Control>(l_form.view, a_control).Visible);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void spTradeJournalHasItsRefreshAndFilterButtons()
		{
			UIFunctionForm l_form = open("MTS.SPTradeJournal");
			try
			{
				Assert.Equal(3, l_form.toolBar.Items.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Validate User Code and Validate ID Code show their six fields, each in a place of its own.</summary>
		[Theory]
		[InlineData("MTS.ValidateUserCode", typeof(ViewValidateUserCode))]
		[InlineData("MTS.ValidateIdCode", typeof(ViewValidateIdCode))]
		public void validateCodeLaysItsFieldsOut(string a_function, Type a_view)
		{
			UIForm l_form = openView(a_function, a_view);
			try
			{
				System.Collections.Generic.HashSet<System.Drawing.Point> l_places = new System.Collections.Generic.HashSet<System.Drawing.Point>();
				foreach (Control l_control in l_form.view.Controls)
				{
					Assert.True(l_control.Visible && l_places.Add(l_control.Location));
				}
				Assert.Equal(6, l_places.Count);
			}
			finally
			{
				l_form.Close();
			}
		}

		/// <summary>SP Price Quote List > right-click > Add Product opens a dialog with its buttons; Cancel closes it.</summary>
		[Fact]
		public void spPriceQuoteListAddProductDialogHasItsButtons()
		{
			UIFunctionForm l_form = open("SP.PriceQuoteList");
			try
			{
				UIGrid2 l_grid = find<UIGrid2>(l_form.view, "grid");
				MenuItem l_add = null;
				foreach (MenuItem l_item in l_grid.ContextMenu.MenuItems)
				{
					l_add = l_item.Text.Contains("AddProduct") || l_item.Text.Contains("Add Product") ? l_item : l_add;
				}
				inDialog<ViewSPSelectProductInput>(delegate { l_add.PerformClick(); }, delegate (ViewSPSelectProductInput a_view)
				{
					Button l_cancel = find<Button>(a_view, "btnCancel");
					Assert.True(l_cancel.Visible && a_view.ClientRectangle.Contains(l_cancel.Bounds));
					Assert.Equal("OK", find<Button>(a_view, "btnOK").Text);
					Assert.NotEqual("", a_view.FindForm().Text);
					l_cancel.PerformClick();
				});
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Option Master > Select shows the product tree of the exchanges.</summary>
		[Fact]
		public void spOptionMasterSelectShowsTheProductTree()
		{
			UIFunctionForm l_form = open("MTS.SPOptionMaster");
			try
			{
				inDialog<ViewSPSelectProduct>(delegate { find<Button>(l_form.view, "btnSelect").PerformClick(); }, delegate (ViewSPSelectProduct a_view)
				{
					TreeView l_tree = find<ViewSPSelectProductTree>(a_view, "viewTree").tree;
					Assert.NotEmpty(l_tree.Nodes);
					l_tree.SelectedNode = l_tree.Nodes[0];
					Assert.Same(l_tree.Nodes[0], a_view.findSelectedTreeNode());
					find<Button>(a_view, "btnCancel").PerformClick();
				});
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Client Account (TALLEDEX) > Generate Pwd opens a dialog that shows its OK and Cancel.</summary>
		[Fact]
		public void generatePasswordDialogShowsItsButtons()
		{
			UIFunctionForm l_form = open("MTS.ClientAccTALLEDEX");
			try
			{
				UIControlFormView l_view = (UIControlFormView)l_form.view;
				lib.data.ParameterRow l_key = new lib.data.ParameterRow();
				l_key.addParameter("client_acc_id", "C0002");
				Assert.True(l_view.datasetControl.directOpenDataSet(l_key));
				Button l_generate = find<Button>(l_view, "btnPwdInternet");
				inDialog<ViewClientAccInternetPwdGen>(delegate { l_generate.PerformClick(); }, delegate (ViewClientAccInternetPwdGen a_view)
				{
					Assert.True(a_view.ClientRectangle.Contains(find<Button>(a_view, "btnCancel").Bounds));
					Assert.True(a_view.ClientRectangle.Contains(find<Button>(a_view, "btnOK").Bounds));
				});
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The order inputs whose send or reset override was left empty send the order keyed in through their base.</summary>
		[Theory]
		[InlineData("MTS.OrderInputGlobalExtendTrade", "HKEX", "00941", 500, 70.05)]
		[InlineData("MTS.OrderInputGlobalQUASATIX", "HKEX", "00941", 500, 70.1)]
		[InlineData("MTS.OrderInputGlobalPTrade", "HKEX", "00941", 500, 70.15)]
		[InlineData("MTS.OrderInputFractionalShares", "HKEX", "00941", 500, 70.2)]
		[InlineData("MTS.SPOrderInputWELLETO", "HKEX", "00941", 500, 70.25)]
		[InlineData("MTS.OrderInputCHIEF", "VELTEVEL", "1101", 100, 35.05)]
		[InlineData("MTS.OrderInputQUARITIX2", "VELTEVEL", "1101", 100, 35.1)]
		public void orderInputSendsTheOrderKeyedIn(string a_function, string a_exchange, string a_product, int a_qty, double a_price)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				ViewOrderInput l_view = Assert.IsAssignableFrom<ViewOrderInput>(l_form.view);
				l_view.setValue(BSFlag.Buy, a_exchange, a_product, "C0002", "L", (decimal)a_price, a_qty, null, null, null, DateTime.MinValue);
				Control[] l_buy = l_view.Controls.Find("btnBuy", true);
				((Button)(l_buy.Length > 0 ? l_buy[0] : find<Control>(l_view, "btnSave"))).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Single(orders("C0002").Select("product_code = '" + a_product + "' and bs_flag = 'B' and price = " + a_price.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		/// <summary>Product Position Summary (CONVOY): Refresh lists the positions.</summary>
		[Fact]
		public void convoyPositionSummaryRefreshListsPositions()
		{
			UIFunctionForm l_form = open("MTS.ProductPositionSummaryCONVOY");
			try
			{
				DataTable l_summary = (DataTable)find<UIGrid>(l_form.view, "gridData").DataSource;
				l_summary.Clear();
				foreach (ToolStripItem l_item in l_form.toolBar.Items)
				{
					if (l_item.ToolTipText == "Refresh")
					{
						l_item.PerformClick();
					}
				}
				Assert.NotEmpty(l_summary.Select("product_code = '00941'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Send E-mail: Send delivers the mail to the mail server.</summary>
		[Fact]
		public void sendEmailReachesTheMailServer()
		{
			UIFunctionForm l_form = open("MTS.SendEmail");
			try
			{
				int l_before = MailServer.receivedMails.Length;
				find<Control>(l_form.view, "txtTo").Text = "client@example.com";
				find<Control>(l_form.view, "txtSubject").Text = "Designers statement";
				find<Button>(l_form.view, "btnSend").PerformClick();
				for (int i = 0; i < 100 && MailServer.receivedMails.Length == l_before; i++)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				Assert.Contains("Designers statement", MailServer.receivedMails[MailServer.receivedMails.Length - 1].data);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Portfolio takes the account keyed in an order input of its window group; Close Pos fills SP Order Entry from it.</summary>
		[Fact]
		public void spPortfolioTakesTheAccountOfTheOrderInputAndClosesAPosition()
		{
			UIFunctionForm l_portfolio = open("MTS.SPPortfolio");
			UIFunctionForm l_input = open("SP.OrderInput");
			try
			{
				obmeno.control.TextBoxClient l_cacc = find<obmeno.control.TextBoxClient>(l_input.view, "txtCacc");
				l_cacc.setClientAccCode("C0002");
				Assert.Contains("[C0002]", l_portfolio.Text);
				ViewSPPosition l_positions = find<ViewSPPosition>(l_portfolio.view, "viewPosDetail");
				Assert.NotEmpty(l_positions.tablePortfolio.Select("product_code = '00941'"));
				l_positions.grid.FocusedRow = l_positions.grid.Rows[0];
				Button l_close = find<Button>(l_portfolio.view, "btnClosePos");
				((TabControl)l_close.Parent.Parent).SelectedTab = (TabPage)l_close.Parent;
				inDialog<ViewSPOrderEntry>(delegate { l_close.PerformClick(); }, delegate (ViewSPOrderEntry a_view)
				{
					Assert.Equal("C0002", find<Control>(a_view, "txtCacc").Text);
				});
			}
			finally
			{
				l_input.Dispose();
				l_portfolio.Dispose();
			}
		}
	}
}
