/*
 * Client-side ILogin2FAController. Each call appends its string arguments in parameter order,
 * sends them with service.invoke2 under the stored service name together with the current method's
 * MethodInfo, and for non-void methods decodes one string, boolean or string array from offset 0
 * of the reply. The constructor binds and registers the Login2FAControllerProxy before any call
 * can be made.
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
    public class Login2FAControllerProxyImpl : lib.service.IService, obmeno.interfaces.ILogin2FAController
    {
        private string serviceName;
        private Login2FAControllerProxy service;

        /// <summary>
        /// If a_service is not a Login2FAControllerProxy, the as conversion yields null and
        /// setSecureServiceImpl throws NullReferenceException.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining   )]
        public Login2FAControllerProxyImpl( string a_name, object a_service )
        {
            serviceName = a_name;
            service = a_service as Login2FAControllerProxy;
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
        /// Appends caccID and then theSolicitor, the order getRefNum_2 reads them, and returns the
        /// reply's single string.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string getRefNum(string caccID, string theSolicitor)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, caccID );
            l_in = obmeno.Binary.Version.append( l_in, theSolicitor );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readString( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Sends RefNum before caccID and decodes the reply with readBoolean.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public bool Preview2FA_Auth_Status(string RefNum, string caccID)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            bool l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, RefNum );
            l_in = obmeno.Binary.Version.append( l_in, caccID );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readBoolean( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// The request is an empty array; the reply is decoded with readStringArray, matching the
        /// append of a string array in Preview2FA_Auth_Success_0.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public string[] Preview2FA_Auth_Success()
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            string[] l_return;
            
            l_in = new byte[ 0 ];
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readStringArray( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Same layout as Preview2FA_Auth_Status: two strings out, one boolean back.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public bool Check2FA_Auth_Status(string RefNum, string caccID)
        {
            byte[] l_in;
            byte[] l_out;
            int l_offset = 0;
            
            bool l_return;
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, RefNum );
            l_in = obmeno.Binary.Version.append( l_in, caccID );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            l_return = obmeno.Binary.Version.readBoolean( l_out, ref l_offset );
            
            return l_return;
        }

        /// <summary>
        /// Sends RefNum and caccID; the empty reply is not decoded.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Validate_2FA_Auth(string RefNum, string caccID)
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, RefNum );
            l_in = obmeno.Binary.Version.append( l_in, caccID );
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }

        /// <summary>
        /// Sends an empty request and ignores the empty reply.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void purgeExpired_Auth()
        {
            byte[] l_in;
            byte[] l_out;
            
            
            l_in = new byte[ 0 ];
            l_out = service.invoke2( this.serviceName, MethodInfo.GetCurrentMethod(), l_in );
            
            
            
        }
    } //end class
} //end namespace
