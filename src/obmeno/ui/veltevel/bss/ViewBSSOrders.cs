/*
 * Windows Forms view for order activity: one button sends a bulk-cancel message and another
 * retrieves a page of activity into a grid. Both handlers build a BSSMessage from the text boxes,
 * pick a market (from the product cache when a stock is given, else the typed market, else the
 * controller's default for the OG) and send it synchronously through IBSSController. refreshGrid
 * fills the grid from the reply and, when the reply flags more data, stores a NextRequest that
 * btnNext_Click resends. Paging therefore depends on retrieve running first.
 */
using System ;
using System.Data ;
using System.ComponentModel ;
using System.Windows.Forms ;
using mts.cache ;
using obmeno.cache ;
using lib.client ;
using lib.ui.control ;
using lib.ui.form ;
using lib.info ;
using lib.util ;
using lib.service ;
using obmeno.veltevel.bss;
using obmeno.veltevel.ams;
using obmeno.info ;
using obmeno.control ;
using obmeno.ui.veltevel.control ;

namespace obmeno.ui.veltevel.bss
{
	public partial class ViewBSSOrders : UIFunctionFormView
	{
		private UILabel uiLabel1;
		private UIGroupBox uiGroupBox1;
		private UIButton btnBulkCancel;
		private UITextBox txtSide;
		private UILabel uiLabel2;
		private UILabel uiLabel10;
		private UITextBox txtStock;
		private UILabel uiLabel9;
		private UITextBox txtMarket;
		private UILabel uiLabel4;
		private UITextBox txtBroker;
		private ComboOG txtOG;
		private UIGroupBox uiGroupBox2;
		private UILabel uiLabel5;
		private UILabel uiLabel6;
		private UIButton btnRetrieve;
		private DataSet dataSet;
		private DataTable tableActivity;
		private UITextBox txtEnqStock;
		private UITextBox txtEnqMarket;
		private UITextBox txtEnqTime;
		protected UILabel uiLabel3;
		protected UILabel uiLabel7;
		private UIGrid uiGrid1;
		private DataColumn dataColumn1;
		private DataColumn dataColumn2;
		private DataColumn dataColumn3;
		private DataColumn dataColumn4;
		private DataColumn dataColumn5;
		private DataColumn dataColumn6;
		private DataColumn dataColumn7;
		private DataColumn dataColumn8;
		private DataColumn dataColumn9;
		private UIButton btnNext;
		/// <summary>
		/// Holds the follow-up request for the Next button; it is null whenever btnNext is
		/// disabled.
		/// </summary>
		private NextRequest nextReq = null;
		private TextBoxPrice txtEnqPrice;
		private Container components = null;

		public ViewBSSOrders()
		{
			InitializeComponent( ) ;
		}

		/// <summary>
		/// Only releases the designer container; base.Dispose runs in both the disposing and
		/// finalizer paths.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btnBulkCancel_Click(object sender, System.EventArgs e)
		{
			BSSMessage msg = new BSSMessage("3592");
			string market;
			string stock_code = txtStock.Text;
			// When a stock code is given, the market comes from the exch_info_1 column of the
			// first product row, and the typed market is ignored and not sent.
			if (!Library.isEmpty(stock_code))
			{
				msg.setTagValue("2035B", stock_code);
				ICommonCacheService product_srv = (ICommonCacheService) ObjectRepository.getServerService(MTSServiceNames.CommonCacheService);
				System.Data.DataTable product_tab=product_srv.findProductByCode("VELTEVEL",MTSInfo.formatProductCode("VELTEVEL",stock_code));
				market = product_tab.Rows[0]["exch_info_1"].ToString();
			}
			else
			{
				market = txtMarket.Text;
				if (!Library.isEmpty(market))
				{
					msg.setTagValue("99132", market);
				}
			}

			if (!Library.isEmpty(txtSide.Text))
			{
				msg.setTagValue("99191", txtSide.Text);
			}
			if (!Library.isEmpty(txtBroker.Text))
			{
				// The broker is left-padded with zeros to four characters, e.g. "12" becomes
				// "0012".
				msg.broker = Library.padLeft(txtBroker.Text, 4, '0');
			}
			else
			{
				throw new Exception("Please Input Broker Code");
			}
			IBSSController ctrl = (IBSSController) ObjectRepository.getServerService(MTSServiceNames.BSSController);
			// Defaulting happens after the message is built, so a default market is used only for
			// routing and is not written into the message.
			if ( Library.isEmpty( market ))
			{
				market = ctrl.getDefaultMarket( txtOG.Text );
			}
			ctrl.sendSyncBSSMessage(txtOG.Text, market, msg);
			// The reply from the synchronous send is not inspected; the confirmation is shown once
			// the call returns.
			ClientLib.showMessage(this, ClientInfo.msg("Msg.RequestSent", "=Btn.Cancel"));
		}

