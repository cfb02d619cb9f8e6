/*
 * Client side of the sub-account opening controller. Each method appends its string arguments in
 * parameter order, passes them with the stored service name and its own MethodInfo to
 * service.invoke2, and for string-returning methods reads one string from offset 0 of the reply.
 * The two overloads each of openSubAcct and openSubAcct_Fut differ only in the leading
 * client_acc_id, and each is decoded by the handler whose suffix matches its argument count.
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

using obmeno.interfaces;

namespace lib.proxy
{
    /// <summary>
    /// State is limited to the service name and the proxy, both fixed in the constructor.
    /// </summary>
    public class OBDEVANSubAccOpenControllerProxyImpl : lib.service.IService, obmeno.interfaces.IICBCSubAccOpenController
    {
        private string serviceName;
        private OBDEVANSubAccOpenControllerProxy service;

        [MethodImpl( MethodImplOptions.NoInlining   )]
        public OBDEVANSubAccOpenControllerProxyImpl( string a_name, object a_service )
        {
            serviceName = a_name;
            // a_service must be a OBDEVANSubAccOpenControllerProxy, otherwise the next line throws
            // on null.
            service = a_service as OBDEVANSubAccOpenControllerProxy;
            // Binding and registering the proxy is the only setup; connecting is left to
            // connectServerService.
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
        /// Appends main account, currency and English name, matching openSubAcct_3, and returns the
        /// reply's single string.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string openSubAcct(string main_account, string ccy, string english_name)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, main_account );
            l_in = obmeno.Binary.Version.append( l_in, ccy );
            l_in = obmeno.Binary.Version.append( l_in, english_name );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// GetCurrentMethod yields this overload's own MethodInfo, distinct from the three-argument
        /// one; client_acc_id is appended first, as openSubAcct_4 expects.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string openSubAcct(string client_acc_id, string main_account, string ccy, string english_name)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, client_acc_id );
            l_in = obmeno.Binary.Version.append( l_in, main_account );
            l_in = obmeno.Binary.Version.append( l_in, ccy );
            l_in = obmeno.Binary.Version.append( l_in, english_name );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Sends the message string; the empty reply is not decoded.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void writeCustomOSA(string full_msg)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, full_msg );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// The request is an empty array; the result is the single string in the reply.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string readOSA()
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Same three-field layout as openSubAcct, sent under this method's MethodInfo.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string openSubAcct_Fut(string main_account, string ccy, string english_name)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, main_account );
            l_in = obmeno.Binary.Version.append( l_in, ccy );
            l_in = obmeno.Binary.Version.append( l_in, english_name );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Four-field overload with client_acc_id first, matching openSubAcct_Fut_4.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string openSubAcct_Fut(string client_acc_id, string main_account, string ccy, string english_name)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, client_acc_id );
            l_in = obmeno.Binary.Version.append( l_in, main_account );
            l_in = obmeno.Binary.Version.append( l_in, ccy );
            l_in = obmeno.Binary.Version.append( l_in, english_name );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Sends the message string and ignores the empty reply.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void writeCustomOSA_Fut(string full_msg)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, full_msg );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// The request is an empty array; one string is read back from offset 0.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string readOSA_Fut()
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }
    } //end class
} //end namespace
