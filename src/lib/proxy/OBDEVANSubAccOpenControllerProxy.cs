/*
 * Receiving side for the sub-account opening controller. setSecureServiceImpl builds the service
 * object from the inherited instance and registers this type's own public methods, after which
 * each named method decodes its strings from offset 0 and calls the matching service operation.
 * String results are encoded as the single reply field, and void operations reply with an empty
 * array. Overloads are kept apart by the trailing argument count, as in openSubAcct_3 and
 * openSubAcct_4, and their a-prefixed stubs share one stem, ending in _3 and _4.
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
    public partial class OBDEVANSubAccOpenControllerProxy : lib.remote.AbstractServiceImpl
    {
        /// <summary>
        /// Forwarding target, set in setSecureServiceImpl.
        /// </summary>
        private  OBDEVANSubAccOpenControllerProxy service;

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void debugOut(object a_msg, params object[] a_param)
        {
            String msg = a_msg.ToString();
            Console.WriteLine("[" + this.GetType().ToString() + " : " + DateTime.Now.ToString() + "] - " + ( ( a_param == null || a_param.Length == 0 ) ? msg : String.Format( msg, a_param ) ) );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void setSecureServiceImpl(string a_service_name)
        {
            OBDEVANSubAccOpenControllerProxy tmp, secure_service;

            // Throws InvalidCastException unless the inherited instance is an
            // OBDEVANSubAccOpenControllerProxy.
            tmp = ( OBDEVANSubAccOpenControllerProxy )instance;
            secure_service = new OBDEVANSubAccOpenControllerProxy();
            secure_service.setOBDEVANSubAccOpenControllerProxy_setService(tmp);
            service = secure_service;
            register( a_service_name, MethodInfo.GetCurrentMethod() );
            
            MethodInfo[] methods;

            // Lists the public methods of the new object's runtime type, inherited ones included.
            methods = service.GetType().GetMethods();
            foreach (MethodInfo mi in methods)
            {
                debugOut(mi.DeclaringType.ToString());
                // Only methods declared on this type are registered, which includes both suffixed
                // overload handlers.
                if (mi.DeclaringType == mi.ReflectedType) register(a_service_name, mi);
            }
        } //end method


        /// <summary>
        /// Reads three strings, then hands the buffer to openSubAcct_3.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a5729a837a80aa596407947f936f5cbe5_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.openSubAcct_3( a_data, out a_return_data );
        }

        /// <summary>
        /// Three-argument overload: it decodes main account, currency and English name in that
        /// order and replies with the string from service.openSubAcct.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void openSubAcct_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_main_account = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_ccy = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_english_name = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_return;
            byte[] l_in;
            l_return = service.openSubAcct( l_main_account, l_ccy, l_english_name );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads four strings, then hands the buffer to openSubAcct_4.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a5729a837a80aa596407947f936f5cbe5_4(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.openSubAcct_4( a_data, out a_return_data );
        }

        /// <summary>
        /// Four-argument overload with the client account id in front. Its decode order must match
        /// the client overload that appends client_acc_id first; reading it as the three-argument
        /// layout would shift every field by one.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void openSubAcct_4(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_client_acc_id = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_main_account = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_ccy = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_english_name = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_return;
            byte[] l_in;
            l_return = service.openSubAcct( l_client_acc_id, l_main_account, l_ccy, l_english_name );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads one string, then delegates to writeCustomOSA_1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a8038aa472dcb28a22bfcbb949ba561fc_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.writeCustomOSA_1( a_data, out a_return_data );
        }

        /// <summary>
        /// Decodes the full message string and forwards it; the reply is empty.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void writeCustomOSA_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_full_msg = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.writeCustomOSA( l_full_msg );
            a_return_data = l_in;
        }

        /// <summary>
        /// There is nothing to read, so a_data is passed straight on.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void ac01582c889af57cb66a116e1324d5140_0(byte[] a_data, out byte[] a_return_data)
        {
            this.readOSA_0( a_data, out a_return_data );
        }

        /// <summary>
        /// Takes no input; the string from service.readOSA is the only reply field.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void readOSA_0(byte[] a_data, out byte[] a_return_data)
        {
            string l_return;
            byte[] l_in;
            l_return = service.readOSA(  );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads three strings, then delegates to openSubAcct_Fut_3.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void aa6374dcc66d475b19c73fb469945f857_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.openSubAcct_Fut_3( a_data, out a_return_data );
        }

        /// <summary>
        /// Same layout as openSubAcct_3, but the call goes to service.openSubAcct_Fut.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void openSubAcct_Fut_3(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_main_account = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_ccy = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_english_name = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_return;
            byte[] l_in;
            l_return = service.openSubAcct_Fut( l_main_account, l_ccy, l_english_name );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads four strings, then delegates to openSubAcct_Fut_4.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void aa6374dcc66d475b19c73fb469945f857_4(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.openSubAcct_Fut_4( a_data, out a_return_data );
        }

        /// <summary>
        /// Same layout as openSubAcct_4, client account id first, routed to the four-argument
        /// service.openSubAcct_Fut.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void openSubAcct_Fut_4(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_client_acc_id = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_main_account = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_ccy = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_english_name = obmeno.Binary.Version.readString( a_data , ref l_offset );
            string l_return;
            byte[] l_in;
            l_return = service.openSubAcct_Fut( l_client_acc_id, l_main_account, l_ccy, l_english_name );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Reads one string, then delegates to writeCustomOSA_Fut_1.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a424a4ea06463a329f3a7488c6eb84d46_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            obmeno.Binary.Version.readString( a_data , ref l_offset );
            this.writeCustomOSA_Fut_1( a_data, out a_return_data );
        }

        /// <summary>
        /// Forwards the message string to service.writeCustomOSA_Fut and replies with an empty
        /// array.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void writeCustomOSA_Fut_1(byte[] a_data, out byte[] a_return_data)
        {
            int l_offset = 0;
            string l_full_msg = obmeno.Binary.Version.readString( a_data , ref l_offset );
            byte[] l_in;
            
            l_in = new byte[ 0 ];
            service.writeCustomOSA_Fut( l_full_msg );
            a_return_data = l_in;
        }

        /// <summary>
        /// There is nothing to read, so a_data is passed straight on.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void a9b44131601e70d2434697c256f8f4ebe_0(byte[] a_data, out byte[] a_return_data)
        {
            this.readOSA_Fut_0( a_data, out a_return_data );
        }

        /// <summary>
        /// Takes no input; it replies with the single string from service.readOSA_Fut.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public virtual void readOSA_Fut_0(byte[] a_data, out byte[] a_return_data)
        {
            string l_return;
            byte[] l_in;
            l_return = service.readOSA_Fut(  );
            l_in = new byte[ 0 ];
            l_in = obmeno.Binary.Version.append( l_in, l_return );
            a_return_data = l_in;
        }

        /// <summary>
        /// Used by setSecureServiceImpl to create the forwarding target.
        /// </summary>
        [MethodImpl( MethodImplOptions.NoInlining )]
        public OBDEVANSubAccOpenControllerProxy()
        {
        }
    } //end class
} //end namespace
