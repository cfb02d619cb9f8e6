/*
 * Receiving side for IDistributedMatchEngine calls, built the same way as the other dispatch
 * proxies. setSecureServiceImpl builds the service object from the inherited instance and
 * registers this type's own public methods under the given name. addRequest_1 decodes one
 * serialized IMatchOrderRequest from offset 0, forwards it to service.addRequest, and replies with
 * an empty array. The a-prefixed stub reads the same object and then passes the unchanged buffer
 * to addRequest_1.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using mts.data;
using mts.cross_device;
using mts.crypto.client;
using mts.crypto.msg;
using bsmart.msg;
using bsmart.service;
using bsmart;
using lib.remote;
using lib.proxy;

using obmeno.match;

namespace lib.proxy
{
    public partial class DistributedMatchEngineProxy : lib.remote.AbstractServiceImpl
    {
        /// <summary>
        /// Forwarding target, set in setSecureServiceImpl; a null value makes addRequest_1 throw
        /// NullReferenceException.
        /// </summary>
        private  DistributedMatchEngineProxy service;

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void debugOut(object a_msg, params object[] a_param)
        {
            String msg = a_msg.ToString();
            Console.WriteLine("[" + this.GetType().ToString() + " : " + DateTime.Now.ToString() + "] - " + ( ( a_param == null || a_param.Length == 0 ) ? msg : String.Format( msg, a_param ) ) );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void setSecureServiceImpl(string a_service_name)
        {
            DistributedMatchEngineProxy tmp, secure_service;

            // Throws InvalidCastException unless the inherited instance is a
            // DistributedMatchEngineProxy.
            tmp = ( DistributedMatchEngineProxy )instance;
            secure_service = new DistributedMatchEngineProxy();
            secure_service.setDistributedMatchEngineProxy_setService(tmp);
            service = secure_service;
            register( a_service_name, MethodInfo.GetCurrentMethod() );
            
            MethodInfo[] methods;

            methods = service.GetType().GetMethods();
            foreach (MethodInfo mi in methods)
            {
                debugOut(mi.DeclaringType.ToString());
                // Registers only public methods declared on this type, so inherited ones are left
                // out.
                if (mi.DeclaringType == mi.ReflectedType) register(a_service_name, mi);
            }
        } //end method


        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a5069371625761b74be0b37c1c0cea715_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readSerializableObject( typeof(obmeno.match.IMatchOrderRequest), a_data , ref l_offset );
            this.addRequest_1( a_data, out a_return_data );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void addRequest_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            // The request is restored with readSerializableObject and cast to IMatchOrderRequest;
            // a decoded object that does not implement it makes the cast throw.
            obmeno.match.IMatchOrderRequest l_request = (obmeno.match.IMatchOrderRequest)obmeno.Binary.Version.readSerializableObject( typeof(obmeno.match.IMatchOrderRequest), a_data, ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.addRequest( l_request );
            a_return_data = l_in;
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public DistributedMatchEngineProxy()
        {
        }
    } //end class
} //end namespace
