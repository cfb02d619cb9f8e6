/*
 * Server-side dispatch for the CCOG controller: each named method decodes its arguments from a
 * byte buffer with obmeno.Binary.Version, calls the matching operation on the service field, and
 * encodes any result into a_return_data. Arguments are decoded in the same order that
 * CCOGControllerProxyImpl appended them. setSecureServiceImpl must run before any of them, because
 * it builds the service object from the inherited instance and registers this type's own public
 * methods under a service name. Each a-prefixed stub reads the same fields as its named partner
 * and then passes on the unchanged buffer, so the partner decodes again from offset 0. Void
 * operations reply with an empty array, and in every method here the trailing number equals the
 * count of arguments decoded.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Data;
using mts.data;
using mts.cross_device;
using mts.crypto.client;
using mts.crypto.msg;
using bsmart.msg;
using bsmart.service;
using bsmart;
using lib.remote;
using lib.proxy;

using obmeno.veltevel.ccog;

namespace lib.proxy
{
    public partial class CCOGControllerProxy : lib.remote.AbstractServiceImpl
    {
        /// <summary>
        /// Target of every forwarded call, assigned in setSecureServiceImpl; a dispatch method that
        /// runs while it is still null throws NullReferenceException on the service call.
        /// </summary>
        private  CCOGControllerProxy service;

        /// <summary>
        /// Writes one console line of the form "[runtime type : local time] - message". With no
        /// params the message is printed as is, so braces in it never reach String.Format and
        /// cannot raise FormatException. With params it is used as a format string. A null a_msg
        /// throws on ToString.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        private void debugOut(object a_msg, params object[] a_param)
        {
            String msg = a_msg.ToString();
            Console.WriteLine("[" + this.GetType().ToString() + " : " + DateTime.Now.ToString() + "] - " + ( ( a_param == null || a_param.Length == 0 ) ? msg : String.Format( msg, a_param ) ) );
        }

        /// <summary>
        /// NoInlining keeps MethodInfo.GetCurrentMethod below reporting setSecureServiceImpl
        /// itself; if this method were inlined into a caller, the caller's MethodInfo could be
        /// registered instead.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void setSecureServiceImpl(string a_service_name)
        {
            CCOGControllerProxy tmp, secure_service;

            // The inherited instance must already be a CCOGControllerProxy; otherwise this cast
            // throws InvalidCastException, and nothing is registered or assigned.
            tmp = ( CCOGControllerProxy )instance;
            // A separate proxy object is created and handed tmp through
            // setCCOGControllerProxy_setService; that new object, not this one, becomes the target
            // of every forwarded call.
            secure_service = new CCOGControllerProxy();
            secure_service.setCCOGControllerProxy_setService(tmp);
            service = secure_service;
            // This method is registered under the name first, ahead of the loop over the service
            // type's methods.
            register( a_service_name, MethodInfo.GetCurrentMethod() );
            
            MethodInfo[] methods;

            // GetMethods on the runtime type returns public instance and static methods, including
            // inherited ones from object and AbstractServiceImpl; private debugOut and the
            // constructor are not in the list.
            methods = service.GetType().GetMethods();
            foreach (MethodInfo mi in methods)
            {
                // Logs the declaring type of every public method before filtering, so inherited
                // methods also produce a console line.
                debugOut(mi.DeclaringType.ToString());
                // Keeps only methods declared on CCOGControllerProxy itself, so inherited members
                // such as ToString are skipped unless they are overridden here. This override of
                // setSecureServiceImpl also passes the test, so it is handed to register a second
                // time.
                if (mi.DeclaringType == mi.ReflectedType) register(a_service_name, mi);
            }
        } //end method


        /// <summary>
        /// Reads the og code string and the CCOGStartupOption enum with its own local offset, then
        /// passes the unchanged a_data to startOG_2, which decodes again from offset 0.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a311326ee2bea49a15a0d7be006d5c4ec_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.veltevel.ccog.CCOGStartupOption l_option = (obmeno.veltevel.ccog.CCOGStartupOption)obmeno.Binary.Version.readEnum( typeof(obmeno.veltevel.ccog.CCOGStartupOption), a_data, ref l_offset );
            this.startOG_2( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes a string and then a CCOGStartupOption enum, matching the two appends in
        /// CCOGControllerProxyImpl.startOG, and forwards both values to service.startOG.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void startOG_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.veltevel.ccog.CCOGStartupOption l_option = (obmeno.veltevel.ccog.CCOGStartupOption)obmeno.Binary.Version.readEnum( typeof(obmeno.veltevel.ccog.CCOGStartupOption), a_data, ref l_offset );
            byte[] l_in;
            
            // The reply for a void operation is an empty array, and
            // CCOGControllerProxyImpl.startOG never decodes it.
            l_in = new byte[ 0 ];
            service.startOG( l_og_code, l_option );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads the single og code string for stopOG_1, then hands over the whole buffer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a1a461181f5d304cc6a75e6e4134c9143_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.stopOG_1( a_data, out a_return_data );
        }

        /// <summary>
        /// The offset starts at 0 because the buffer holds only this method's single string
        /// argument, which is passed to service.stopOG.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void stopOG_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.stopOG( l_og_code );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads one string, then delegates to getCrossDeviceOrderCancelOG_1 with the same buffer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void af5aeaa959fdb45828abef3c0fd68c995_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.getCrossDeviceOrderCancelOG_1( a_data, out a_return_data );
        }

        /// <summary>
        /// Request-reply case: the returned string is appended to an empty array, so a_return_data
        /// holds exactly one encoded string, which the client reads back from offset 0.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void getCrossDeviceOrderCancelOG_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_return;
            byte[] l_in;
            // The service call runs before the reply buffer is created, so an exception from it
            // leaves a_return_data unassigned and propagates out of this method.
            l_return = service.getCrossDeviceOrderCancelOG( l_og_code );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads the og code string, then delegates to findOGInfo_1 with the unchanged buffer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a0acec4e4842c13d08224ba3a49bb15a3_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.findOGInfo_1( a_data, out a_return_data );
        }

        /// <summary>
        /// The DataTable result is encoded with append as the only reply field;
        /// CCOGControllerProxyImpl.findOGInfo reads it back with readDataTable.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void findOGInfo_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            System.Data.DataTable l_return;
            byte[] l_in;
            l_return = service.findOGInfo( l_og_code );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads one string, then delegates to getDefaultMarket_1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a2fbe8d3e32c733b8347c56815baf96e0_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.getDefaultMarket_1( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes one string and replies with the single string returned by
        /// service.getDefaultMarket.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void getDefaultMarket_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_return;
            byte[] l_in;
            l_return = service.getDefaultMarket( l_og );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads the og code, the market and the serialized CCOGMessage in sendCCOGMessage_3's
        /// order, then passes the same buffer to it.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a42d2bc60b99006ce90b02ba7cc9edc96_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_market = obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.veltevel.ccog.CCOGMessage l_msg = (obmeno.veltevel.ccog.CCOGMessage)obmeno.Binary.Version.readSerializableObject( typeof(obmeno.veltevel.ccog.CCOGMessage), a_data, ref l_offset );
            this.sendCCOGMessage_3( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes two strings and then a CCOGMessage through readSerializableObject; the order
        /// must stay og code, market, message to match the client's three appends.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void sendCCOGMessage_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_market = obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.veltevel.ccog.CCOGMessage l_msg = (obmeno.veltevel.ccog.CCOGMessage)obmeno.Binary.Version.readSerializableObject( typeof(obmeno.veltevel.ccog.CCOGMessage), a_data, ref l_offset );
            byte[] l_in;
            
            // Void reply: the empty array signals completion only.
            l_in = new byte[ 0 ];
            service.sendCCOGMessage( l_og_code, l_market, l_msg );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads the same three fields as the sendSyncCCOGMessage_3 layout, then delegates with the
        /// untouched buffer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a0b1798994e127f51ce481e694a5f15a4_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_market = obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.veltevel.ccog.CCOGMessage l_msg = (obmeno.veltevel.ccog.CCOGMessage)obmeno.Binary.Version.readSerializableObject( typeof(obmeno.veltevel.ccog.CCOGMessage), a_data, ref l_offset );
            this.sendSyncCCOGMessage_3( a_data, out a_return_data );
        }

        /// <summary>
        /// Takes the same three inputs as sendCCOGMessage_3, but the call returns an AMSMessage.
        /// That object is encoded into the reply and rebuilt on the client with
        /// readSerializableObject(typeof(AMSMessage)).
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void sendSyncCCOGMessage_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_market = obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.veltevel.ccog.CCOGMessage l_msg = (obmeno.veltevel.ccog.CCOGMessage)obmeno.Binary.Version.readSerializableObject( typeof(obmeno.veltevel.ccog.CCOGMessage), a_data, ref l_offset );
            obmeno.veltevel.ams.AMSMessage l_return;
            byte[] l_in;
            l_return = service.sendSyncCCOGMessage( l_og_code, l_market, l_msg );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads three strings, then delegates to traderLogin_3.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void aa769849b223dcc7f98f90cb555cb074e_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_trader = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_pwd = obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.traderLogin_3( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes og code, trader and password as three consecutive strings. Because all three are
        /// strings, reordering on either side would still decode without error but would deliver
        /// values to the wrong parameters.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void traderLogin_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_trader = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_pwd = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.traderLogin( l_og_code, l_trader, l_pwd );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads two strings, then delegates to traderLogout_2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void ad69be51a9602f06350efed78a8b7cf8a_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_trader = obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.traderLogout_2( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes og code and then trader, and forwards both to service.traderLogout with an empty
        /// reply.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void traderLogout_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_trader = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.traderLogout( l_og_code, l_trader );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads one string, then delegates to requestPriceFeed_1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a3fe9aaf1c3072a0636feb67eda013f4e_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.requestPriceFeed_1( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes the og code and forwards it to service.requestPriceFeed; nothing is returned.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void requestPriceFeed_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.requestPriceFeed( l_og_code );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads a string and a boolean, then delegates to requestTradeRecovery_2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a86bac836e5b9657ef4ec05a0a87a4b48_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            bool l_full_recovery = obmeno.Binary.Version.readBoolean( a_data , ref l_offset );
            this.requestTradeRecovery_2( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes a string and then a boolean, mirroring the client's append of a_og_code followed
        /// by a_full_recovery.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void requestTradeRecovery_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            bool l_full_recovery = obmeno.Binary.Version.readBoolean( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.requestTradeRecovery( l_og_code, l_full_recovery );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads a string and a serialized ParameterRow, then delegates to changeCCOGInfo_2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a0b3175414362499de2ded979a498dbc9_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            lib.data.ParameterRow l_data = (lib.data.ParameterRow)obmeno.Binary.Version.readSerializableObject( typeof(lib.data.ParameterRow), a_data, ref l_offset );
            this.changeCCOGInfo_2( a_data, out a_return_data );
        }

        /// <summary>
        /// The ParameterRow is restored with readSerializableObject and cast; a decoded object of
        /// another non-null type makes the cast throw InvalidCastException.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void changeCCOGInfo_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_og_code = obmeno.Binary.Version.readString( a_data , ref l_offset );
            lib.data.ParameterRow l_data = (lib.data.ParameterRow)obmeno.Binary.Version.readSerializableObject( typeof(lib.data.ParameterRow), a_data, ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.changeCCOGInfo( l_og_code, l_data );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads one string, then delegates to cancelExchangeOrder_1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a5083ddec1faf61db51106a4660c9572c_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.cancelExchangeOrder_1( a_data, out a_return_data );
        }

        /// <summary>
        /// The single string here is an exchange order id, not an og code, and it is passed as read
        /// to service.cancelExchangeOrder.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void cancelExchangeOrder_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_exch_order_id = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.cancelExchangeOrder( l_exch_order_id );
            a_return_data = l_in;
        }

        /// <summary>
        /// Unlike the other stubs, the first field read here is a DataTable, because
        /// crossDeviceCancelOrder_1 takes a table rather than an og code.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a39d712b6a8ef915f241627e8a7972a8d_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            System.Data.DataTable l_order = obmeno.Binary.Version.readDataTable( a_data , ref l_offset );
            this.crossDeviceCancelOrder_1( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes the order table and replies with the AMSMessage from
        /// service.crossDeviceCancelOrder as the only encoded field.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void crossDeviceCancelOrder_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            System.Data.DataTable l_order = obmeno.Binary.Version.readDataTable( a_data , ref l_offset );
            obmeno.veltevel.ams.AMSMessage l_return;
            byte[] l_in;
            l_return = service.crossDeviceCancelOrder( l_order );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads five strings in the scheduler's order, then delegates to
        /// startMarketStatusScheduler_5.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void afd87df0f249b8f2f5d14b1c2a1e5ad14_5(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session1_start = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session1_end = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session2_start = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session2_end = obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.startMarketStatusScheduler_5( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes five strings in a fixed order: market, session 1 start, session 1 end, session 2
        /// start, session 2 end. A buffer built from ("M", "a", "b", "c", "d") yields l_market "M",
        /// l_session1_start "a" and so on through l_session2_end "d". No time value is parsed here;
        /// the strings are passed on as read.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void startMarketStatusScheduler_5(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_market = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session1_start = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session1_end = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session2_start = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_session2_end = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.startMarketStatusScheduler( l_market, l_session1_start, l_session1_end, l_session2_start, l_session2_end );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads one string, then delegates to stopMarketStatusScheduler_1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a2e04f9ef78a34789c4225d79356eae79_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.stopMarketStatusScheduler_1( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes the market string and forwards it, replying with an empty array.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void stopMarketStatusScheduler_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_market = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.stopMarketStatusScheduler( l_market );
            a_return_data = l_in;
        }

        /// <summary>
        /// There are no arguments to read, so this stub passes a_data straight through.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a38d389e30518d414c2bdbed15fe6b36a_0(byte[] a_data, out byte[] a_return_data)
        {
            this.forceStartTradeSession_0( a_data, out a_return_data );
        }

        /// <summary>
        /// Takes no arguments: a_data is never read, and the reply is the empty array.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void forceStartTradeSession_0(byte[] a_data, out byte[] a_return_data)
        {
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.forceStartTradeSession();
            a_return_data = l_in;
        }

        /// <summary>
        /// There are no arguments to read, so this stub delegates at once.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a35c66dbe60c7eb9a191c2533265d60a5_0(byte[] a_data, out byte[] a_return_data)
        {
            this.forceStopTradeSession_0( a_data, out a_return_data );
        }

        /// <summary>
        /// a_data is never read; the call is forwarded and an empty array is returned.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void forceStopTradeSession_0(byte[] a_data, out byte[] a_return_data)
        {
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.forceStopTradeSession();
            a_return_data = l_in;
        }

        /// <summary>
        /// The parameterless constructor is what setSecureServiceImpl uses to create the service
        /// object.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public CCOGControllerProxy()
        {
        }
    } //end class
} //end namespace
