/*
 * Client side of IDistributedMatchEngine. The constructor binds and registers the
 * DistributedMatchEngineProxy, and after that addRequest appends the request object to an empty
 * byte array and sends it through service.invoke2 under the stored name. The reply is not decoded,
 * which matches the empty array that DistributedMatchEngineProxy.addRequest_1 returns.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using mts.data;
using mts.cross_device;
using mts.crypto.client;
using mts.crypto.msg;
using bsmart.service;
using bsmart;
using bsmart.msg;
using lib.proxy;

using obmeno.match;

namespace lib.proxy
{
    public class DistributedMatchEngineProxyImpl : lib.service.IService, obmeno.match.IDistributedMatchEngine
    {
        private string serviceName;
        private DistributedMatchEngineProxy service;

        [MethodImpl( MethodImplOptions.NoInlining   )]
        public DistributedMatchEngineProxyImpl( string a_name, object a_service )
        {
            serviceName = a_name;
            service = a_service as DistributedMatchEngineProxy;
            service.setSecureServiceImpl( a_name );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void debugOut(object a_msg, params object[] a_param)
        {
            String msg = a_msg.ToString();
            Console.WriteLine("[" + this.GetType().ToString() + " : " + DateTime.Now.ToString() + "] - " + ( ( a_param == null || a_param.Length == 0 ) ? msg : String.Format( msg, a_param ) ) );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public void connectServerService()
        {
			service.connectServerService();
        }

        /// <summary>
        /// NoInlining keeps MethodInfo.GetCurrentMethod tied to addRequest itself; the request is
        /// the only appended field.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void addRequest(IMatchOrderRequest a_request)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, a_request );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }
    } //end class
} //end namespace
