/*
 * Receiving side for ILogin2FAController calls. After setSecureServiceImpl has built the service
 * object and registered this type's own public methods, each named method decodes its strings from
 * offset 0, calls the matching service operation, and encodes a string, boolean or string array
 * result as the single reply field. Void operations reply with an empty array. Each a-prefixed
 * stub reads the same fields and passes the untouched buffer to its partner.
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

using obmeno.interfaces;

namespace lib.proxy
{
    public partial class Login2FAControllerProxy : lib.remote.AbstractServiceImpl
    {
        /// <summary>
        /// Forwarding target for every operation, set in setSecureServiceImpl.
        /// </summary>
        private  Login2FAControllerProxy service;

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void debugOut(object a_msg, params object[] a_param)
        {
            String msg = a_msg.ToString();
            Console.WriteLine("[" + this.GetType().ToString() + " : " + DateTime.Now.ToString() + "] - " + ( ( a_param == null || a_param.Length == 0 ) ? msg : String.Format( msg, a_param ) ) );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void setSecureServiceImpl(string a_service_name)
        {
            Login2FAControllerProxy tmp, secure_service;

            // Throws InvalidCastException unless the inherited instance is a
            // Login2FAControllerProxy.
            tmp = ( Login2FAControllerProxy )instance;
            secure_service = new Login2FAControllerProxy();
            secure_service.setLogin2FAControllerProxy_setService(tmp);
            service = secure_service;
            register( a_service_name, MethodInfo.GetCurrentMethod() );
            
            MethodInfo[] methods;

            // Lists public methods of the new object's runtime type, inherited ones included.
            methods = service.GetType().GetMethods();
            foreach (MethodInfo mi in methods)
            {
                debugOut(mi.DeclaringType.ToString());
                // Only methods declared on Login2FAControllerProxy itself are registered.
                if (mi.DeclaringType == mi.ReflectedType) register(a_service_name, mi);
            }
        } //end method


        /// <summary>
        /// Reads two strings, then hands the full buffer to getRefNum_2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a8ee7ff2b7b2ac09219aef3913af48c69_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.getRefNum_2( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes the account id and then the solicitor, matching the append order of
        /// Login2FAControllerProxyImpl.getRefNum, and returns service.getRefNum's string as the
        /// only reply field.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void getRefNum_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_caccID = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_theSolicitor = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_return;
            byte[] l_in;
            l_return = service.getRefNum( l_caccID, l_theSolicitor );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads two strings, then delegates with the same buffer.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a77756be1012054878d96bb3a521384b2_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.Preview2FA_Auth_Status_2( a_data, out a_return_data );
        }

        /// <summary>
        /// Here the reference number comes first and the account id second, the reverse of the
        /// leading pair in getRefNum_2; the boolean result is encoded as the single reply field.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void Preview2FA_Auth_Status_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_RefNum = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_caccID = obmeno.Binary.Version.readString( a_data , ref l_offset );
            bool l_return;
            byte[] l_in;
            l_return = service.Preview2FA_Auth_Status( l_RefNum, l_caccID );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// There is nothing to read, so a_data is passed straight on.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void ac017408ca817ed72aab8552d9d8a8f2c_0(byte[] a_data, out byte[] a_return_data)
        {
            this.Preview2FA_Auth_Success_0( a_data, out a_return_data );
        }

        /// <summary>
        /// Takes no input and returns a string array, which is encoded with append and read back on
        /// the client with readStringArray.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void Preview2FA_Auth_Success_0(byte[] a_data, out byte[] a_return_data)
        {
            string[] l_return;
            byte[] l_in;
            l_return = service.Preview2FA_Auth_Success(  );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads two strings, then delegates to Check2FA_Auth_Status_2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a1ae107afcd1ffa52f691a3c77cfecee7_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.Check2FA_Auth_Status_2( a_data, out a_return_data );
        }

        /// <summary>
        /// Uses the same input order as Preview2FA_Auth_Status_2, reference number then account id,
        /// and replies with one boolean.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void Check2FA_Auth_Status_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_RefNum = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_caccID = obmeno.Binary.Version.readString( a_data , ref l_offset );
            bool l_return;
            byte[] l_in;
            l_return = service.Check2FA_Auth_Status( l_RefNum, l_caccID );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads two strings, then delegates to Validate_2FA_Auth_2.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a15309720ef9e18b44621f7644eb21805_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.Validate_2FA_Auth_2( a_data, out a_return_data );
        }

        /// <summary>
        /// Takes the same two inputs as the status checks but is void: the service is called and an
        /// empty reply is sent.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void Validate_2FA_Auth_2(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_RefNum = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_caccID = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.Validate_2FA_Auth( l_RefNum, l_caccID );
            a_return_data = l_in;
        }

        /// <summary>
        /// There is nothing to read, so a_data is passed straight on.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void abb9e9ae604be05376400ba5420fac534_0(byte[] a_data, out byte[] a_return_data)
        {
            this.purgeExpired_Auth_0( a_data, out a_return_data );
        }

        /// <summary>
        /// No input and no output; each call forwards to service.purgeExpired_Auth and returns an
        /// empty array.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void purgeExpired_Auth_0(byte[] a_data, out byte[] a_return_data)
        {
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.purgeExpired_Auth(  );
            a_return_data = l_in;
        }

        /// <summary>
        /// Used by setSecureServiceImpl to create the forwarding target.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public Login2FAControllerProxy()
        {
        }
    } //end class
} //end namespace
