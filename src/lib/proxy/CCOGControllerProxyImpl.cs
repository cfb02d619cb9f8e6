/*
 * Client-side ICCOGController that turns each interface call into a remote invocation. Arguments
 * are appended in parameter order to an empty byte array with obmeno.Binary.Version.append. The
 * array is passed to service.invoke2 together with the service name and the MethodInfo of the
 * current method. For non-void methods the single result is decoded from the reply starting at
 * offset 0. The constructor must complete first, since it calls setSecureServiceImpl on the
 * supplied proxy, and CCOGControllerProxy decodes the same fields in the same order on the
 * receiving end.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Data;
using mts.data;
using mts.cross_device;
using mts.crypto.client;
using mts.crypto.msg;
using bsmart.service;
using bsmart;
using bsmart.msg;
using lib.proxy;

using obmeno.veltevel.ccog;

namespace lib.proxy
{
    /// <summary>
    /// Holds only the service name and the proxy, both set once in the constructor, and routes
    /// every ICCOGController call through that proxy.
    /// </summary>
    public class CCOGControllerProxyImpl : lib.service.IService, obmeno.veltevel.ccog.ICCOGController
    {
        /// <summary>
        /// Passed to every invoke2 call and, in the constructor, to setSecureServiceImpl.
        /// </summary>
        private string serviceName;
        private CCOGControllerProxy service;

        /// <summary>
        /// a_service is converted with as, so an object of any other type leaves service null and
        /// the following setSecureServiceImpl call throws NullReferenceException; serviceName is
        /// already stored by then.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining   )]
        public CCOGControllerProxyImpl( string a_name, object a_service )
        {
            serviceName = a_name;
            service = a_service as CCOGControllerProxy;
            service.setSecureServiceImpl( a_name );
        }

        /// <summary>
        /// Prints "[runtime type : local time] - message" to the console, and applies String.Format
        /// only when params are supplied.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void debugOut(object a_msg, params object[] a_param)
        {
            String msg = a_msg.ToString();
            Console.WriteLine("[" + this.GetType().ToString() + " : " + DateTime.Now.ToString() + "] - " + ( ( a_param == null || a_param.Length == 0 ) ? msg : String.Format( msg, a_param ) ) );
        }

        /// <summary>
        /// Passes straight through to the proxy without going through invoke2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void connectServerService()
        {
			service.connectServerService();
        }

        /// <summary>
        /// NoInlining matters on every remote method here: MethodInfo.GetCurrentMethod must report
        /// this method itself, and if it were inlined into a caller, the caller's MethodInfo could
        /// be sent instead.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void startOG(string a_og_code, obmeno.veltevel.ccog.CCOGStartupOption a_option)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            // The og code goes first and the option second; CCOGControllerProxy.startOG_2 reads a
            // string and then an enum in exactly this order.
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_in = obmeno.Binary.Version.append( l_in, a_option );
            // For a void operation the reply is an empty array and is not decoded.
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void stopOG(string a_og_code)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
        }

        /// <summary>
        /// l_offset starts at 0 because the reply holds only the encoded return value.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string getCrossDeviceOrderCancelOG(string a_og_code)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// The reply carries one DataTable, which is read back with readDataTable from offset 0.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public System.Data.DataTable findOGInfo(string a_og_code)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            System.Data.DataTable l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readDataTable( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Sends one string and returns the single string decoded from the reply.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string getDefaultMarket(string a_og)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Appends og code, market and message in the order sendCCOGMessage_3 decodes them; the
        /// reply is not read.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void sendCCOGMessage(string a_og_code, string a_market, obmeno.veltevel.ccog.CCOGMessage a_msg)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_in = obmeno.Binary.Version.append( l_in, a_market );
            l_in = obmeno.Binary.Version.append( l_in, a_msg );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Sends the same three fields as sendCCOGMessage, but the result is rebuilt with
        /// readSerializableObject and cast to AMSMessage, which throws InvalidCastException if a
        /// non-null object of another type comes back.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public obmeno.veltevel.ams.AMSMessage sendSyncCCOGMessage(string a_og_code, string a_market, obmeno.veltevel.ccog.CCOGMessage a_msg)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            obmeno.veltevel.ams.AMSMessage l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_in = obmeno.Binary.Version.append( l_in, a_market );
            l_in = obmeno.Binary.Version.append( l_in, a_msg );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = (obmeno.veltevel.ams.AMSMessage)obmeno.Binary.Version.readSerializableObject( typeof(obmeno.veltevel.ams.AMSMessage), l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// The password is appended as an ordinary string in third position, after og code and
        /// trader, matching traderLogin_3.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void traderLogin(string a_og_code, string a_trader, string a_pwd)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_in = obmeno.Binary.Version.append( l_in, a_trader );
            l_in = obmeno.Binary.Version.append( l_in, a_pwd );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Appends og code and then trader for traderLogout_2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void traderLogout(string a_og_code, string a_trader)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_in = obmeno.Binary.Version.append( l_in, a_trader );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Sends only the og code; nothing is returned.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void requestPriceFeed(string a_og_code)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// The boolean is appended after the og code, so requestTradeRecovery_2 reads a string and
        /// then a boolean.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void requestTradeRecovery(string a_og_code, bool a_full_recovery)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_in = obmeno.Binary.Version.append( l_in, a_full_recovery );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// The ParameterRow is appended after the og code and restored on the receiving end with
        /// readSerializableObject.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void changeCCOGInfo(string a_og_code, lib.data.ParameterRow a_data)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_og_code );
            l_in = obmeno.Binary.Version.append( l_in, a_data );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Sends the exchange order id as the only field.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void cancelExchangeOrder(string a_exch_order_id)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_exch_order_id );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Sends a single DataTable with no og code; the AMSMessage result is decoded from offset 0
        /// of the reply.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public obmeno.veltevel.ams.AMSMessage crossDeviceCancelOrder(DataTable a_order)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            obmeno.veltevel.ams.AMSMessage l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_order );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = (obmeno.veltevel.ams.AMSMessage)obmeno.Binary.Version.readSerializableObject( typeof(obmeno.veltevel.ams.AMSMessage), l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// The five strings are appended as market, session 1 start and end, then session 2 start
        /// and end, the exact order startMarketStatusScheduler_5 reads them.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void startMarketStatusScheduler(string a_market, string a_session1_start, string a_session1_end, string a_session2_start, string a_session2_end)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_market );
            l_in = obmeno.Binary.Version.append( l_in, a_session1_start );
            l_in = obmeno.Binary.Version.append( l_in, a_session1_end );
            l_in = obmeno.Binary.Version.append( l_in, a_session2_start );
            l_in = obmeno.Binary.Version.append( l_in, a_session2_end );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Sends the market as the only field.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void stopMarketStatusScheduler(string a_market)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_market );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// The request carries no fields; invoke2 still receives serviceName and this method's
        /// MethodInfo, and the empty reply is ignored.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void forceStartTradeSession()
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Same as forceStartTradeSession: an empty request and an ignored reply.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void forceStopTradeSession()
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }
    } //end class
} //end namespace
