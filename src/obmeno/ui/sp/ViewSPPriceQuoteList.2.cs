/*
 * A grid of live price quotes for a set of products the user chooses, kept current by the price
 * feed. Products are added with the Insert key, the Add Product menu item, or by dropping product
 * tree nodes dragged from a control on the same form. Each product gets one PriceQuoteCalnoDorer,
 * which is stored in quotes by product id, registered with the inherited receiver, and bound to
 * one grid row as its data object. Incoming feed messages are routed through quotes to that
 * feeder. Removal reverses each of those steps. Clicks on price cells and several menu items pass
 * the focused row's product to AutoFill listeners or to other function forms.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.info;
using obmeno.order;
using obmeno.common;
using mts.enumeration;
using obmeno.pricefeed;
using obmeno.ui.util;

using lib.data;
using lib.util;
using lib.info;
using lib.common;
using lib.ui.form;
using lib.ui.control;
using lib.ui.appform;

namespace obmeno.ui.sp
{
	public class ViewSPPriceQuoteList : ViewPriceQuote
	{
		/// <summary>
		/// Raised only by the Edit Heading menu item; any heading change is left to the handler.
		/// </summary>
		public event EventHandler EditHeading = null;
		/// <summary>
		/// Raised with a price, a volume, a buy/sell flag and a product id, from cell clicks and
		/// the Order Input menu item.
		/// </summary>
		public event AutoFillEventHandler AutoFill = null;

		private System.ComponentModel.IContainer components;
		public UIGrid2 grid;
		private UIGridColumnStyle gsCode;
		private UIGridColumnStyle gsName;
		private UIGridColumnStyle gsStatus;
		private UIGridColumnStyle gsBidVol;
		private UIGridColumnStyle gsBid;
		private UIGridColumnStyle gsAsk;
		private UIGridColumnStyle gsAskVol;
		private UIGridColumnStyle gsLast;
		private UIGridColumnStyle gsLastVol;
		private UIGridColumnStyle gsChg;
		private UIGridColumnStyle gsChgPercent;
		private UIGridColumnStyle gsVol;
		private UIGridColumnStyle gsHigh;
		private UIGridColumnStyle gsLow;
		private UIGridColumnStyle gsOpen;
		private UIGridColumnStyle gsPrevClose;
		private UIGridColumnStyle gsPrevCloseDate;
		private UIGridColumnStyle gsStrike;
		private UIGridColumnStyle gsCallPut;
		protected UIContextMenu contextMenu;
		private MenuItem menuItem1;
		private MenuItem menuAddProduct;
		private MenuItem menuRemoveProduct;
		private MenuItem menuRemoveAllProducts;
		private MenuItem menuItem3;
		private MenuItem menuShowPriceDepth;
		private MenuItem menuOrderInput;
		private MenuItem menuShowTrade;
		private MenuItem menuQuoteRequest;
		private MenuItem menuShowChart;
		private MenuItem menuItem5;
		private MenuItem menuItem7;
		private MenuItem menuProductInfo;
		private MenuItem menuEditHeading;
		private MenuItem menuOptionMaster;

		/// <summary>
		/// Maps product id to its feeder. It serves as the duplicate guard in addProduct and as the
		/// routing table for feed messages, and it holds the same objects the grid rows carry as
		/// data objects, so the grid and the dictionary must change together.
		/// </summary>
		private Dictionary<string, PriceQuoteCalnoDorer> quotes = new Dictionary<string, PriceQuoteCalnoDorer>();

		public ViewSPPriceQuoteList()
		{
			InitializeComponent();
		}

		public override void initializeUI()
		{
			 base.initializeUI();
			 
			// Set popup menu
			this.contextMenu.initializeUI();
			// The menu needs its own initializeUI before it is attached to the grid.
			this.grid.ContextMenu = this.contextMenu;

			// Set grid
			SPUtil.initGrid(this.grid);

			// Initialize connection
			receiver.quoteConnector = ((MainForm)UIMainForm.activeMainForm).priceQuoteConnector;
			// The main form's shared connector is taken at this point, so feed registration
			// depends on initializeUI having run.
			receiver.quoteConnector.ensureConnected();
		}

		/**
		 * 가격 정보 수신
		 */
		private void receiver_MessageReceived(object sender, PriceQuoteReceiverEventArgs e)
		{
			PriceQuoteCalnoDorer feeder = null;
			// Messages for product ids not in quotes are dropped, for example one that arrives
			// just after its product was removed.
			if (quotes.TryGetValue(e.data.product_id, out feeder))
			{
				feeder.updatePriceQuoteData(e.data);
			}
		}

		/**
		 * Add price quote data
		 */
		private void addProduct(string a_product_id, int a_visible_index)
		{
			// Empty ids and ids already in quotes are skipped, so each product appears in at most
			// one row.
			if (!Library.isEmpty(a_product_id) && !quotes.ContainsKey(a_product_id))
			{
				PriceQuoteCalnoDorer feeder = new PriceQuoteCalnoDorer(a_product_id);
				quotes[a_product_id] = feeder;

				// The feed subscription is made before the row exists; the feeder is already in
				// quotes, so early messages still reach it.
				receiver.registerProductId(new string[] {a_product_id});

				// The feeder itself becomes the row's data object; the paint, drag and menu
				// handlers cast it back from the focused row.
				this.grid.Rows.Add(feeder);
			}
		}
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Unsubscribes the id before checking quotes, so an unknown id is still unregistered. The
		/// feeder's rows are removed only when the id is found in quotes.
		/// </summary>
		public void removeProduct(string a_product_id)
		{
			if (!Library.isEmpty(a_product_id))
			{
				receiver.unregisterProductId(new string[] {a_product_id});

				PriceQuoteCalnoDorer feeder = null;
				if (quotes.TryGetValue(a_product_id, out feeder))
				{
					quotes.Remove(a_product_id);
					
					// Find returns every row bound to this feeder object, and each of those rows
					// is removed.
					foreach (Dapfor.Net.Ui.Row row in this.grid.DataObjects.Find(feeder))
					{
						row.Remove();
					}
				}
			}
		}

		private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Insert opens the product selection dialog, and Delete asks for confirmation
				// before removing the focused row. Any exception goes to ClientLib.errHandle.
				if (e.KeyData == Keys.Insert)
				{
					this.addProduct();
				}
				else if (e.KeyData == Keys.Delete)
				{
					this.removeProduct();
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void grid_DragOverContent(object sender, Dapfor.Net.Ui.DragContentEventArgs e)
		{
			try
			{
				// A drag that starts in this grid while a row is focused is a reorder, shown as
				// Move. SPDragDropData from the same form that carries a ProductTreeNode is shown
				// as Copy. Everything else is refused.
				if (e.Source == e.TargetGrid && e.TargetGrid.FocusedRow != null)
				{
					e.Effect = DragDropEffects.Move;
				}
				else if (e.Data.GetDataPresent(typeof (SPDragDropData)))
				{
					SPDragDropData dragDropData = (SPDragDropData)e.Data.GetData(typeof (SPDragDropData));
					if (dragDropData.source.FindForm() == this.FindForm() &&
						(dragDropData.data is ProductTreeNode)
						)
					{
						e.Effect = DragDropEffects.Copy;
					}
					else
					{
						e.Effect = DragDropEffects.None;
					}
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		/// <summary>
		/// Turns the drop position into a row index. A drop on the grid itself gives 0, "under"
		/// gives the target's visible child index plus 1, and "on" gives that index. Anything else
		/// gives the row count, which is the end. For example, dropping under a row whose index is
		/// 2 gives 3.
		/// </summary>
		private int getDrapDropRowIndex(Dapfor.Net.Ui.DragDropContentEventArgs e)
		{
			if (e.TargetPosition == Dapfor.Net.Ui.DropRowPosition.grid)
			{
				return 0;
			}
			else if (e.TargetRow != null)
			{
				if (e.TargetPosition == Dapfor.Net.Ui.DropRowPosition.under)
				{
					return e.TargetRow.VisibleChildIndex + 1;
				}
				else if (e.TargetPosition == Dapfor.Net.Ui.DropRowPosition.on)
				{
					return e.TargetRow.VisibleChildIndex;
				}
			}
			return e.TargetGrid.Rows.Count;
		}

		private void grid_DragDropContent(object sender, Dapfor.Net.Ui.DragDropContentEventArgs e)
		{
			try
			{
				if (e.Source == e.TargetGrid && e.TargetGrid.FocusedRow != null)
				{
					// A row dropped "on" itself is not moved. Any other drop position or target
					// row moves the focused row.
					if (e.TargetRow == null || e.TargetRow.VisibleIndex != e.TargetGrid.FocusedRow.VisibleIndex 
						|| (e.TargetPosition != Dapfor.Net.Ui.DropRowPosition.on))
					{
						e.DoMove(e.TargetGrid.FocusedRow);
					}
				}
				else if (e.Data.GetDataPresent(typeof (SPDragDropData)))
				{
					SPDragDropData dragDropData = (SPDragDropData)e.Data.GetData(typeof (SPDragDropData));
					// Repeats the same-form check from DragOverContent; data that is not a
					// ProductTreeNode becomes null and is ignored.
					if (dragDropData.source.FindForm() == e.TargetGrid.FindForm())
					{
						ProductTreeNode treeNode = dragDropData.data as ProductTreeNode;
						if (treeNode != null)
						{
							// A product node adds its own product. Any other node adds each direct
							// child's product, one level deep only, with the drop index computed
							// again for every child.
							if (treeNode.type == NodeType.product)
							{
								addProduct(treeNode.productRow["product_id"].ToString(), getDrapDropRowIndex(e));
							}
							else
							{
								foreach (ProductTreeNode n in treeNode.Nodes)
								{
									addProduct(n.productRow["product_id"].ToString(), getDrapDropRowIndex(e));
								}
							}
							// Repaints the rows under the first header after the additions.
							this.grid.Headers[0].InvalidateRows();
						}
					}
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}
	
		private void grid_DragBegin(object sender, Dapfor.Net.Ui.DragContentBeginEventArgs e)
		{
			try
			{
				if (this.grid.FocusedRow != null)
				{
					// The drag data carries this view and the focused row's product id; the cast
					// assumes the row's data object is a PriceQuoteCalnoDorer.
					e.Data = new SPDragDropData(this, ((PriceQuoteCalnoDorer)this.grid.FocusedRow.DataObject).pq.product_id);
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void grid_PaintCell(object sender, Dapfor.Net.Ui.PaintCellEventArgs e)
		{
			if (e.Cell.Column != null)
			{
				try
				{
					PriceQuoteCalnoDorer feeder = (e.Cell.Row != null ? (PriceQuoteCalnoDorer)e.Cell.Row.DataObject : null);
					// A focused cell gets white text first, but the bid and ask columns then
					// replace it with the user's bid or ask color.
					if (e.Cell.Focused)
					{
						e.Appearance.ForeColor = Color.White;
					}
					if (feeder != null)
					{
						switch (e.Cell.Column.Id)
						{
							case "bid":
							case "bid_vol":
								e.Appearance.ForeColor = SPUtil.UserBidColor;
								break;
							case "ask":
							case "ask_vol":
								e.Appearance.ForeColor = SPUtil.UserAskColor;
								break;
						}
					}
				}
				catch (Exception ex)
				{
					Library.errHandle(this, ex);
				}
			}
		}

		/**
		 * Add price quote data
		 */
		private void addProduct()
		{
			ViewSPSelectProductInput input = new ViewSPSelectProductInput();

			if (input.ShowDialog(this) == DialogResult.OK)
			{
				// A new product defaults to the end of the grid, or to the focused row's visible
				// position when a row is focused.
				int index = this.grid.Rows.Count;
				if (this.grid.FocusedRow != null)
				{
					index = this.grid.FocusedRow.VisibleChildIndex;
				}
				addProduct(input.getProductId(), index);
			}
		}

		/**
		 * Remove selected price quote data
		 */
		private void removeProduct()
		{
			if (this.grid.FocusedRow != null)
			{
				PriceQuoteCalnoDorer feeder = this.grid.FocusedRow.DataObject as PriceQuoteCalnoDorer;
				if (feeder != null)
				{
					// The feed subscription and the row are removed only when the user answers
					// Yes.
					if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.Ask", new string[] {"=Btn.Delete"}), MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						removeProduct(feeder.pq.product_id);
					}
				}
			}
		}
		private void menuAddProduct_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.addProduct();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void menuRemoveProduct_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.removeProduct();
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		/**
		 * Remove all price quote data
		 */
		private void menuRemoveAllProducts_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The receiver, quotes and the grid rows are all cleared together so that none of
				// them keeps a stale entry.
				if (ClientLib.showConfirm(this, ClientInfo.msg("Msg.Ask", new string[] {"=Btn.DeleteAll"}), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					this.receiver.unregisterAllProducts();
					this.quotes.Clear();
					this.grid.Rows.Clear();
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void menuEditHeading_Click(object sender, System.EventArgs e)
		{
			if (this.EditHeading != null)
			{
				this.EditHeading(this, e);
			}
		}

		private void menuShowPriceDepth_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.grid.FocusedRow != null)
				{
					PriceQuoteCalnoDorer feeder = this.grid.FocusedRow.DataObject as PriceQuoteCalnoDorer;
					if (feeder != null)
					{
						// Create function form
						ViewSPPriceDepth form = (ViewSPPriceDepth)UIMainForm.activeMainForm.getFunctionObject("SP.PriceDepth");
						UIFunctionForm functionForm = UIFunctionForm.createForm((UIFunctionFormView)form);
						form.setProductId(feeder.pq.product_id);
						UIMainForm.activeMainForm.showForm(functionForm);
					}
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void menuOrderInput_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.grid.FocusedRow != null)
				{
					PriceQuoteCalnoDorer feeder = this.grid.FocusedRow.DataObject as PriceQuoteCalnoDorer;
					if (feeder != null && this.AutoFill != null)
					{
						// Only the product id is sent, with no price, volume or side.
						this.AutoFill(this, new AutoFillEventArgs(null, null, null, feeder.pq.product_id));
					}
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void menuShowTrade_Click(object sender, System.EventArgs e)
		{
			if (this.grid.FocusedRow != null)
			{
				PriceQuoteCalnoDorer feeder = this.grid.FocusedRow.DataObject as PriceQuoteCalnoDorer;
				if (feeder != null)
				{
					// Create function form
					ViewSPDealTicker form = (ViewSPDealTicker)UIMainForm.activeMainForm.getFunctionObject("SP.DealTicker");
					UIFunctionForm functionForm = UIFunctionForm.createForm((UIFunctionFormView)form);
					form.setProductId(feeder.pq.product_id);
					UIMainForm.activeMainForm.showForm(functionForm);
				}
			}
		}

		private void menuQuoteRequest_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.grid.FocusedRow != null)
				{
					PriceQuoteCalnoDorer feeder = this.grid.FocusedRow.DataObject as PriceQuoteCalnoDorer;
					if (feeder != null)
					{
						ViewSPQuoteRequest form = new ViewSPQuoteRequest();
						// The quote request dialog gets the product code rather than the id and is
						// shown modally.
						form.setProduct(feeder.product_code);
						form.ShowDialog(this);
					}
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void menuShowChart_Click(object sender, System.EventArgs e)
		{
		}

		private void menuProductInfo_Click(object sender, System.EventArgs e)
		{
		}

		private void grid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.handleMouseClick(e);
		}

		private void grid_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.handleMouseClick(e);
		}

		/// <summary>
		/// Single and double clicks both arrive here, and e.Clicks must reach the user's auto-fill
		/// click count. With that set to 2, a single click does nothing. The focused column picks
		/// the fill: product_code sends the last price, bid and bid_vol send the bid with Sell, and
		/// ask and ask_vol send the ask with Buy. The _vol columns also send that side's volume.
		/// </summary>
		private void handleMouseClick(MouseEventArgs e)
		{
			try
			{
				if (this.grid.HitTests.CellTest(e.Location) != null
					&& e.Clicks >= MTSClientInfo.getUserAutoFillClickCount()
					&& this.grid.FocusedRow != null
					&& this.grid.Headers[0].FocusedColumn != null
				)
				{
					string keyName = this.grid.Headers[0].FocusedColumn.Id;
					if (keyName == "product_code")
					{
						PriceQuoteCalnoDorer feeder = (PriceQuoteCalnoDorer)this.grid.FocusedRow.DataObject;
						if (this.AutoFill != null)
						{
							this.AutoFill(this, new AutoFillEventArgs(feeder.last, null, null, feeder.pq.product_id));
						}
					}
					else if (keyName == "bid")
					{
						PriceQuoteCalnoDorer feeder = (PriceQuoteCalnoDorer)this.grid.FocusedRow.DataObject;
						if (this.AutoFill != null)
						{
							this.AutoFill(this, new AutoFillEventArgs(feeder.bid, null, BSFlag.Sell, feeder.pq.product_id));
						}
					}
					else if (keyName == "bid_vol")
					{
						PriceQuoteCalnoDorer feeder = (PriceQuoteCalnoDorer)this.grid.FocusedRow.DataObject;
						if (this.AutoFill != null)
						{
							this.AutoFill(this, new AutoFillEventArgs(feeder.bid, feeder.bid_vol, BSFlag.Sell, feeder.pq.product_id));
						}
					}
					else if (keyName == "ask")
					{
						PriceQuoteCalnoDorer feeder = (PriceQuoteCalnoDorer)this.grid.FocusedRow.DataObject;
						if (this.AutoFill != null)
						{
							this.AutoFill(this, new AutoFillEventArgs(feeder.ask, null, BSFlag.Buy, feeder.pq.product_id));
						}
					}
					else if (keyName == "ask_vol")
					{
						PriceQuoteCalnoDorer feeder = (PriceQuoteCalnoDorer)this.grid.FocusedRow.DataObject;
						if (this.AutoFill != null)
						{
							this.AutoFill(this, new AutoFillEventArgs(feeder.ask, feeder.ask_vol, BSFlag.Buy, feeder.pq.product_id));
						}
					}
				}
			}
			catch (Exception ex)
			{
				ClientLib.errHandle(this, ex);
			}
		}

		private void menuOptionMaster_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Re-applies the shared grid settings to this grid, for example after the user changes
		/// display options.
		/// </summary>
		public void refreshScreenSetting()
		{
			SPUtil.refreshSPGridSetting(this.grid);
		}

		/// <summary>
		/// Releases the designer components, then lets the base class dispose the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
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
			this.components = new System.ComponentModel.Container();
			Dapfor.Net.Ui.Header headerLeft = new Dapfor.Net.Ui.Header();
			Dapfor.Net.Ui.Column gridExColumn1 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn2 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn3 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn4 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn5 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn6 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn7 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn8 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn9 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn10 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn11 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn12 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn13 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn14 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn15 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn16 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn17 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn18 = new Dapfor.Net.Ui.Column();
			Dapfor.Net.Ui.Column gridExColumn19 = new Dapfor.Net.Ui.Column();
			this.grid = new lib.ui.control.UIGrid2();
			this.gsCode = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsName = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsStatus = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBidVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsBid = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAsk = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsAskVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsLast = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsLastVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsChg = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsChgPercent = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsVol = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsHigh = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsLow = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsOpen = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPrevClose = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsPrevCloseDate = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsStrike = new lib.ui.control.UIGridColumnStyle(this.components);
			this.gsCallPut = new lib.ui.control.UIGridColumnStyle(this.components);
			this.contextMenu = new lib.ui.control.UIContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuAddProduct = new System.Windows.Forms.MenuItem();
			this.menuRemoveProduct = new System.Windows.Forms.MenuItem();
			this.menuRemoveAllProducts = new System.Windows.Forms.MenuItem();
			this.menuEditHeading = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuShowPriceDepth = new System.Windows.Forms.MenuItem();
			this.menuOrderInput = new System.Windows.Forms.MenuItem();
			this.menuShowTrade = new System.Windows.Forms.MenuItem();
			this.menuQuoteRequest = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuShowChart = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuProductInfo = new System.Windows.Forms.MenuItem();
			this.menuOptionMaster = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// receiver
			// 
			this.receiver.MessageReceived += new obmeno.pricefeed.PriceQuoteReceiverEventHandler(this.receiver_MessageReceived);
			// 
			// grid
			// 
			this.grid.AllowDrop = true;
			this.grid.Appearance.HorizontalLines = true;
			this.grid.Appearance.VerticalLines = true;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.DragAndDrop.DropMode = Dapfor.Net.Ui.GridDropMode.over;
			this.grid.DragAndDrop.Enabled = true;
			this.grid.FocusSettings.Color = System.Drawing.Color.Green;
			this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(136)));
			this.grid.gridAttribute.allowAddNew = false;
			this.grid.gridAttribute.allowDelete = false;
			this.grid.gridAttribute.allowEdit = false;
			this.grid.gridAttribute.columnAutoResize = false;
			this.grid.gridAttribute.columnStyles.AddRange(new lib.ui.control.UIGridColumnStyle[] {
																			   this.gsCode,
																			   this.gsName,
																			   this.gsStatus,
																			   this.gsBidVol,
																			   this.gsBid,
																			   this.gsAsk,
																			   this.gsAskVol,
																			   this.gsLast,
																			   this.gsLastVol,
																			   this.gsChg,
																			   this.gsChgPercent,
																			   this.gsVol,
																			   this.gsHigh,
																			   this.gsLow,
																			   this.gsOpen,
																			   this.gsPrevClose,
																			   this.gsPrevCloseDate,
																			   this.gsStrike,
																			   this.gsCallPut});
			this.grid.gridAttribute.deleteRowWarningMessage = "";
			this.grid.gridAttribute.showRecordNavigator = false;
			headerLeft.Appearance.ColumnCaptionFont = new System.Drawing.Font("Verdana", (float)8.25);
			headerLeft.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Green, System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240))), true, System.Drawing.Color.Gainsboro, Dapfor.Net.Ui.GradientDirection.horizontal);
			headerLeft.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128))));
			gridExColumn1.Id = "product_code";
			gridExColumn1.Name = "product_code";
			gridExColumn1.Width = 60;
			gridExColumn2.Id = "name";
			gridExColumn2.Name = "name";
			gridExColumn2.Width = 60;
			gridExColumn3.Id = "status";
			gridExColumn3.Name = "status";
			gridExColumn3.Width = 60;
			gridExColumn4.Id = "bid_vol";
			gridExColumn4.Name = "bid_vol";
			gridExColumn4.Width = 52;
			gridExColumn5.Id = "bid";
			gridExColumn5.Name = "bid";
			gridExColumn5.Width = 52;
			gridExColumn6.Id = "ask";
			gridExColumn6.Name = "ask";
			gridExColumn6.Width = 52;
			gridExColumn7.Id = "ask_vol";
			gridExColumn7.Name = "ask_vol";
			gridExColumn7.Width = 52;
			gridExColumn8.Id = "last";
			gridExColumn8.Name = "last";
			gridExColumn8.Width = 60;
			gridExColumn9.Id = "last_vol";
			gridExColumn9.Name = "last_vol";
			gridExColumn9.Width = 60;
			gridExColumn10.Id = "chg";
			gridExColumn10.Name = "chg";
			gridExColumn10.Width = 60;
			gridExColumn11.Id = "chg_percent";
			gridExColumn11.Name = "chg_percent";
			gridExColumn11.Width = 60;
			gridExColumn12.Id = "vol";
			gridExColumn12.Name = "vol";
			gridExColumn12.Width = 60;
			gridExColumn13.Id = "high";
			gridExColumn13.Name = "high";
			gridExColumn13.Width = 60;
			gridExColumn14.Id = "low";
			gridExColumn14.Name = "low";
			gridExColumn14.Width = 60;
			gridExColumn15.Id = "open";
			gridExColumn15.Name = "open";
			gridExColumn15.Width = 60;
			gridExColumn16.Id = "prev_close";
			gridExColumn16.Name = "prev_close";
			gridExColumn16.Width = 60;
			gridExColumn17.Id = "prev_close_date";
			gridExColumn17.Name = "prev_close_date";
			gridExColumn17.Width = 60;
			gridExColumn18.Id = "strike_price";
			gridExColumn18.Name = "strike_price";
			gridExColumn18.Width = 60;
			gridExColumn19.Id = "call_put";
			gridExColumn19.Name = "call_put";
			gridExColumn19.Width = 60;
			headerLeft.Columns.Add(gridExColumn1);
			headerLeft.Columns.Add(gridExColumn2);
			headerLeft.Columns.Add(gridExColumn3);
			headerLeft.Columns.Add(gridExColumn4);
			headerLeft.Columns.Add(gridExColumn5);
			headerLeft.Columns.Add(gridExColumn6);
			headerLeft.Columns.Add(gridExColumn7);
			headerLeft.Columns.Add(gridExColumn8);
			headerLeft.Columns.Add(gridExColumn9);
			headerLeft.Columns.Add(gridExColumn10);
			headerLeft.Columns.Add(gridExColumn11);
			headerLeft.Columns.Add(gridExColumn12);
			headerLeft.Columns.Add(gridExColumn13);
			headerLeft.Columns.Add(gridExColumn14);
			headerLeft.Columns.Add(gridExColumn15);
			headerLeft.Columns.Add(gridExColumn16);
			headerLeft.Columns.Add(gridExColumn17);
			headerLeft.Columns.Add(gridExColumn18);
			headerLeft.Columns.Add(gridExColumn19);
			this.grid.Headers.Add(headerLeft);
			this.grid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.allowExpansion;
			this.grid.Highlighting.Color = System.Drawing.Color.Transparent;
			this.grid.Location = new System.Drawing.Point(0, 0);
			this.grid.Name = "grid";
			this.grid.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
			this.grid.noScrollWhenRowClick = true;
			this.grid.Selection.Enabled = false;
			this.grid.Size = new System.Drawing.Size(679, 281);
			this.grid.Sort.Enabled = false;
			this.grid.Sort.MultipleEnabled = false;
			this.grid.TabIndex = 4;
			this.grid.TabStop = false;
			this.grid.PaintCell += new System.EventHandler<Dapfor.Net.Ui.PaintCellEventArgs>(this.grid_PaintCell);
			this.grid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseClick);
			this.grid.DragBegin += new System.EventHandler<Dapfor.Net.Ui.DragContentBeginEventArgs>(this.grid_DragBegin);
			this.grid.DragDropContent += new System.EventHandler<Dapfor.Net.Ui.DragDropContentEventArgs>(this.grid_DragDropContent);
			this.grid.DragOverContent += new System.EventHandler<Dapfor.Net.Ui.DragContentEventArgs>(this.grid_DragOverContent);
			this.grid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDoubleClick);
			this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
			// 
			// gsCode
			// 
			this.gsCode.headerText = "=Code";
			this.gsCode.key = "product_code";
			// 
			// gsName
			// 
			this.gsName.headerText = "=Name";
			this.gsName.key = "name";
			// 
			// gsStatus
			// 
			this.gsStatus.headerText = "=Status";
			this.gsStatus.key = "status";
			// 
			// gsBidVol
			// 
			this.gsBidVol.headerText = "=PQ.BidVol";
			this.gsBidVol.key = "bid_vol";
			// 
			// gsBid
			// 
			this.gsBid.headerText = "=PQ.Bid";
			this.gsBid.key = "bid";
			// 
			// gsAsk
			// 
			this.gsAsk.headerText = "=PQ.Ask";
			this.gsAsk.key = "ask";
			// 
			// gsAskVol
			// 
			this.gsAskVol.headerText = "=PQ.AskVol";
			this.gsAskVol.key = "ask_vol";
			// 
			// gsLast
			// 
			this.gsLast.headerText = "[SP.Trade]/IEP";
			this.gsLast.key = "last";
			// 
			// gsLastVol
			// 
			this.gsLastVol.headerText = "[PQ.Volume]";
			this.gsLastVol.key = "last_vol";
			// 
			// gsChg
			// 
			this.gsChg.headerText = "[PQ.Trend]";
			this.gsChg.key = "chg";
			// 
			// gsChgPercent
			// 
			this.gsChgPercent.headerText = "[PQ.Trend]%";
			this.gsChgPercent.key = "chg_percent";
			// 
			// gsVol
			// 
			this.gsVol.headerText = "[Total][PQ.Volume]";
			this.gsVol.key = "vol";
			// 
			// gsHigh
			// 
			this.gsHigh.headerText = "=PQ.DayHigh";
			this.gsHigh.key = "high";
			// 
			// gsLow
			// 
			this.gsLow.headerText = "=PQ.DayLow";
			this.gsLow.key = "low";
			// 
			// gsOpen
			// 
			this.gsOpen.headerText = "=PQ.DayOpen";
			this.gsOpen.key = "open";
			// 
			// gsPrevClose
			// 
			this.gsPrevClose.headerText = "=PQ.PrevClose";
			this.gsPrevClose.key = "prev_close";
			// 
			// gsPrevCloseDate
			// 
			this.gsPrevCloseDate.headerText = "[PQ.PrevClose][Date]";
			this.gsPrevCloseDate.key = "prev_close_date";
			// 
			// gsStrike
			// 
			this.gsStrike.headerText = "=PQ.Strike";
			this.gsStrike.key = "strike_Price";
			// 
			// gsCallPut
			// 
			this.gsCallPut.headerText = "=Lookup.PRO_TYPE.OPT";
			this.gsCallPut.key = "call_put";
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.menuItem1,
						this.menuAddProduct,
						this.menuRemoveProduct,
						this.menuRemoveAllProducts,
						this.menuEditHeading,
						this.menuItem3,
						this.menuShowPriceDepth,
						this.menuOrderInput,
						this.menuShowTrade,
						this.menuQuoteRequest,
						this.menuOptionMaster,
						this.menuItem5,
						this.menuShowChart,
						this.menuItem7,
						this.menuProductInfo});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "-";
			// 
			// menuAddProduct
			// 
			this.menuAddProduct.Index = 1;
			this.menuAddProduct.Text = "[ViewPriceQuoteSummary.AddProduct] (Ins)";
			this.menuAddProduct.Click += new System.EventHandler(this.menuAddProduct_Click);
			// 
			// menuRemoveProduct
			// 
			this.menuRemoveProduct.Index = 2;
			this.menuRemoveProduct.Text = "[ViewPriceQuoteSummary.RemoveProduct] (Del)";
			this.menuRemoveProduct.Click += new System.EventHandler(this.menuRemoveProduct_Click);
			// 
			// menuRemoveAllProducts
			// 
			this.menuRemoveAllProducts.Index = 3;
			this.menuRemoveAllProducts.Text = "[ViewPriceQuoteSummary.RemoveAllProducts] ";
			this.menuRemoveAllProducts.Click += new System.EventHandler(this.menuRemoveAllProducts_Click);
			// 
			// menuEditHeading
			// 
			this.menuEditHeading.Index = 4;
			this.menuEditHeading.Text = "[ViewPriceQuoteSummary.EditHeading]";
			this.menuEditHeading.Click += new System.EventHandler(this.menuEditHeading_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			this.menuItem3.Text = "-";
			// 
			// menuShowPriceDepth
			// 
			this.menuShowPriceDepth.Index = 6;
			this.menuShowPriceDepth.Text = "=Func.SP.PriceDepth";
			this.menuShowPriceDepth.Click += new System.EventHandler(this.menuShowPriceDepth_Click);
			// 
			// menuOrderInput
			// 
			this.menuOrderInput.Index = 7;
			this.menuOrderInput.Text = "=Func.SP.OrderInput";
			this.menuOrderInput.Click += new System.EventHandler(this.menuOrderInput_Click);
			// 
			// menuShowTrade
			// 
			this.menuShowTrade.Index = 8;
			this.menuShowTrade.Text = "=Func.SP.DealTicker";
			this.menuShowTrade.Click += new System.EventHandler(this.menuShowTrade_Click);
			// 
			// menuQuoteRequest
			// 
			this.menuQuoteRequest.Index = 9;
			this.menuQuoteRequest.Text = "=ViewPriceQuoteSummary.QuoteRequest";
			this.menuQuoteRequest.Click += new System.EventHandler(this.menuQuoteRequest_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 11;
			this.menuItem5.Text = "-";
			// 
			// menuShowChart
			// 
			this.menuShowChart.Index = 12;
			this.menuShowChart.Text = "=ViewPriceQuoteSummary.ShowChart";
			this.menuShowChart.Click += new System.EventHandler(this.menuShowChart_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 13;
			this.menuItem7.Text = "-";
			// 
			// menuProductInfo
			// 
			this.menuProductInfo.Index = 14;
			this.menuProductInfo.Text = "[ViewPriceQuoteSummary.ProductInfo]";
			this.menuProductInfo.Click += new System.EventHandler(this.menuProductInfo_Click);
			// 
			// menuOptionMaster
			// 
			this.menuOptionMaster.Index = 10;
			this.menuOptionMaster.Text = "[ViewPriceQuoteSummary.OptionMaster]";
			this.menuOptionMaster.Click += new System.EventHandler(this.menuOptionMaster_Click);
			// 
			// ViewSPPriceQuoteList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.Controls.Add(this.grid);
			this.Name = "ViewSPPriceQuoteList";
			this.Size = new System.Drawing.Size(679, 281);
			this.Controls.SetChildIndex(this.grid, 0);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}//end_public
}//end_namespace
