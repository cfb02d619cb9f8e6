/*
 * Shows one A-share/H-share pair at a time: a hidden pair combo that btnPages mirrors, a two-row
 * grid (H row, then A row) and a list grid, all filled from market-data ticks. Construction runs
 * InitializeComponent and then LoadLayout, which styles the controls and registers the "subtitle"
 * header theme. initializeUI attaches the view to PelvodexManager, and Load subscribes it. Decoded
 * MDBG messages are pushed to PelvodexManager, and ProcessMarketData turns one tick into rows.
 * Every page change (combo text, arrows, cell click) calls UnsubAll before Subscription.
 * processRequest fetches the pair list, binds cbPages and, through the shared m_AHCoID,
 * m_product_code and isLoaded, decides whether to rebuild the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Dapfor.Net.Data;
using Dapfor.Net.Ui;

using lib.client;
using lib.client.api;
using lib.client.data.rest;
using lib.client.data.web;
using lib.common;
using lib.ui.form;
using lib.ui.widget;
using lib.utility.data;
using lib.utility.encode;
using lib.utility.encrypt;
using lib.utility.net;
using lib.utility.rest;
using lib.utility.rpc;
using lib.utility.stream;
using lib.utility.code;
using lib.widget.param;
using mts.api.client;
using obmeno.common;
using obmeno.common.trans;
using obmeno.common.util;
using obmeno.pricefeed.Pelvodex;

namespace obmeno.ui.mkdata
{
	////////////////////////////////////////////////////////////////////////////
	//
	// class ViewAHCoList
	//
	public partial class ViewAHCoList : UIFunctionFormView
	{
		/////////////////////////////////////////////////////////////////////////
		//
		// properties
		//
		public event EventHandler		ProductChanged;

		/////////////////////////////////////////////////////////////////////////
		//
		// constructors
		//
		public ViewAHCoList()
		{
			// InitializeComponent has to run before LoadLayout, because setLayoutTheme styles
			// panelHeader, the three grids and cmsAHXList, and these are created only there.
			InitializeComponent();

			// Passes an empty theme code, so the layout resources come from the layout folder
			// itself and not from a named sub-folder.
			LoadLayout( String.Empty );
		}

		/// <summary>
		/// The license string is used here as the layout theme code, not stored as the license.
		/// </summary>
		public ViewAHCoList( string a_license )
		{
			// Same order as the parameterless constructor: the controls must exist before the
			// theme is applied to them.
			InitializeComponent();

			LoadLayout( a_license );
		}

		/////////////////////////////////////////////////////////////////////////
		//
		// private methods
		//
		private void LoadLayout( string a_theme )
		{
			// look and feel
			m_app_setting_code	= "mkdata_ttrd_overview";

			// customization
			this.setBaseTheme( Config.DataDir );
			// The base theme is set from the data folder before the layout theme, so the layout
			// theme's settings are applied over it.
			this.setLayoutTheme( a_theme, true );
		}

		/// <summary>
		/// Styles each control in a fixed order: resource folder, locale, look-and-feel per
		/// control, then colours and the icon. It then reads the "chart=" hint and registers
		/// matching back themes on gridAHList.
		/// </summary>
		public override void setLayoutTheme( string a_theme_code, bool a_reverse_up_down_color )
		{
			// Look-and-feel lookups below resolve against this folder, so it must be set before
			// any setLookAndFeel call.
			this.setResourceFolder( Config.DataDir + "\\layout\\" + a_theme_code );
			this.setLocale( this.LocaleCode );
			this.setLookAndFeel( "HeaderPanel", ( object )( this.panelHeader ) );
			this.setLookAndFeel( "ListButton", ( object )( this.btnPages ) );
			this.setLookAndFeel( "ListCombo", ( object )( this.cbPages ) );
			// gridAH, gridAHList and gridMain all get the same "GridNormal" style.
			this.setLookAndFeel( "GridNormal", ( object )( this.gridAH ) );
			this.setLookAndFeel( "GridNormal", ( object )( this.gridAHList ) );
			this.setLookAndFeel( "GridNormal", ( object )( this.gridMain ) );
			this.setLookAndFeel( "MenuStrip", ( object )( this.cmsAHXList ) );

			// Uses the same dark RGB (0, 13, 45) that InitializeComponent gives the form and the
			// header panel.
			panelPage.BackColor = Color.FromArgb( 0, 13, 45 );
			// Reads btnPages.ForeColor after the "ListButton" look-and-feel has been applied to
			// it, so the label takes that style's text colour.
			labelPages.ForeColor = btnPages.ForeColor;
			labelPages.BackColor = Color.Transparent;

			// Must run after the look-and-feel calls, which would otherwise overwrite the icon.
			this.setIcon( "AHCoList", this.picIcon ); // put after setLookFeel

			// Background Theme
			string master_setting = Settings.GetLayoutHint( "app_title_hints" );
			// Captures the text after "chart=" up to the next ';'. For
			// "x=1;chart=subtitle>...|other>...;y=2" it yields "subtitle>...|other>...".
			string pattern = @"(?<=chart=)[^;]+";
			// Regex.Match does not return null. With no match it gives an unsuccessful match whose
			// Value is empty, so the length test below is what ends the method.
			Match result = Regex.Match( master_setting, pattern );
			// With no "chart=" entry, no back themes are added and the grid keeps its default
			// header look.
			if( result == null || result.Value.Length < 1 )
			{
				return;
			}

			// Each '|'-separated item is one theme, and inside an item the parts are separated by
			// '>'.
			string[] items = result.Value.Split( '|' );
			// Each item is parsed separately, so one item's content does not affect how the other
			// items are parsed.
			for( int i = 0; i < items.Length; ++i )
			{
				// Parse gets one item such as "subtitle>…", with '>' as the separator between its
				// parts, and returns a BackTheme whose Name is tested below.
				BackTheme theme = BackThemeParser.Parse( items[ i ], '>' );

				// When the feed reverses up/down colors, every color set of the theme is swapped
				// before it is registered.
				if( PelvodexManager.color_reversed == true )
				{
					theme.BackColors = BackThemeParser.ReverseUpAndDown( theme.BackColors );
					theme.DownColors = BackThemeParser.ReverseUpAndDown( theme.DownColors );
					theme.MiddleColors = BackThemeParser.ReverseUpAndDown( theme.MiddleColors );
				}

				// Only the theme named "subtitle" is used; gridAHList_PaintHeader refers to it by
				// this name.
				switch( theme.Name )
				{
				// Any theme whose name is not "subtitle" is parsed but then discarded.
				default:
					break;
				case "subtitle":
					gridAHList.BackThemes.Add( theme );
					break;
				}
			}
		}
		
		/////////////////////////////////////////////////////////////////////////
		//
		// public methods
		//
		public override void initializeUI()
		{
			// set license
			this.setLicense( m_licenser );
			// Service code sent with requests from this view.
			this.setServiceCode( "1038" );

			// The context menu strip gets the dark custom colours of NonClientAreaRenderer in
			// place of the default professional look.
			cmsAHXList.Renderer = new NonClientAreaRenderer();

			// get Thread ID on creation
			// for checking with marketDataReceiver's threadId
			m_create_thread_id = Thread.CurrentThread.ManagedThreadId;

			// Registers the view with the feed manager; Dispose detaches it, so each Attach needs
			// a matching Detach.
			PelvodexManager.Attach( this );
		}

		public override void initializeUIForm()
		{
			// InitControl runs before the focus step, so the controls it prepares exist when the
			// focus is set.
			InitControl();

			// Calls the base class's setDefaultFocus explicitly. The protected setDefaultFocus
			// declared further down in this class, which selects gridAH row 0, is not reached
			// through this call.
			base.setDefaultFocus();
		}

		/////////////////////////////////////////////////////////////////////////
		//
		// methods for MarketDataReceiver
		//
		private void marketDataReceiver_Disconnected( object sender, MarketDataReceiverEventArgs e )
		{
			// Sets the DISCONNECT bit and leaves other status bits alone;
			// marketDataReceiver_Reconnected clears only this bit.
			m_calnodor_status	|= pricefeed.Pelvodex.FeedStatus.DISCONNECT;
			// Cached market states are dropped because they can be stale after a disconnect.
			m_product_market_state.Clear();
		}

		/// <summary>
		/// Only decodes and forwards the tick. No grid is touched here; the rows change later, in
		/// ProcessMarketData.
		/// </summary>
		private void marketDataReceiver_MessageReceived( object sender, MarketDataReceiverEventArgs e )
		{
			MarketData		data = null;

			// getData is asked for the MDBG transaction, and Value is cast only when Success is
			// true.
			MarketDataStruct mds = e.getData( (int) MarketDataReceiver.TransactionCode.MDBG );
			if( mds.Success == true )
				data = (MarketData) mds.Value;

			// A failed decode or a non-MDBG message gives null and is ignored.
			if( data == null )
			{
				return;
			}
			// The product code is the key under which the manager receives the tick.
			PelvodexManager.PushMarketData( data.ProductCode, data );
		}

		/////////////////////////////////////////////////////////////////////////
		//
		// private methods - controlls
		//
		private void SetCBPageTextChange( string a_text )
		{
			// The handler is detached while the text is set from code, so this change does not
			// resubscribe a second time.
			cbPages.TextChanged -= this.cbPages_TextChanged;
			cbPages.Text = a_text;
			// cbPages is created with Visible false, and btnPages sits at the same place and size,
			// so btnPages is the visible face of the selection and must mirror its text.
			btnPages.Text = cbPages.Text;
			// SelectedValue must be non-null here; with no bound items this throws.
			m_AHCoID = cbPages.SelectedValue.ToString();
			cbPages.TextChanged += this.cbPages_TextChanged;
			SetTTSingleProductName();
			// Unsubscribes before subscribing so the view never holds the old pair and the new
			// pair at once.
			PelvodexManager.UnsubAll( this );
			PelvodexManager.Subscription( m_list_type, this );
		}

		private void SetCBPageTextXhanged()
		{
			// The placeholder text is written with the search handler detached so writing it does
			// not re-enter cbSearchPage_TextChanged.
			cbPages.TextChanged -= this.cbSearchPage_TextChanged;
			cbPages.Text = "AH Product Code";
			cbPages.TextChanged += this.cbSearchPage_TextChanged;
		}

		/// <summary>
		/// Resets the page: clears the list grid, selects "9988/9988" through SetCBPageTextChange
		/// (which also resubscribes), then moves to the first combo item and reapplies the colour
		/// direction.
		/// </summary>
		public void InitPage()
		{
			gridAHList.Rows.Clear();
			SetCBPageTextChange( "9988/9988" );
			cbPages.SelectedIndex = 0;
			// Passes the manager's current color_reversed flag back to ColorReverse, so the
			// present up/down colour setting is applied again after the page changes.
			PelvodexManager.ColorReverse( PelvodexManager.color_reversed );
		}

		/////////////////////////////////////////////////////////////////////////
		//
		// methods for NFC
		//
		public void ProcessMarketData( MarketData a_data )
		{
			// Prices and lot size are divided by BaseNominalValue to normalize them. For example,
			// a LastPrice of 12500 with a base of 100 becomes 125. A base of zero leaves the
			// values raw and avoids division by zero.
			if( a_data.BaseNominalValue != 0 )
			{
				// MarketData is a reference type (marketDataReceiver_MessageReceived compares it
				// with null), so these divisions change the caller's object. Passing the same
				// object twice divides its values twice.
				a_data.LimitPrice = a_data.LimitPrice / a_data.BaseNominalValue;
				a_data.LotSize = a_data.LotSize / a_data.BaseNominalValue;
				a_data.NigotPrice = a_data.NigotPrice / a_data.BaseNominalValue;
				a_data.PreCLS = a_data.PreCLS / a_data.BaseNominalValue;
				a_data.YWAP = a_data.YWAP / a_data.BaseNominalValue;
				a_data.LastPrice = a_data.LastPrice / a_data.BaseNominalValue;
				a_data.NominalValue = a_data.NominalValue / a_data.BaseNominalValue;
				a_data.OpenPrice = a_data.OpenPrice / a_data.BaseNominalValue;
				a_data.HighPrice = a_data.HighPrice / a_data.BaseNominalValue;
				a_data.LowPrice = a_data.LowPrice / a_data.BaseNominalValue;
				a_data.IEP = a_data.IEP / a_data.BaseNominalValue;
				a_data.AskPrice = a_data.AskPrice / a_data.BaseNominalValue;
				a_data.BidPrice = a_data.BidPrice / a_data.BaseNominalValue;
			}

			// Single quotes are doubled so the code can be used inside the DataTable.Select filter
			// literal.
			string product_filter = ( a_data.ProductCode ?? String.Empty ).Replace( "'", "''" );
			// Select returns every matching row of the GENERAL_EQUITY table for this client and
			// site. No match or several matches then fail the Length == 1 test below.
			DataRow[] row_product = Formula.Host.Resources.QDSTableSet( Config.ClientName, Config.SiteCode, "GENERAL_EQUITY" ).Select( "PRODUCT_ID = '" + product_filter + "'" );

			// Only an exact single product match of stock type "1" or "17" with valid data updates
			// the grids; anything else is dropped.
			if( row_product.Length == 1 && ( a_data.StockType == "1" || a_data.StockType == "17" ) && a_data.IsValid == true )
			{
				// Two new row objects are built for every accepted tick, one for each share type,
				// and RowType below marks which is which.
				MKDataAHCoListFeeder new_data_h = new MKDataAHCoListFeeder( "h", row_product[ 0 ][ "LISTING_SHARES" ].ToString() );
				MKDataAHCoListFeeder new_data_a = new MKDataAHCoListFeeder( "a", row_product[ 0 ][ "LISTING_SHARES" ].ToString() );

				// table data
				new_data_h.RowType = MKDataAHCoListFeeder.FeederType.H_STOCK;
				new_data_a.RowType = MKDataAHCoListFeeder.FeederType.A_STOCK;
				new_data_h.Name = row_product[ 0 ][ "SHORT_PRODUCT_NAME2" ].ToString();
				new_data_a.Name = row_product[ 0 ][ "SHORT_PRODUCT_NAME2" ].ToString();
				// The H row takes PAYMENT_CURRENCY. The A row takes A_INSTRUMENT_ID as its code
				// and PAYMENT_CURRENCY2 as its currency. Both rows carry the same short name.
				new_data_h.HShareCCY = row_product[ 0 ][ "PAYMENT_CURRENCY" ].ToString();
				new_data_a.AShareCode = row_product[ 0 ][ "A_INSTRUMENT_ID" ].ToString();
				new_data_a.AShareCCY = row_product[ 0 ][ "PAYMENT_CURRENCY2" ].ToString();

				new_data_h.HShareNominal = a_data.LastPrice;
				// "0.###" keeps at most three decimals and drops trailing zeros. For example, 1.2
				// gives "1.2" and 0.12345 gives "0.123". F2 on the percent always gives two
				// decimals, so 3.456 gives "3.46".
				new_data_h.HShareChg = String.Format( "{0:0.###}", a_data.Change );
				new_data_h.HShareChgPercent = a_data.ChangePercent.ToString( "F2" );
				// Turnover is shown in units of 1e8. For example, 356,000,000 is shown as "3.56".
				new_data_h.HShareTover = String.Format( "{0:0.###}", a_data.Turnover / 1.0e8 );

				// Pairs without A_PART_OF_H = "Y" show blank A-share fields and a zero nominal.
				if( row_product[ 0 ][ "A_PART_OF_H" ].ToString() != "Y" )
				{
					new_data_a.AShareNominal = 0;
					new_data_a.AShareChg = "";
					new_data_a.AShareChgPercent = "";
					new_data_a.AShareTover = "";
					new_data_a.PremPercent = "";
				}

				// The current pair is updated in place on the existing rows once gridAHList has
				// at least one row and gridAH has at least two.
				if( row_product[ 0 ][ "CODE" ].ToString() == m_product_code && gridAHList.Rows.Count >= 1 && gridAH.Rows.Count >= 2 )
				{
					// The casts require that the rows already in both grids are
					// MKDataAHCoListFeeder objects.
					MKDataAHCoListFeeder existed_data = ( MKDataAHCoListFeeder )( gridAHList.Rows[ 0 ] );
					MKDataAHCoListFeeder existed_data_bis_h = ( MKDataAHCoListFeeder )( gridAH.Rows[ 0 ] );
					MKDataAHCoListFeeder existed_data_bis_a = ( MKDataAHCoListFeeder )( gridAH.Rows[ 1 ] );

					// These writes go through the property setters, so each real change raises
					// PropertyChanged on a row the grid already holds.
					existed_data.HShareNominal = a_data.LastPrice;
					existed_data.HShareChg = String.Format( "{0:0.###}", a_data.Change );
					existed_data.HShareChgPercent = a_data.ChangePercent.ToString( "F2" );
					existed_data.HShareTover = String.Format( "{0:0.###}", a_data.Turnover / 1.0e8 );

					existed_data_bis_h.HShareNominal = a_data.LastPrice;
					existed_data_bis_h.HShareChg = String.Format( "{0:0.###}", a_data.Change );
					existed_data_bis_h.HShareChgPercent = a_data.ChangePercent.ToString( "F2" );
					existed_data_bis_h.HShareTover = String.Format( "{0:0.###}", a_data.Turnover / 1.0e8 );

					if( row_product[ 0 ][ "A_PART_OF_H" ].ToString() != "Y" )
					{
						existed_data.AShareNominal = 0;
						existed_data.AShareChg = "";
						existed_data.AShareChgPercent = "";
						existed_data.AShareTover = "";
						existed_data.PremPercent = "";

						existed_data_bis_a.AShareNominal = 0;
						existed_data_bis_a.AShareChg = "";
						existed_data_bis_a.AShareChgPercent = "";
						existed_data_bis_a.AShareTover = "";
						existed_data_bis_a.PremPercent = "";
					}
				}
				else
				{
					// Reached for any other product, or when the grids do not yet have their full
					// row count.
					foreach( var tmp_data in gridAH.Rows )
					{
						if( tmp_data is MKDataAHCoListFeeder == false ) continue;

						MKDataAHCoListFeeder t_data = ( MKDataAHCoListFeeder )tmp_data;

						// For other products, a row still labelled with the raw product code gets
						// its display name.
						if( t_data.Name.ToString() == a_data.ProductCode )
						{
							t_data.Name = row_product[ 0 ][ "SHORT_PRODUCT_NAME2" ].ToString();
						}
					}
				}

				if( row_product[ 0 ][ "A_PART_OF_H" ].ToString() == "Y" )
				{
					// LISTING_SHARES is split on "or" and ","; each part adds the same LastPrice,
					// so the average equals LastPrice. For example, "A,B" gives (p+p)/2 = p.
					string[] tmp_share = row_product[ 0 ][ "LISTING_SHARES" ].ToString().Split( new string[] { "or", "," }, StringSplitOptions.None );
					decimal share_price = 0;
					int share_sum = 0;

					// Split always returns at least one element (an empty string gives [""]), so
					// share_sum is at least 1 and the division below never divides by zero.
					foreach( var share in tmp_share )
					{
						share_price += a_data.LastPrice;
						share_sum += 1;
					}

					// The A/H ratio is a percentage of the H nominal, and stays 0 while LastPrice
					// is 0.
					new_data_a.AShareNominal = new_data_h.HShareNominal == 0 ? 0 : ( ( share_price / share_sum / new_data_h.HShareNominal ) * 100 );
					new_data_a.AShareChg = "";
					new_data_a.AShareChgPercent = "";
					new_data_a.AShareTover = "";
					new_data_a.PremPercent = "";
				}

				// gridAH is kept at a fixed shape: the H row at index 0 and the A row at index 1.
				// Rows are replaced once both exist, and are inserted otherwise.
				if( gridAH.Rows.Count >= 2 )
				{
					// Assigning by index swaps in the new objects. When A_PART_OF_H is not "Y",
					// row 1 keeps its previous object.
					gridAH.Rows[ 0 ] = new_data_h;
					if( row_product[ 0 ][ "A_PART_OF_H" ].ToString() == "Y" )
					{
						gridAH.Rows[ 1 ] = new_data_a;
					}
				}
				else
				{
					// gridAH_RowAdded sets the row header text by index, so the H row has to go in
					// at 0 and the A row at 1.
					gridAH.Rows.Insert( 0, new_data_h );
					if( row_product[ 0 ][ "A_PART_OF_H" ].ToString() == "Y" )
					{
						gridAH.Rows.Insert( 1, new_data_a );
					}
				}

				if( gridAHList.Rows.Count >= 1 )
				{
					// The same new_data_h object goes into gridAH row 0 and gridAHList row 0, so
					// both grids show one shared object.
					gridAHList.Rows[ 0 ] = new_data_h;
				}
				else
				{
					gridAHList.Rows.Insert( 0, new_data_h );
				}

				// Both grids are refreshed after whole rows are replaced.
				gridAH.Refresh();
				gridAHList.Refresh();
			}
		}

		private void gridAH_MouseMove( object sender, MouseEventArgs e )
		{
			DataGridView.HitTestInfo		 hit_info = null;

			// The event belongs to gridAH, so e.X and e.Y are already grid-client coordinates and
			// can go to HitTest without conversion.
			hit_info = gridAH.HitTest( e.X, e.Y );

			if( hit_info.Type == DataGridViewHitTestType.Cell )
			{
				// The tooltip is cleared first, so only column 0 ever shows one.
				gridAH.Rows[ hit_info.RowIndex ].Cells[ hit_info.ColumnIndex ].ToolTipText = string.Empty;

				if( hit_info.ColumnIndex == 0 )
				{
					gridAH.Rows[ hit_info.RowIndex ].Cells[ hit_info.ColumnIndex ].ToolTipText = gridAH.Columns[ hit_info.ColumnIndex ].ToolTipText;
				}
			}
		}

		/// <summary>
		/// Any click unsubscribes and then resubscribes. Only rows 0 and 1 also move the window;
		/// other rows leave its position as it is.
		/// </summary>
		private void gridAH_CellClicked( object sender, GridCellEventArgs e )
		{
			PelvodexManager.UnsubAll( this );

			// Row 0 and row 1 move the window to fixed vertical offsets of 169 and 0.
			if( e.RowIndex == 0 )
			{
				this.Location = new Point( this.Location.X, 169 );
			}
			if( e.RowIndex == 1 )
			{
				this.Location = new Point( this.Location.X, 0 );
			}

			PelvodexManager.Subscription( m_list_type, this );
		}

		private void gridAH_MouseLeave( object sender, EventArgs e )
		{
			DataGridView.HitTestInfo		 hit_info = null;

			// MouseLeave carries no position, so the screen cursor position is converted into grid
			// coordinates before the hit test.
			Point client_point = gridAH.PointToClient( Cursor.Position );
			hit_info = gridAH.HitTest( client_point.X, client_point.Y );

			if( hit_info == null || hit_info.Type != DataGridViewHitTestType.ColumnHeader )
			{
				// lastMouseOverRowIndex and lastMouseOverColumnIndex must be valid indices into
				// gridAH here.
				gridAH.Rows[ lastMouseOverRowIndex ].Cells[ lastMouseOverColumnIndex ].ToolTipText = string.Empty;
			}
		}

		/// <summary>
		/// Subscribes when the form first loads. initializeUI has already attached the view to the
		/// manager through Attach.
		/// </summary>
		private void ViewAHCoList_Load( object sender, EventArgs e )
		{
			PelvodexManager.Subscription( m_list_type, this );
		}

		private void gridAHList_SortChanged( object sender, EventArgs e )
		{
		}

		private void gridAHList_PaintHeader( object sender, PaintHeaderEventArgs e )
		{
			// Header columns 1 and 6 use the "subtitle" theme that LoadLayout registered.
			if( e.Index == 1 )
			{
				e.BackThemeName = "subtitle";
			}

			if( e.Index == 6 )
			{
				e.BackThemeName = "subtitle";
			}
		}

		/// <summary>
		/// Assigns group numbers by row index: row 1 gets group 1 and row 6 gets group 2. Every
		/// other row keeps the Group value the event already carries.
		/// </summary>
		private void gridAHList_PaintCell( object sender, PaintCellEventArgs e )
		{
			if( e.RowIndex == 1 )
			{
				e.Group = 1;
			}

			if( e.RowIndex == 6 )
			{
				e.Group = 2;
			}
		}

		private void marketDataReceiver_Reconnected( object sender, MarketDataReceiverEventArgs e )
		{
			// Clears only the DISCONNECT bit, so every other status bit keeps its value. The
			// market states cleared on disconnect are not restored here.
			m_calnodor_status	&= ~pricefeed.Pelvodex.FeedStatus.DISCONNECT;
		}

		private void picSLayout_Click( object sender, EventArgs e )
		{
			// The compact layout makes the form a top-level window, and the full layout sets
			// TopLevel back to false.
			this.TopLevel = true;
			// ApplyLayoutSize highlights picSLayout, and the two lines after it set both icons
			// back to transparent, so after a click neither icon stays highlighted.
			ApplyLayoutSize( true );
			picSLayout.BackColor = Color.Transparent;
			picLLayout.BackColor = Color.Transparent;
			this.cmsAHXList.Visible = false;
		}

		private void picSLayout_Hover( object sender, EventArgs e )
		{
			// RGB (0, 43, 255) is the same highlight that ApplyLayoutSize gives the icon of the
			// active layout.
			picSLayout.BackColor = Color.FromArgb( 0, 43, 255 );
		}

		private void picSLayout_Leave( object sender, EventArgs e )
		{
			// The highlight is kept while the compact layout is active, so it marks the current
			// mode.
			if( isSmall == false )
			{
				picSLayout.BackColor = Color.Transparent;
			}
		}

		private void picLLayout_Click( object sender, EventArgs e )
		{
			// Makes the form a child form again, as InitializeComponent created it with TopLevel
			// false.
			this.TopLevel = false;
			ApplyLayoutSize( false );
			picSLayout.BackColor = Color.Transparent;
			picLLayout.BackColor = Color.Transparent;
		}

		private void picLLayout_Hover( object sender, EventArgs e )
		{
			picLLayout.BackColor = Color.FromArgb( 0, 43, 255 );
		}

		private void picLLayout_Leave( object sender, EventArgs e )
		{
			// This is the reverse of picSLayout_Leave: the full-layout icon keeps its highlight
			// while isSmall is false.
			if( isSmall == true )
			{
				picLLayout.BackColor = Color.Transparent;
			}
		}

		private void ApplyLayoutSize( bool a_samll )
		{
			// ApplyLayoutSize only unsubscribes; the size change does not resubscribe.
			PelvodexManager.UnsubAll( this );

			// isSmall is the flag that the two Leave handlers read to decide which icon keeps its
			// highlight.
			if( a_samll == true )
			{
				picSLayout.BackColor = Color.FromArgb( 0, 43, 255 );
				picLLayout.BackColor = Color.Transparent;
                // Compact size 272x190 hides the list grid, and full size 534x315 matches
                // ClientSize in InitializeComponent.
                this.Size = new Size( 272, 190 );
				gridAHList.Enabled = false;
				gridAHList.Visible = false;
				isSmall = true;
			}
			else
			{
				picLLayout.BackColor = Color.FromArgb( 0, 43, 255 );
				picSLayout.BackColor = Color.Transparent;
                this.Size = new Size( 534, 315 );
				gridAHList.Enabled = true;
				gridAHList.Visible = true;
				isSmall = false;
			}
		}

		/// <summary>
		/// Runs only while attached. SetCBPageTextChange detaches it for changes made from code,
		/// and cbSearchPage_TextChanged attaches it once a value has been chosen.
		/// </summary>
		private void cbPages_TextChanged( object sender, EventArgs e )
		{
			btnPages.Text = cbPages.Text;
			m_AHCoID = cbPages.SelectedValue.ToString();
			SetTTSingleProductName();
			// Resubscribes only while connected; otherwise the new pair is picked up on the next
			// subscription.
			if( this.marketDataReceiver.Connected )
			{
				PelvodexManager.UnsubAll( this );
				PelvodexManager.Subscription( m_list_type, this );
			}
		}

		private void cbSearchPage_TextChanged( object sender, EventArgs e )
		{
			// This one-shot search handler removes itself and hands over to cbPages_TextChanged.
			cbPages.TextChanged -= this.cbSearchPage_TextChanged;
			if( cbPages.SelectedValue == null || cbPages.SelectedValue.ToString() == "" )
			{
				// With no value selected, the placeholder helper attaches this search handler
				// again, so the handler stays active until a real value is picked.
				SetCBPageTextXhanged();
			}
			else
			{
				this.m_AHCoID = cbPages.SelectedValue.ToString();
				// Writes the id just read back as the selected value before btnPages copies the
				// combo text.
				cbPages.SelectedValue = this.m_AHCoID;
				btnPages.Text = cbPages.Text;
				SetTTSingleProductName();
				// From this point on, text changes go to cbPages_TextChanged. No subscription is
				// made here.
				cbPages.TextChanged += this.cbPages_TextChanged;
			}
		}

		/// <summary>
		/// Only indices 0 and 1 get a header label; any row added at a later index gets no header
		/// text from this handler.
		/// </summary>
		private void gridAH_RowAdded( object sender, GridRowEventArgs e )
		{
			if( e.Index == 0 )
			{
				gridAH.Rows[ 0 ].HeaderCell.Value = "H-Share";
			}
			if( e.Index == 1 )
			{
				gridAH.Rows[ 1 ].HeaderCell.Value = "A-Share";
			}
		}

		/// <summary>
		/// Needs at least one item in cbPages. For example, with 5 items, index 0 goes to 4 and
		/// index 3 goes to 2, and then the view resubscribes for the new pair.
		/// </summary>
		private void picLeftArrow_Clicked( object sender, EventArgs e )
		{
			int				select_index;

			PelvodexManager.UnsubAll( this );

			select_index = cbPages.SelectedIndex;
			// Paging wraps around: from the first item it goes to the last, and at the last item,
			// paging right goes back to the first.
			select_index = select_index == 0 ? cbPages.Items.Count - 1 : select_index - 1;
			cbPages.SelectedIndex = select_index;

			m_AHCoID = cbPages.SelectedValue.ToString();
			SetTTSingleProductName();
			PelvodexManager.ColorReverse( PelvodexManager.color_reversed );
			PelvodexManager.Subscription( m_list_type, this );
		}

		private void picRightArrow_Clicked( object sender, EventArgs e )
		{
			int				select_index;

			PelvodexManager.UnsubAll( this );

			select_index = cbPages.SelectedIndex;
			// With 5 items, index 4 wraps to 0 and index 2 goes to 3.
			select_index = select_index == cbPages.Items.Count - 1 ? 0 : select_index + 1;
			cbPages.SelectedIndex = select_index;

			m_AHCoID = cbPages.SelectedValue.ToString();
			SetTTSingleProductName();
			PelvodexManager.ColorReverse( PelvodexManager.color_reversed );
			PelvodexManager.Subscription( m_list_type, this );
		}

		private void panelHeader_Paint( object sender, PaintEventArgs e )
		{
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// Draws a one-pixel line in RGB (0, 81, 178) from x = 0 to the form's width, at a y
			// equal to the header panel's height.
			e.Graphics.DrawLine( new Pen( Color.FromArgb( 0, 81, 178 ) ), 0, panelHeader.Size.Height, this.Size.Width, panelHeader.Size.Height );
		}

		protected void setDefaultFocus()
		{
			// Does nothing on an empty grid. Otherwise it clears any selection and makes the first
			// cell of row 0 current.
			if( gridAH.Rows.Count > 0 )
			{
				gridAH.ClearSelection();
				gridAH.Rows[ 0 ].Selected = true;
				gridAH.CurrentCell = gridAH.Rows[ 0 ].Cells[ 0 ];
			}
		}

		/// <summary>
		/// Skips work when the requested pair is already shown. EndProgress still runs through
		/// finally, even though StartProgress was not called.
		/// </summary>
		private void processRequest( object state )
		{
			try
			{
				DataSet data_set;

				if( m_product_code == m_AHCoID )
				{
					return;
				}

				this.StartProgress();

				// The send and receive buffers are cleared for reuse only when both exist;
				// otherwise they are passed to Request unchanged.
				if( m_dap_send != null && m_dap_recv != null )
				{
					m_dap_send.Clear();
					m_dap_recv.Clear();
				}

                // Get Available A-H Co Product List
                ///////////////////////////////////////////////////////////////////////
                if( ConstantTable.TopList.ContainsKey( m_widget_id ) )
                {
                    // Widgets listed in ConstantTable.TopList use the top-list query; all others
                    // use the derivative table.
                    data_set = this.Request( "market.top_list.aycoid", m_dap_send, m_dap_recv );
                }
                else
                {
                    data_set = this.Request( "market.derv.table", m_dap_send, m_dap_recv );
                }
                
                // A null result returns early, and finally still calls EndProgress.
                if( data_set == null ) return;

                List<FXProduct>	selected_products = new List<FXProduct>();

                // makeAHPair's result must have the columns AshareProdId and HshareProdId, which
                // the loop below reads for each row.
                DataTable selected_AHPairs = makeAHPair( data_set );

                for( int i = 0; i < selected_AHPairs.Rows.Count; ++i )
                {
                    FXProduct new_product = new FXProduct();

                    // The pair index fills the group and instrument fields. The A-share id is
                    // stored in SourceCurrency, which is the combo value, and the H-share id in
                    // TargetCurrency.
                    new_product.ProductGroupId = i.ToString();
                    new_product.ProductGroupName = i.ToString();
                    new_product.InstrumentId = i.ToString();
                    new_product.InstrumentName = i.ToString();
                    new_product.SourceCurrency = selected_AHPairs.Rows[ i ][ "AshareProdId" ].ToString();
                    new_product.TargetCurrency = selected_AHPairs.Rows[ i ][ "HshareProdId" ].ToString();

                    selected_products.Add( new_product );
                }

                // Items are cleared before binding. ValueMember makes SelectedValue the A-share id
                // stored in SourceCurrency, and DisplayMember "PairCurrency" sets the text shown.
                cbPages.Items.Clear();
                cbPages.DataSource = selected_products;
                cbPages.ValueMember = "SourceCurrency";
                cbPages.DisplayMember = "PairCurrency";

                this.OnProductChanged( null );

                // Overview 화면 첫 로드시, 또는 페이지 변동시 UI 업데이트
                ///////////////////////////////////////////////////////////////////////

                bool b_bool = !String.IsNullOrEmpty( m_product_code ) && !String.IsNullOrEmpty( m_AHCoID );

                // Both grids are scanned. Any row whose H or A code equals m_product_code sets
                // m_AHCoID to that code and clears b_bool. For example, with m_product_code "X"
                // and a gridAH row whose HShareCode is "X", m_AHCoID becomes "X" and b_bool
                // becomes false.
                foreach( var tmp_data in gridAHList.Rows )
                {
                    if( tmp_data is MKDataAHCoListFeeder == false ) continue;

                    MKDataAHCoListFeeder t_data = ( MKDataAHCoListFeeder )tmp_data;

                    if( t_data.HShareCode.ToString() != "" )
                    {
                        if( t_data.HShareCode.ToString() == m_product_code )
                        {
                            m_AHCoID = t_data.HShareCode.ToString();
                            b_bool = false;
                        }
                    }

                    if( t_data.AShareCode.ToString() != "" )
                    {
                        if( t_data.AShareCode.ToString() == m_product_code )
                        {
                            m_AHCoID = t_data.AShareCode.ToString();
                            b_bool = false;
                        }
                    }
                }

                foreach( var tmp_data in gridAH.Rows )
                {
                    if( tmp_data is MKDataAHCoListFeeder == false ) continue;

                    MKDataAHCoListFeeder t_data = ( MKDataAHCoListFeeder )tmp_data;

                    if( t_data.HShareCode.ToString() != "" )
                    {
                        if( t_data.HShareCode.ToString() == m_product_code )
                        {
                            m_AHCoID = t_data.HShareCode.ToString();
                            b_bool = false;
                        }
                    }

                    if( t_data.AShareCode.ToString() != "" )
                    {
                        if( t_data.AShareCode.ToString() == m_product_code )
                        {
                            m_AHCoID = t_data.AShareCode.ToString();
                            b_bool = false;
                        }
                    }
                }


                // The table is rebuilt on every load after the first one, or when the product is
                // not yet shown.
                if( isLoaded || b_bool )
                {
                    // Every row whose cbPageValue equals m_product_code sets m_AHCoID, so after
                    // the loop m_AHCoID holds that value whenever at least one row matched.
                    foreach( DataRow i in data_set.Tables[ 0 ].Rows )
                    {
                        if( m_product_code == i[ "cbPageValue" ].ToString() )
                        {
                            m_AHCoID = i[ "cbPageValue" ].ToString();
                        }
                    }

                    // The combo is moved to the chosen pair before SetTableGrid builds the table
                    // from the same data set.
                    cbPages.SelectedValue = m_AHCoID;
                    SetTableGrid( data_set );
                }
                SetTTSingleProductName();
                // isLoaded is set even when the table was not rebuilt, so from the next call on
                // the rebuild no longer depends on b_bool.
                isLoaded = true;
                PelvodexManager.ColorReverse( PelvodexManager.color_reversed );
            }
            catch( Exception ex )
            {
                // Exceptions are written to the console and not rethrown; finally still ends the
                // progress display.
                Console.WriteLine( ex.ToString() );
            }
			finally
			{
				this.EndProgress();
			}
		}

		public void SetTTFilterLots( decimal a_lots )
		{
			// m_lot_size must be non-zero whenever a_lots is positive, because decimal division by
			// zero throws. A value of zero or less only hides the label.
			this.InvokeIfRequired( () =>
			{
				if( a_lots > 0 )
				{
					// The lot count is a / m_lot_size. For example, 5000 with a lot size of 500 is
					// shown as "10.0".
					labelFilterLots.Text = ConstantTable.MsgFilterLots + " " + String.Format( "{0:N1}", ( decimal )( a_lots / m_lot_size ) );
					labelFilterLots.Visible = true;
				}
				else
				{
					labelFilterLots.Visible = false;
				}
			} );
		}

		public void SetTTFilterType( string a_type )
		{
			this.InvokeIfRequired( () =>
			{

			} );
		}

		public void UpdateTTFilteredData( decimal a_filtered_vol, long a_filtered_turnover )
		{
			this.InvokeIfRequired( () =>
			{
				if( a_filtered_vol > 0 )
				{
					// The same lot conversion as SetTTFilterLots: 2500 with a lot size of 500 is
					// shown as "5.0". A non-positive volume empties the text but does not hide the
					// label.
					labelFilteredVol.Text = ConstantTable.MsgFilterVol + " " + String.Format( "{0:N1}", ( decimal )( a_filtered_vol / m_lot_size ) );
				}
				else
				{
					labelFilteredVol.Text = string.Empty;
				}

				if( a_filtered_turnover > 0 )
				{
					// The format string is assembled from Config.CurDigit; a CurDigit of 2 gives
					// "{0:N2}", which shows group separators and two decimals.
					labelFilteredTover.Text = ConstantTable.MsgFilteredTover + " " + String.Format( "{0:N" + Config.CurDigit + "}", ( decimal )( a_filtered_turnover / m_turnover_unit ) );
				}
				else
				{
					labelFilteredTover.Text = string.Empty;
				}
			} );
		}

		public void SetTTGridFocusOnTop( bool a_Top )
		{
			// Only stores the flag; nothing in this method moves the grid focus.
			ssettingsTop = a_Top;
		}

		public void RemoveSnapshotRecoveringClass( string a_className )
		{
			// Removes every duplicate entry of the class, not just the first one.
			while( deletingProductPool != null && deletingProductPool.Contains( a_className ) == true )
			{
				deletingProductPool.Remove( a_className );
			}

			// A null pool skips its loop, so either pool may be unset.
			while( deletingInstrumentPool != null && deletingInstrumentPool.Contains( a_className ) == true )
			{
				deletingInstrumentPool.Remove( a_className );
			}
		}

		private string getProductName( DataRow a_product )
		{
			return null;
		}

		public override void setMiscSettings( string a_setting )
		{

		}

		public override string getMiscSettings()
		{
			return null;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				// Detaches from PelvodexManager only when disposing with components, to balance
				// the Attach in initializeUI.
				PelvodexManager.Detach( this );
				components.Dispose();
			}
			// The base Dispose runs in every case, including when there are no components to
			// release.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: a 534x50 header at the top, gridAH (80 tall) at y 50 and gridAHList
		/// (185 tall) at y 130, with gridMain under both at y 50. Controls added earlier sit in
		/// front, so gridAHList is frontmost. The hidden cbPages shares its place and size with
		/// btnPages.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager( typeof( ViewAHCoList ) );
			this.cmsAHXList = new global::System.Windows.Forms.ContextMenuStrip( this.components );
			this.cstpLayout = new global::System.Windows.Forms.ToolStripMenuItem();
			this.picSLayout = new global::System.Windows.Forms.PictureBox();
			this.picLLayout = new global::System.Windows.Forms.PictureBox();
			this.panelPage = new global::System.Windows.Forms.Panel();
			this.labelFilteredTover = new System.Windows.Forms.Label();
			this.btnPages = new Janus.Windows.EditControls.UIButton();
			this.panelHeader = new global::System.Windows.Forms.Panel();
			this.labelPages = new global::System.Windows.Forms.Label();
			this.labelFilteredVol = new global::System.Windows.Forms.Label();
			this.labelFilterLots = new global::System.Windows.Forms.Label();
			this.cbPages = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.picIcon = new global::System.Windows.Forms.PictureBox();
			this.picLeftArrow = new global::System.Windows.Forms.PictureBox();
			this.picRightArrow = new global::System.Windows.Forms.PictureBox();
			this.gridMain = new global::Dapfor.Net.Ui.UIWidgetListView4();
			this.gridAH = new global::Dapfor.Net.Ui.UIWidgetListView4();
			this.gridAHList = new global::Dapfor.Net.Ui.UIWidgetListView4();
            this.cmsAHXList.SuspendLayout();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picSLayout ) ).BeginInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picLLayout ) ).BeginInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.cbPages ) ).BeginInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picIcon ) ).BeginInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picLeftArrow ) ).BeginInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picRightArrow ) ).BeginInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.gridMain ) ).BeginInit();
			this.SuspendLayout();
			// 
			// cmsAHXList
			// 
			this.cmsAHXList.ImageScalingSize = new global::System.Drawing.Size( 18, 18 );
			this.cmsAHXList.Items.AddRange( new global::System.Windows.Forms.ToolStripItem[] {
            this.cstpLayout} );
			this.cmsAHXList.Name = "cmsAHXList";
			this.cmsAHXList.Size = new global::System.Drawing.Size( 83, 26 );
			// 
			// cstpLayout
			// 
			this.cstpLayout.Name = "cstpLayout";
			this.cstpLayout.Size = new global::System.Drawing.Size( 82, 22 );
			this.cstpLayout.Text = "Layout";
			this.cstpLayout.Visible = false;
			// 
			// picSLayout
			// 
			this.picSLayout.BackColor = System.Drawing.Color.Transparent;
			this.picSLayout.BackgroundImage = ( ( global::System.Drawing.Image )( resources.GetObject( "picSLayout.BackgroundImage" ) ) );
			this.picSLayout.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			this.picSLayout.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.picSLayout.Location = new global::System.Drawing.Point( 5, 5 );
			this.picSLayout.Name = "picSLayout";
			this.picSLayout.Size = new global::System.Drawing.Size( 12, 12 );
			this.picSLayout.TabIndex = 0;
			this.picSLayout.TabStop = false;
			this.picSLayout.Click += new global::System.EventHandler( this.picSLayout_Click );
			this.picSLayout.MouseLeave += new global::System.EventHandler( this.picSLayout_Leave );
			this.picSLayout.MouseHover += new global::System.EventHandler( this.picSLayout_Hover );
			// 
			// picLLayout
			// 
			this.picLLayout.BackColor = System.Drawing.Color.Transparent;
			this.picLLayout.BackgroundImage = ( ( global::System.Drawing.Image )( resources.GetObject( "picLLayout.BackgroundImage" ) ) );
			this.picLLayout.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			this.picLLayout.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.picLLayout.Location = new global::System.Drawing.Point( 20, 5 );
			this.picLLayout.Name = "picLLayout";
			this.picLLayout.Size = new global::System.Drawing.Size( 12, 12 );
			this.picLLayout.TabIndex = 0;
			this.picLLayout.TabStop = false;
			this.picLLayout.Click += new global::System.EventHandler( this.picLLayout_Click );
			this.picLLayout.MouseLeave += new global::System.EventHandler( this.picLLayout_Leave );
			this.picLLayout.MouseHover += new global::System.EventHandler( this.picLLayout_Hover );
			// 
			// panelPage
			// 
			this.panelPage.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 13 ) ) ) ), ( ( int )( ( ( byte )( 45 ) ) ) ) );
			this.panelPage.Location = new global::System.Drawing.Point( 0, 25 );
			this.panelPage.Name = "panelPage";
			this.panelPage.Size = new global::System.Drawing.Size( 634, 20 );
			this.panelPage.TabIndex = 10;
			// 
			// labelFilteredTover
			// 
			this.labelFilteredTover.AutoSize = true;
			this.labelFilteredTover.Location = new System.Drawing.Point( 4, 71 );
			this.labelFilteredTover.Name = "labelFilteredTover";
			this.labelFilteredTover.Size = new System.Drawing.Size( 31, 13 );
			this.labelFilteredTover.TabIndex = 3;
			this.labelFilteredTover.Text = "Tover";
			this.labelFilteredTover.Visible = false;
			// 
			// btnPages
			// 
			this.btnPages.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Empty;
			this.btnPages.Location = new System.Drawing.Point( 4, 47 );
			this.btnPages.Name = "btnPages";
			this.btnPages.Size = new System.Drawing.Size( 630, 20 );
			this.btnPages.TabIndex = 2;
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 13 ) ) ) ), ( ( int )( ( ( byte )( 45 ) ) ) ) );
			this.panelHeader.Controls.Add( this.picSLayout );
			this.panelHeader.Controls.Add( this.picLLayout );
			this.panelHeader.Controls.Add( this.panelPage );
			this.panelHeader.Controls.Add( this.labelFilteredTover );
			this.panelHeader.Controls.Add( this.btnPages );
			this.panelHeader.Controls.Add( this.labelPages );
			this.panelHeader.Controls.Add( this.labelFilteredVol );
			this.panelHeader.Controls.Add( this.labelFilterLots );
			this.panelHeader.Controls.Add( this.cbPages );
			this.panelHeader.Controls.Add( this.picIcon );
			this.panelHeader.Controls.Add( this.picLeftArrow );
			this.panelHeader.Controls.Add( this.picRightArrow );
			this.panelHeader.Location = new System.Drawing.Point( 0, 0 );
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size( 534, 50 );
			this.panelHeader.TabIndex = 0;
			this.panelHeader.Paint += new global::System.Windows.Forms.PaintEventHandler( this.panelHeader_Paint );
			// 
			// labelPages
			// 
			this.labelPages.AutoEllipsis = true;
			this.labelPages.AutoSize = true;
			this.labelPages.Location = new System.Drawing.Point( 300, 31 );
			this.labelPages.Name = "labelPages";
			this.labelPages.Size = new System.Drawing.Size( 30, 13 );
			this.labelPages.TabIndex = 0;
			this.labelPages.Text = "AH Products";
			// 
			// labelFilteredVol
			// 
			this.labelFilteredVol.AutoSize = true;
			this.labelFilteredVol.Location = new System.Drawing.Point( 4, 87 );
			this.labelFilteredVol.Name = "labelFilteredVol";
			this.labelFilteredVol.Size = new System.Drawing.Size( 22, 13 );
			this.labelFilteredVol.TabIndex = 4;
			this.labelFilteredVol.Text = "Vol";
			this.labelFilteredVol.Visible = false;
			// 
			// labelFilterLots
			// 
			this.labelFilterLots.AutoSize = true;
			this.labelFilterLots.Location = new System.Drawing.Point( 4, 103 );
			this.labelFilterLots.Name = "labelFilterLots";
			this.labelFilterLots.Size = new System.Drawing.Size( 28, 13 );
			this.labelFilterLots.TabIndex = 4;
			this.labelFilterLots.Text = "Lots";
			this.labelFilterLots.Visible = false;
			// 
			// cbPages
			// 
			this.cbPages.AlternateRowFormatStyle.ForeColor = System.Drawing.Color.Black;
			this.cbPages.AlternateRowFormatStyle.SelectedBackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 81 ) ) ) ), ( ( int )( ( ( byte )( 178 ) ) ) ) );
			this.cbPages.AlternateRowFormatStyle.SelectedForeColor = System.Drawing.Color.White;
			this.cbPages.Ap18SearchColumn = null;
			this.cbPages.AutoSizeDropDown = false;
			this.cbPages.ComboStyle = Janus.Windows.GridEX.EditControls.ComboStyle.DropDownList;
			this.cbPages.ControlSize = new System.Drawing.Size( 284, 20 );
			this.cbPages.Location = new System.Drawing.Point( 4, 47 );
			this.cbPages.Name = "cbPages";
			this.cbPages.Size = new System.Drawing.Size( 630, 20 );
			this.cbPages.TabIndex = 1;
			this.cbPages.TabStop = false;
			this.cbPages.UseValueAsDisplayedMember = true;
			this.cbPages.ValuesDataMember = null;
			this.cbPages.Visible = false;
			// 
			// picIcon
			// 
			this.picIcon.BackColor = System.Drawing.Color.Transparent;
			this.picIcon.BackgroundImage = ( ( global::System.Drawing.Image )( resources.GetObject( "picIcon.BackgroundImage" ) ) );
			this.picIcon.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			this.picIcon.Location = new global::System.Drawing.Point( 4, 4 );
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new global::System.Drawing.Size( 20, 20 );
			this.picIcon.TabIndex = 0;
			this.picIcon.TabStop = false;
			// 
			// picLeftArrow
			// 
			this.picLeftArrow.BackColor = System.Drawing.Color.Transparent;
			this.picLeftArrow.BackgroundImage = ( ( global::System.Drawing.Image )( resources.GetObject( "picLeftArrow.BackgroundImage" ) ) );
			this.picLeftArrow.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			this.picLeftArrow.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.picLeftArrow.Location = new global::System.Drawing.Point( 260, 30 );
			this.picLeftArrow.Name = "picLeftArrow";
			this.picLeftArrow.Size = new global::System.Drawing.Size( 11, 15 );
			this.picLeftArrow.TabIndex = 3;
			this.picLeftArrow.TabStop = false;
			this.picLeftArrow.Click += new global::System.EventHandler( this.picLeftArrow_Clicked );
			// 
			// picRightArrow
			// 
			this.picRightArrow.BackColor = System.Drawing.Color.Transparent;
			this.picRightArrow.BackgroundImage = ( ( global::System.Drawing.Image )( resources.GetObject( "picRightArrow.BackgroundImage" ) ) );
			this.picRightArrow.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Center;
			this.picRightArrow.Cursor = global::System.Windows.Forms.Cursors.Hand;
			this.picRightArrow.Location = new global::System.Drawing.Point( 616, 30 );
			this.picRightArrow.Name = "picRightArrow";
			this.picRightArrow.Size = new global::System.Drawing.Size( 11, 15 );
			this.picRightArrow.TabIndex = 4;
			this.picRightArrow.TabStop = false;
			this.picRightArrow.Click += new global::System.EventHandler( this.picRightArrow_Clicked );
			// 
			// gridMain
			// 
			this.gridMain.Layout = null;
			this.gridMain.Location = new global::System.Drawing.Point( 0, 50 );
			this.gridMain.Name = "gridMain";
			this.gridMain.Size = new global::System.Drawing.Size( 534, 265 );
			this.gridMain.TabIndex = 0;
			// 
			// gridAH
			// 
			this.gridAH.Layout = null;
			this.gridAH.Location = new global::System.Drawing.Point( 0, 50 );
			this.gridAH.Name = "gridAH";
			this.gridAH.ReadOnly = true;
			this.gridAH.RowHeadersVisible = true;
			this.gridAH.Size = new global::System.Drawing.Size( 534, 80 );
			this.gridAH.TabIndex = 10;
			this.gridAH.CellClicked += new global::Dapfor.Net.Ui.UIWidgetListViewCellClickedEventHandler( this.gridAH_CellClicked );
			this.gridAH.RowAdded += new global::Dapfor.Net.Ui.UIWidgetListViewRowAddedEventHandler( this.gridAH_RowAdded );
			this.gridAH.MouseLeave += new System.EventHandler( this.gridAH_MouseLeave );
			this.gridAH.MouseMove += new System.Windows.Forms.MouseEventHandler( this.gridAH_MouseMove );
			this.gridAH.ContextMenuStrip = this.cmsAHXList;
			// 
			// gridAHList
			// 
			this.gridAHList.Layout = null;
			this.gridAHList.Location = new global::System.Drawing.Point( 0, 130 );
			this.gridAHList.Name = "gridAHList";
			this.gridAHList.ReadOnly = true;
			this.gridAHList.RowHeadersVisible = true;
			this.gridAHList.Size = new global::System.Drawing.Size( 534, 185 );
			this.gridAHList.TabIndex = 10;
			this.gridAHList.SortChanged += new global::Dapfor.Net.Ui.UIWidgetListViewSortChangedEventHandler( this.gridAHList_SortChanged );
			this.gridAHList.PaintHeader += new global::Dapfor.Net.Ui.UIWidgetListViewPaintHeaderEventHandler( this.gridAHList_PaintHeader );
			this.gridAHList.PaintCell += new global::Dapfor.Net.Ui.UIWidgetListViewPaintCellEventHandler( gridAHList_PaintCell );
			// 
			// ViewAHCoList
			// 
			this.BackColor = System.Drawing.Color.FromArgb( ( ( int )( ( ( byte )( 0 ) ) ) ), ( ( int )( ( ( byte )( 13 ) ) ) ), ( ( int )( ( ( byte )( 45 ) ) ) ) );
			this.ClientSize = new global::System.Drawing.Size( 534, 315 );
			this.Controls.Add( this.gridAHList );
			this.Controls.Add( this.gridAH );
			this.Controls.Add( this.gridMain );
			this.Controls.Add( this.panelHeader );
			this.DoubleBuffered = true;
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "ViewAHCoList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopLevel = false;
			this.Load += new System.EventHandler( this.ViewAHCoList_Load );
            this.cmsAHXList.ResumeLayout( false );
			( ( global::System.ComponentModel.ISupportInitialize )( this.picSLayout ) ).EndInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picLLayout ) ).EndInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.cbPages ) ).EndInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picIcon ) ).EndInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picLeftArrow ) ).EndInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.picRightArrow ) ).EndInit();
			( ( global::System.ComponentModel.ISupportInitialize )( this.gridMain ) ).EndInit();
			this.ResumeLayout( false );
		}

		/////////////////////////////////////////////////////////////////////////
		//
		// subclasses
		//
		/////////////////////////////////////////////////////////////////////////
		//
		// class ViewAHCoList.Setting
		//
		public class Setting
		{
		}

		/// <summary>
		/// ToString returns Text, so a control that lists these items shows Text, while Value holds
		/// whatever object goes with the item.
		/// </summary>
		public class ComboboxItem
		{
			/////////////////////////////////////////////////////////////////////////
			//
			// properties
			//
			public string Text { get; set; }
			public object Value { get; set; }

			/////////////////////////////////////////////////////////////////////////
			//
			// override methods
			//
			public override string ToString()
			{
				return Text;
			}
		}

		public class AHPair
		{
			public string AshareProductID { get; }
			public string HshareProductID { get; }
		}

		public partial class MKDataAHCoListFeeder : INotifyPropertyChanged
		{
			/////////////////////////////////////////////////////////////////////////
			//
			// constructors
			//
			static MKDataAHCoListFeeder()
			{
				// Builds one PropertyChangedEventArgs per property once for the whole class, so
				// Notify reuses these objects and does not allocate on every change.
				ArgsRowType = new PropertyChangedEventArgs( FieldRowType );
				ArgsName = new PropertyChangedEventArgs( FieldName );
				ArgsHShareCode = new PropertyChangedEventArgs( FieldHShareCode );
				ArgsHShareCCY = new PropertyChangedEventArgs( FieldHShareCCY );
				ArgsHShareNominal = new PropertyChangedEventArgs( FieldHShareNominal );
				ArgsHShareChg = new PropertyChangedEventArgs( FieldHShareChg );
				ArgsHShareChgPercent = new PropertyChangedEventArgs( FieldHShareChgPercent );
				ArgsHShareTover = new PropertyChangedEventArgs( FieldHShareTover );
				ArgsAShareCode = new PropertyChangedEventArgs( FieldAShareCode );
				ArgsAShareCCY = new PropertyChangedEventArgs( FieldAShareCCY );
				ArgsAShareNominal = new PropertyChangedEventArgs( FieldAShareNominal );
				ArgsAShareChg = new PropertyChangedEventArgs( FieldAShareChg );
				ArgsAShareChgPercent = new PropertyChangedEventArgs( FieldAShareChgPercent );
				ArgsAShareTover = new PropertyChangedEventArgs( FieldAShareTover );
				ArgsPremPercent = new PropertyChangedEventArgs( FieldPremPercent );
			}

			public MKDataAHCoListFeeder()
			{
			}

			/// <summary>
			/// Both arguments are ignored, so ProcessMarketData's listing-shares argument has no
			/// effect on the row.
			/// </summary>
			public MKDataAHCoListFeeder( string a_product_id_h, string a_product_id_a )
			{

			}
			/// <summary>
			/// Only this constructor sets the row type; the other two leave it at the default value
			/// of FeederType.
			/// </summary>
			public MKDataAHCoListFeeder( FeederType rowType )
			{
				_rowType = rowType;
			}


			/////////////////////////////////////////////////////////////////////////
			//
			// public properties
			//
			[Field( "RowType" )]
			public FeederType RowType
			{
				get { return _rowType; }
				set
				{
					// Each setter raises PropertyChanged only on a real change, so unchanged ticks
					// cause no grid repaint.
					if( _rowType != value )
					{
						_rowType = value;
						this.Notify( ArgsRowType );
					}
				}
			}

			/// <summary>
			/// The Field attribute gives the id under which the grid looks up this property, so
			/// renaming the id changes which column shows the value.
			/// </summary>
			[Field( "name" )]
			public string Name
			{
				// A single name field serves both the H row and the A row, which is why
				// ProcessMarketData sets the same name on both.
				get { return _name_h; }
				set
				{
					if( _name_h != value )
					{
						_name_h = value;
						this.Notify( ArgsName );
					}
				}
			}

			[Field( "h_share_code" )]
			public string HShareCode
			{
				get { return _hshare_code; }
				set
				{
					if( _hshare_code != value )
					{
						_hshare_code = value;
						this.Notify( ArgsHShareCode );
					}
				}
			}

			[Field( "h_share_ccy" )]
			public string HShareCCY
			{
				get { return _hshare_ccy; }
				set
				{
					if( _hshare_ccy != value )
					{
						_hshare_ccy = value;
						this.Notify( ArgsHShareCCY );
					}
				}
			}

			/// <summary>
			/// The comparison is a decimal value comparison, so 125 and 125.0 count as equal and
			/// raise no notification.
			/// </summary>
			[Field( "h_share_nominal" )]
			public decimal HShareNominal
			{
				get { return _hshare_nomianl; }
				set
				{
					if( _hshare_nomianl != value )
					{
						_hshare_nomianl = value;
						this.Notify( ArgsHShareNominal );
					}
				}
			}

			/// <summary>
			/// Strings are compared by content, so "1.2" and "1.20" differ and the change raises a
			/// notification.
			/// </summary>
			[Field( "h_share_chg" )]
			public string HShareChg
			{
				get { return _hshare_chg; }
				set
				{
					if( _hshare_chg != value )
					{
						_hshare_chg = value;
						this.Notify( ArgsHShareChg );
					}
				}
			}

			[Field( "h_share_chg_percent" )]
			public string HShareChgPercent
			{
				get { return _hshare_chg_percent; }
				set
				{
					if( _hshare_chg_percent != value )
					{
						_hshare_chg_percent = value;
						this.Notify( ArgsHShareChgPercent );
					}
				}
			}

			[Field( "h_share_Tover" )]
			public string HShareTover
			{
				get { return _hshare_tover; }
				set
				{
					if( _hshare_tover != value )
					{
						_hshare_tover = value;
						this.Notify( ArgsHShareTover );
					}
				}
			}

			[Field( "a_share_code" )]
			public string AShareCode
			{
				get { return _ashare_code; }
				set
				{
					if( _ashare_code != value )
					{
						_ashare_code = value;
						this.Notify( ArgsAShareCode );
					}
				}
			}

			[Field( "a_share_ccy" )]
			public string AShareCCY
			{
				get { return _ashare_ccy; }
				set
				{
					if( _ashare_ccy != value )
					{
						_ashare_ccy = value;
						this.Notify( ArgsAShareCCY );
					}
				}
			}

			[Field( "a_share_nominal" )]
			public decimal AShareNominal
			{
				get { return _ashare_nomianl; }
				set
				{
					if( _ashare_nomianl != value )
					{
						_ashare_nomianl = value;
						this.Notify( ArgsAShareNominal );
					}
				}
			}

			[Field( "a_share_chg" )]
			public string AShareChg
			{
				get { return _ashare_chg; }
				set
				{
					if( _ashare_chg != value )
					{
						_ashare_chg = value;
						this.Notify( ArgsAShareChg );
					}
				}
			}

			[Field( "a_share_chg_percent" )]
			public string AShareChgPercent
			{
				get { return _ashare_chg_percent; }
				set
				{
					if( _ashare_chg_percent != value )
					{
						_ashare_chg_percent = value;
						this.Notify( ArgsAShareChgPercent );
					}
				}
			}

			[Field( "a_share_Tover" )]
			public string AShareTover
			{
				get { return _ashare_tover; }
				set
				{
					if( _ashare_tover != value )
					{
						_ashare_tover = value;
						this.Notify( ArgsAShareTover );
					}
				}
			}

			[Field( "prem_percent" )]
			public string PremPercent
			{
				get { return _prem_percent; }
				set
				{
					if( _prem_percent != value )
					{
						_prem_percent = value;
						this.Notify( ArgsPremPercent );
					}
				}
			}

			/////////////////////////////////////////////////////////////////////////
			//
			// public methods
			//
			public MKDataAHCoListFeeder clone()
			{
				// Fields are copied directly, so the copy raises no change notifications and has
				// no subscribers.
				MKDataAHCoListFeeder	new_instance = new MKDataAHCoListFeeder();

				// Also copies _hshare_last and _ashare_last, which none of the setters above
				// write.
				new_instance._rowType = _rowType;
				new_instance._name_h = _name_h;
				new_instance._hshare_code = _hshare_code;
				new_instance._hshare_ccy = _hshare_ccy;
				new_instance._hshare_nomianl = _hshare_nomianl;
				new_instance._hshare_last = _hshare_last;
				new_instance._hshare_chg = _hshare_chg;
				new_instance._hshare_chg_percent = _hshare_chg_percent;
				new_instance._hshare_tover = _hshare_tover;

				new_instance._ashare_code = _ashare_code;
				new_instance._ashare_ccy = _ashare_ccy;
				new_instance._ashare_nomianl = _ashare_nomianl;
				new_instance._ashare_last = _ashare_last;
				new_instance._ashare_chg = _ashare_chg;
				new_instance._ashare_chg_percent = _ashare_chg_percent;
				new_instance._ashare_tover = _ashare_tover;

				new_instance._prem_percent = _prem_percent;

				return new_instance;
			}

			/////////////////////////////////////////////////////////////////////////
			//
			// event and event dispatchers
			//
			public event PropertyChangedEventHandler		PropertyChanged;

			private void Notify( PropertyChangedEventArgs args )
			{
				// Raising the event under the lock serializes notifications from feed threads on
				// the same row.
				lock( this )
				{
					if( this.PropertyChanged != null )
					{
						this.PropertyChanged( this, args );
					}
				}
			}
		}

		#region NonClientAreaRenderer
		/////////////////////////////////////////////////////////////////////////
		//
		// class ViewAHCoList.NonClientAreaRenderer
		//
		public class NonClientAreaRenderer : ToolStripProfessionalRenderer
		{
			/////////////////////////////////////////////////////////////////////////
			//
			// protected/private methods
			//
			protected override void OnRenderToolStripBackground( ToolStripRenderEventArgs e )
			{
				// The using block disposes the brush after the strip background has been filled in
				// RGB (1, 43, 90).
				using( var rect_fill = new SolidBrush( Color.FromArgb( 1, 43, 90 ) ) )
				{
					e.Graphics.FillRectangle( rect_fill, e.ToolStrip.ClientRectangle );
				};
			}

			protected override void OnRenderToolStripBorder( ToolStripRenderEventArgs e )
			{
				// Width and height are reduced by one because DrawRectangle draws one pixel past
				// the given size, so the border stays inside the client area.
				var rect = new Rectangle( e.ToolStrip.ClientRectangle.X, e.ToolStrip.ClientRectangle.Y, e.ToolStrip.ClientRectangle.Width - 1, e.ToolStrip.ClientRectangle.Height - 1 );

				using( var frame_border = new Pen( Color.FromArgb( 1, 81, 170 ) ) )
				{
					e.Graphics.DrawRectangle( frame_border, rect );
				};
			}

			protected override void OnRenderItemText( ToolStripItemTextRenderEventArgs e )
			{
				// Text colour and font are set before base.OnRenderItemText, so the base rendering
				// draws with these values.
				e.TextColor = Color.White;
				// A new Font is created on every text render.
				e.TextFont = new Font( "Verdana", 8, GraphicsUnit.Pixel );

				base.OnRenderItemText( e );
			}

			protected override void OnRenderOverflowButtonBackground( ToolStripItemRenderEventArgs e )
			{
				// The overflow button's colours are changed on the item before the base draws its
				// background.
				e.Item.ForeColor = Color.White;
				e.Item.BackColor = Color.FromArgb( 2, 31, 64 );

				base.OnRenderOverflowButtonBackground( e );
			}
		}
		#endregion
	} // end of ViewAHCoList
} // end of mts.ui.mkdata