		/// <summary>
		/// Rebuilds the grid from a reply and prepares the follow-up request. DataTable.Clone
		/// copies only the schema of tableActivity, so rows are added to a fresh table.
		/// </summary>
		private void refreshGrid(string a_market, BSSMessage a_send_msg, AMSMessage a_msg )
		{

			BSSMessage next_msg = (BSSMessage) Library.cloneObject( a_send_msg ) ;
			System.Data.DataTable table = tableActivity.Clone() ;
			DataRow row ;
			foreach ( AMSMessage entry in a_msg.getTagValueList( "1018A" ))
			{
				row = table.NewRow() ;
				row[ "time" ] = entry.getTagValue( "99273" ) ;
				row[ "order_operation" ] = entry.getTagValue( "99126" ) ;
				row[ "order_side" ] = entry.getTagValue( "99191" ) ;
				row[ "scty_code" ] = entry.getTagValue( "2035B" ) ;
				row[ "order_type" ] = entry.getTagValue( "99192" ) ;
				row[ "order_price" ] = entry.getTagValue( "1032L" ) ;
				row[ "log_qty" ] = entry.getTagValue( "7035A" ) ;
				row[ "log_operation_text" ] = entry.getTagValue( "99012" ) ;
				row[ "broker_comment" ] = entry.getTagValue( "1072" ) ;
				table.Rows.Add( row ) ;
				// Overwritten on every entry, so next_msg ends up holding the value from the last
				// entry in the reply; with no entries it keeps whatever a_send_msg had.
				next_msg.setTagValue( "99112", entry.getTagValue( "99281" ) ) ;
			}
			// Only the exact value "Y" enables paging; any other value, or none, clears nextReq.
			if ( a_msg.getTagValue( "99147" ) == "Y" )
			{
				nextReq = new NextRequest( a_msg.ogCode , a_market , next_msg ) ;
				btnNext.Enabled = true ;
			}
			else
			{
				nextReq = null ;
				btnNext.Enabled = false ;
			}
			// Clear then Merge replaces the whole grid instead of appending to it.
			dataSet.Clear() ;
			dataSet.Merge( table ) ;
		}

		private void btnRetrieve_Click(object sender, System.EventArgs e)
		{
			BSSMessage msg = new BSSMessage("3570");
			if (Library.isEmpty(txtBroker.Text))
			{
				throw new Exception("Please Input Broker Code");
			}
			// Unlike the cancel request, the broker is sent as typed, without zero padding.
			msg.broker = txtBroker.Text ;
			msg.setTagValue("1018A", "0");
			string market;
			string stock_code = txtEnqStock.Text;
			if (!Library.isEmpty(stock_code))
			{
				msg.setTagValue("2035B", stock_code);
				ICommonCacheService product_srv = (ICommonCacheService) ObjectRepository.getServerService(MTSServiceNames.CommonCacheService);
				System.Data.DataTable product_tab=product_srv.findProductByCode("VELTEVEL",MTSInfo.formatProductCode("VELTEVEL",stock_code));
				market = product_tab.Rows[0]["exch_info_1"].ToString();
			}
			else
			{
				market = txtEnqMarket.Text;
				if (!Library.isEmpty(market))
				{
					msg.setTagValue("99132", market);
				}
			}
			if (!Library.isEmpty(txtEnqPrice.Value))
			{
				// The price is formatted with the "n3" format, e.g. 12.5 becomes "12.500"; group
				// separators follow the current culture.
				msg.setTagValue("1032L", Library.toDecimal(txtEnqPrice.Value).ToString("n3"));
			}
			if (!Library.isEmpty(txtEnqTime.Text))
			{
				msg.setTagValue("99192", txtEnqTime.Text);
			}
			IBSSController ctrl = (IBSSController) ObjectRepository.getServerService(MTSServiceNames.BSSController);
			if ( Library.isEmpty( market ))
			{
				market = ctrl.getDefaultMarket( txtOG.Text ) ;
			}
			// Logs the raw request and response, decoded as ASCII.
			debugOut("send msg = " + System.Text.Encoding.ASCII.GetString(msg.toByteArray()));
			AMSMessage return_msg = ctrl.sendSyncBSSMessage(txtOG.Text, market, msg);
			debugOut("response = " + System.Text.Encoding.ASCII.GetString(return_msg.toByteArray()));
			refreshGrid( market, msg, return_msg ) ;
		}
		private void debugOut(object a_msg, params object[] a_param)
		{
			Library.debugOut(this, a_msg, a_param);
		}

		/// <summary>
		/// Resends the stored request on the same OG and market; refreshGrid then replaces nextReq
		/// with the following page's request or null.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			IBSSController msg_srv = (IBSSController) ObjectRepository.getServerService(MTSServiceNames.BSSController);
			AMSMessage return_msg = msg_srv.sendSyncBSSMessage( nextReq.og, nextReq.market, nextReq.msg );
			refreshGrid( nextReq.market , nextReq.msg, return_msg );
		}

		/// <summary>
		/// Bundles what a follow-up send needs: OG code, market and the prepared message.
		/// </summary>
		public class NextRequest
		{
			public string og ;
			public string market ;
			public BSSMessage msg ;
			public NextRequest( string a_og , string a_market , BSSMessage a_msg )
			{
				og = a_og ;
				market = a_market ;
				msg = a_msg ;
			}
		}
	}
}
