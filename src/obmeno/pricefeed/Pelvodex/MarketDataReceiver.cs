/*
 * Keeps a table of subscribed products, keyed as exchange code, underscore, product code, and
 * passes subscribe and unsubscribe requests to a MarketDataAgent whose name comes from the
 * mkd_receiver configuration. Both constructors build the three WaitCallback delegates and then
 * run init. init loads the agent name, creates the table and assigns the agent through its
 * property setter, which registers this receiver with the agent. The callbacks raise
 * MessageReceived, Disconnected and Reconnected. The same table also holds per-product field
 * lists, where a one-element list holding byte.MaxValue marks a template registration.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

using lib.xml;
using lib.conn;

using mts.shared;

namespace obmeno.pricefeed.Pelvodex
{
	#region Event Arg Classes

	/// <summary>
	/// Carries one MarketData item to handlers; Disconnected and Reconnected always pass null here.
	/// </summary>
	public class MarketDataReceiverEventArgs : EventArgs
	{
		public MarketData data;

		public MarketDataReceiverEventArgs(MarketData a_data)
		{
			this.data = a_data;
		}
	}

	#endregion

	public partial class MarketDataReceiver : Component
	{
		private System.ComponentModel.Container components;

		private MarketDataAgent _marketDataAgent;

		/// <summary>
		/// Maps a product id to null for a plain registration, to an ArrayList of MKDField values,
		/// or to a one-element list holding byte.MaxValue put there by
		/// registerProductCodeByTemplate.
		/// </summary>
		private IDictionary registeredProducts = null;
		/// <summary>
		/// When true, register and unregister calls also reach the agent at once; when false, only
		/// the local table changes.
		/// </summary>
		private bool _autoRefreshFilterWhenRemove = true;

		public event MarketDataReceiverEventHandler MessageReceived;
		public event MarketDataReceiverEventHandler Disconnected;
		public event MarketDataReceiverEventHandler Reconnected;

		/// <summary>
		/// Public WaitCallback wrappers over onMessageReceived, onDisconnected and onReconnected,
		/// built by both constructors before init runs.
		/// </summary>
		public WaitCallback funcOnMsgReceived;
		public WaitCallback funcOnDisconnected;
		public WaitCallback funcOnReconnected;
		private obmeno.info.MTSSystemFeature mtsSystemFeature ;
		public bool priceQuoteConnectorAgent = false;
		
		private bool _snapshotUpdate = false;
		
		public MarketDataReceiver(System.ComponentModel.IContainer container)
		{
			funcOnMsgReceived = new WaitCallback(onMessageReceived);
			funcOnDisconnected = new WaitCallback(onDisconnected);
			funcOnReconnected = new WaitCallback(onReconnected);

			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			init();
		}

		public MarketDataReceiver()
		{
			funcOnMsgReceived = new WaitCallback(onMessageReceived);
			funcOnDisconnected = new WaitCallback(onDisconnected);
			funcOnReconnected = new WaitCallback(onReconnected);

			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();

			init();
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the disposing path removes this receiver from its agent; the false path just
			// calls the base.
			if (disposing == true)
			{
				if (components != null)
				{
					components.Dispose();
				}

				if ( this._marketDataAgent != null )
				{
					this.MarketDataAgent.removeMarketDataReceiver(this);
				}
			}

			base.Dispose( disposing );
		}
		#endregion

		private void init()
		{
			obmeno.core.cfg.ConnConfigLoader loader = new obmeno.core.cfg.ConnConfigLoader();

			string amdaagentName = loader.getConfigValue( "mkd_receiver", "MarketDataAgent_Name" ).value;

			this.registeredProducts = new Hashtable();

			// Goes through the MarketDataAgent setter rather than the field, so the new agent gets
			// this receiver added and the current client feature is captured.
			this.MarketDataAgent = new MarketDataAgent(amdaagentName);

			// init runs from both constructors, so registeredProducts and the agent are always set.
			SnapShotUpdate = true;
		}

		public bool SnapShotUpdate
		{
			get
			{
				return _snapshotUpdate;
			}
			set
			{
				this._snapshotUpdate = value;
			}
		}

		private void InitializeComponent()
		{
			// 
			// MarketDataReceiver
			// 

		}

		private void debugOut( object a_msg, params object[] a_param )
		{
			StringBuilder sbuilder = new StringBuilder();

			// Prefixes the message with the class name and the caller's method name from stack
			// frame 1, for example MarketDataReceiver.init() - .
			sbuilder.Append(this.GetType().Name+"."+ (new StackTrace()).GetFrame(1).GetMethod().Name + "() - ");

			// With parameters, the message is used as a composite format string; without them, it
			// is appended as is.
			if ( a_param.Length > 0 )
			{
				sbuilder.AppendFormat(a_msg.ToString(),a_param);
				writeLog(sbuilder.ToString(), this.GetType().Name);
			}
			else
			{
				sbuilder.Append(a_msg.ToString());
				writeLog(sbuilder.ToString(),this.GetType().Name);
			}
		}

		public void onReconnected( object a_state )
		{
			if ( this.Reconnected != null )
			{
				this.Reconnected( this, new MarketDataReceiverEventArgs(null) );
			}
		}

		public void onDisconnected( object a_state )
		{
			if ( this.Disconnected != null )
			{
				this.Disconnected( this, new MarketDataReceiverEventArgs(null) );
			}
		}

		/// <summary>
		/// a_state is cast with as, so a state that is not MarketData reaches handlers as null
		/// data.
		/// </summary>
		public void onMessageReceived( object a_state )
		{
			if ( this.MessageReceived != null )
			{
				this.MessageReceived(this, new MarketDataReceiverEventArgs(a_state as MarketData));
			}
		}

		[DefaultValue(null)]
		public MarketDataAgent MarketDataAgent
		{
			get
			{
				return this._marketDataAgent;
			}
			set
			{
				// A non-null agent gets this receiver added with a null second argument and the
				// current client feature is stored; null is stored without any other step.
				this._marketDataAgent = value;

				if ( this._marketDataAgent != null )
				{
					this._marketDataAgent.addMarketDataReceiver(this, null);

					this.mtsSystemFeature = lib.info.ClientInfo.CurrentFeature;
				}
			}
		}

		[DefaultValue(true)]
		public bool autoRefreshFilterWhenRemove
		{
			get
			{
				return this._autoRefreshFilterWhenRemove;
			}
			set
			{
				this._autoRefreshFilterWhenRemove = value;
			}
		}

		private string toProductId( string a_exchange, string a_product_code )
		{
			// Builds the table key; exchange HK and product 0005 give HK_0005.
			return a_exchange + "_" + a_product_code;
		}

		public void registerProductId( params string[] a_productIds )
		{
			for ( int i = 0; i < a_productIds.Length; ++i )
			{
				// Each id is split on '_' and only the first two pieces are used, so HK_0005 gives
				// HK and 0005; an id without '_' throws IndexOutOfRangeException.
				registerProductCode(a_productIds[i].Split('_')[0], a_productIds[i].Split('_')[1]);
			}
		}

		public void registerProductsByFields( string[] a_productIds, params MKDField[] a_fields )
		{
			for ( int i = 0; i < a_productIds.Length; ++i )
			{
				registerProductCodeByFields(a_productIds[i].Split('_')[0], a_productIds[i].Split('_')[1], a_fields);
			}
		}

		public void registerProductsByTemplate( string[] a_productIds, int a_templateId )
		{
			for ( int i = 0; i < a_productIds.Length; ++i )
			{
				registerProductCodeByTemplate(a_productIds[i].Split('_')[0], a_productIds[i].Split('_')[1], a_templateId);
			}
		}

		public void registerProductFields( string a_productId, params MKDField[] a_fields )
		{
			registerProductCodeByFields(a_productId.Split('_')[0], a_productId.Split('_')[1], a_fields);
		}

		public void registerProductCode( string a_exchangeCode, string a_productCode )
		{
			// Null or empty codes return quietly, with no table entry and no agent call.
			if ( ( a_exchangeCode == null ) || ( a_exchangeCode == "" ) ||
				( a_productCode == null ) || ( a_productCode == "" ) )
			{
				return;
			}

			// Registering again stores null, which replaces any field list already kept for the
			// product.
			this.registeredProducts[toProductId(a_exchangeCode, a_productCode)] = null;

			if (this._autoRefreshFilterWhenRemove == true)
			{
				this._marketDataAgent.registerProducts(this, new string[] { toProductId(a_exchangeCode, a_productCode) });
			}
		}

		public void registerProductCodeByFields( string a_exchangeCode, string a_productCode, params MKDField[] a_fields )
		{
			if ( ( a_exchangeCode == null ) || ( a_exchangeCode == "" ) ||
				( a_productCode == null ) || ( a_productCode == "" ) ||
				( a_fields == null ) || ( a_fields.Length == 0 ) )
			{
				return;
			}

			// A missing entry starts a new list, and a lone byte.MaxValue marker is dropped and
			// its list reused. Any other list is cloned before the new fields are added, so a list
			// read earlier keeps its old contents. Fields A then B for HK_0005 end as [A, B]. This
			// method never calls the agent.
			ArrayList fieldList = (ArrayList)this.registeredProducts[toProductId(a_exchangeCode, a_productCode)];

			if (fieldList == null)
			{
				fieldList = new ArrayList();
			}
			else if (fieldList.Count == 1 && fieldList[0] is byte && (byte)fieldList[0] == byte.MaxValue)
			{
				fieldList.RemoveAt(0);
			}
			else
			{
				fieldList = (ArrayList)fieldList.Clone();
			}
			
			for ( int i = 0; i < a_fields.Length; ++i )
			{
				fieldList.Add(a_fields[i]);
			}

			this.registeredProducts[toProductId(a_exchangeCode, a_productCode)] = fieldList;
		}

		public void registerProductCodeByTemplate( string a_exchangeCode, string a_productCode, int a_templateId )
		{
			if ( ( a_exchangeCode == null ) || ( a_exchangeCode == "" ) ||
				( a_productCode == null ) || ( a_productCode == "" ) )
			{
				return;
			}

			// A marker is stored only when the product has no entry or a non-list value; an
			// existing field list or marker is left as is, and the template id itself is not kept.
			if (this.registeredProducts[toProductId(a_exchangeCode, a_productCode)] == null || !(this.registeredProducts[toProductId(a_exchangeCode, a_productCode)] is ArrayList))
			{
				ArrayList fieldList = new ArrayList();
				fieldList.Add(byte.MaxValue);
				this.registeredProducts[toProductId(a_exchangeCode, a_productCode)] = fieldList;
			}
		}

		public void unregisterProductId( params string[] a_productIds )
		{
			for ( int i = 0; i < a_productIds.Length; ++i )
			{
				unregisterProductCode(a_productIds[i].Split('_')[0], a_productIds[i].Split('_')[1]);
			}
		}

		public void unregisterProductCode( string a_exchangeCode, string a_productCode )
		{
			// Removing an absent key does nothing to the Hashtable, but the agent is still called
			// when auto refresh is on; the codes are not checked here.
			this.registeredProducts.Remove(toProductId(a_exchangeCode, a_productCode));

			if (this._autoRefreshFilterWhenRemove == true)
			{
				this._marketDataAgent.unregisterProduct(this, new string[] { toProductId(a_exchangeCode, a_productCode) });
			}
		}

		public void unregisterAllProducts()
		{
			// Keys are copied before Clear so that every product can be passed to the agent in one
			// call.
			string[] l_productIds = new string[this.registeredProducts.Count];
			this.registeredProducts.Keys.CopyTo(l_productIds, 0);
			this.registeredProducts.Clear();

			if (this._autoRefreshFilterWhenRemove == true)
			{
				this._marketDataAgent.unregisterProduct(this, l_productIds);
			}
		}
	}

}
