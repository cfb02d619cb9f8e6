/*
 * Handles remote calls for the KYC engine by turning byte buffers into engine calls and back. Each
 * named handler decodes a_data into an ArrayMessage, reads its positional arguments by index,
 * calls the shared KYCEngine.getInstance() singleton, and encodes the reply as another
 * ArrayMessage. Handlers whose engine call yields a DataTable wrap it in a DataTableMessage as the
 * reply's single element. Handlers for void engine calls reply with an encoded empty array. The
 * hex-named handlers only set the reply to null.
 */
using lib.log;
using lib.exception;
using lib.util;
using lib.message;
using obmeno.order;
using System;
using System.Data;

namespace lib.proxy
{
        /// <summary>
        /// Service implementation
        /// </summary>
        public class KYCEngineProxy : lib.remote.AbstractServiceImpl
        {
                /// <summary>
                /// Service implementation
                /// </summary>
                private KYCEngineProxy service;

                /// <summary>
                /// Debug output
                /// </summary>
                /// <param name="a_msg">Message to output on debug console</param>
                /// <param name="a_param">Additional message parameters</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                private void debugOut(object a_msg, params object[] a_param)
                {
                }

                /// <summary>
                /// Initialize service
                /// </summary>
                /// <param name="a_service_name">Service name</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override void setSecureServiceImpl(string a_service_name)
                {
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public virtual void a52e5a7f8f1d2be20be2d2e3e9c8a42ff_2(byte[] a_data, out byte[] a_return_data)
                {
                        // Only the out parameter is assigned; a_data is never read, so the caller
                        // receives a null reply instead of an encoded array.
                        a_return_data = null;
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void ValidateKYCUser_2(byte[] a_data, out byte[] a_return_data)
                {
                        // The argument array must be filled by initFromBuffer before any getValue
                        // call, because its slots come only from the decoded buffer.
                        ArrayMessage sargs = new ArrayMessage();
                        sargs.initFromBuffer(a_data);
                        // Arguments are positional: slot 0 is the client id and slot 1 the client
                        // secret, so the caller must encode them in that order. A slot that holds
                        // something other than a StringMessage throws InvalidCastException before
                        // the engine is reached.
                        System.String param_client_id = ((lib.message.StringMessage) sargs.getValue(0)).getValue();
                        System.String param_client_secret = ((lib.message.StringMessage) sargs.getValue(1)).getValue();
                        // The engine result is held as object and cast back to DataTable two lines
                        // later. Casting a null reference succeeds, so a null result from the
                        // engine reaches setValue unchanged.
                        System.Object _ret = (System.Object) KYCEngine.getInstance().ValidateKYCUser(param_client_id, param_client_secret);
                        DataTableMessage retVal_ret = new DataTableMessage();
                        retVal_ret.setValue((DataTable) _ret);
                        // The reply uses the same array shape as the arguments and holds the
                        // result as its only element, at index 0.
                        ArrayMessage rargs = new ArrayMessage();
                        rargs.addValue((lib.message.IMarshalableMessage) retVal_ret);
                        // getData encodes the reply array into the bytes returned through the out
                        // parameter.
                        a_return_data = rargs.getData();
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public virtual void aac05d3c15b112a4f3e9d84c6e7b79094_1(byte[] a_data, out byte[] a_return_data)
                {
                        // Like the other hex-named handlers, this ignores its input and returns a
                        // null reply.
                        a_return_data = null;
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void AddKYCAPIHistory_1(byte[] a_data, out byte[] a_return_data)
                {
                        // The buffer is decoded first so that slot 0 can be read from it.
                        ArrayMessage sargs = new ArrayMessage();
                        sargs.initFromBuffer(a_data);
                        // The generic getValue deserializes slot 0 as KYCAPIHistory; slot 0 must
                        // hold an ObjectMessage or the cast throws before the engine is called.
                        obmeno.order.KYCAPIHistory param_apiHis = ((lib.message.ObjectMessage) sargs.getValue(0)).getValue<obmeno.order.KYCAPIHistory>();
                        // The engine call returns nothing, so no result has to be marshalled back.
                        KYCEngine.getInstance().AddKYCAPIHistory(param_apiHis);
                        // An empty array is still encoded, so callers of a void operation get a
                        // valid empty reply rather than null, unlike the hex-named handlers.
                        ArrayMessage rargs = new ArrayMessage();
                        a_return_data = rargs.getData();
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public virtual void a0a3089cd7aeba8d03732cc1b8c8cdddc_1(byte[] a_data, out byte[] a_return_data)
                {
                        // Returns a null reply without decoding the arguments.
                        a_return_data = null;
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void GetTokenFromDB_1(byte[] a_data, out byte[] a_return_data)
                {
                        // Decoding must come before the token code is read from slot 0.
                        ArrayMessage sargs = new ArrayMessage();
                        sargs.initFromBuffer(a_data);
                        // Only one argument is expected; slots after index 0 are never read.
                        System.String param_token_code = ((lib.message.StringMessage) sargs.getValue(0)).getValue();
                        // The DataTable comes back through an object reference and is cast again
                        // before wrapping; a null result passes the cast.
                        System.Object _ret = (System.Object) KYCEngine.getInstance().GetTokenFromDB(param_token_code);
                        // DataTableMessage is the marshalable wrapper that lets the table travel
                        // inside the reply array.
                        DataTableMessage retVal_ret = new DataTableMessage();
                        retVal_ret.setValue((DataTable) _ret);
                        ArrayMessage rargs = new ArrayMessage();
                        rargs.addValue((lib.message.IMarshalableMessage) retVal_ret);
                        // The encoded reply holds a single element at index 0, the wrapped table.
                        a_return_data = rargs.getData();
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public virtual void a77aba9c85cfd2c2d9caf8912794d42b1_1(byte[] a_data, out byte[] a_return_data)
                {
                        // Sets a null reply and reads no arguments.
                        a_return_data = null;
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void UpdateTokenFromDB_1(byte[] a_data, out byte[] a_return_data)
                {
                        // The argument buffer must be decoded before the token object can be read
                        // from slot 0.
                        ArrayMessage sargs = new ArrayMessage();
                        sargs.initFromBuffer(a_data);
                        // Deserialized as obmeno.order.Token; a different serialized type fails
                        // at this point before the engine is called.
                        obmeno.order.Token param_token = ((lib.message.ObjectMessage) sargs.getValue(0)).getValue<obmeno.order.Token>();
                        // If the engine throws, the exception leaves this method before
                        // a_return_data is assigned, so no encoded reply is produced.
                        KYCEngine.getInstance().UpdateTokenFromDB(param_token);
                        // As with AddKYCAPIHistory_1, a void engine call still replies with an
                        // encoded empty array.
                        ArrayMessage rargs = new ArrayMessage();
                        a_return_data = rargs.getData();
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public virtual void ac730d0aa6d9468113113d859f5dc2781_1(byte[] a_data, out byte[] a_return_data)
                {
                        // Returns a null reply regardless of a_data.
                        a_return_data = null;
                }

                /// <summary>
                /// Method implementation
                /// </summary>
                /// <param name="a_data">Marshalled method arguments</param>
                /// <param name="a_return_data">Marshalled return data</param>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void GetClientBySiteCode_1(byte[] a_data, out byte[] a_return_data)
                {
                        // The site code argument is taken from slot 0 of the decoded buffer.
                        ArrayMessage sargs = new ArrayMessage();
                        sargs.initFromBuffer(a_data);
                        // A non-StringMessage in slot 0 throws InvalidCastException here, before
                        // the engine lookup runs.
                        System.String param_site = ((lib.message.StringMessage) sargs.getValue(0)).getValue();
                        // The engine result is kept as object and cast back to DataTable below,
                        // the same round trip used by the other table-returning handlers.
                        System.Object _ret = (System.Object) KYCEngine.getInstance().GetClientBySiteCode(param_site);
                        DataTableMessage retVal_ret = new DataTableMessage();
                        retVal_ret.setValue((DataTable) _ret);
                        // The wrapped table becomes the only element of the reply array.
                        ArrayMessage rargs = new ArrayMessage();
                        rargs.addValue((lib.message.IMarshalableMessage) retVal_ret);
                        // The encoded bytes become the handler's reply through the out parameter.
                        a_return_data = rargs.getData();
                }

                /// <summary>
                /// Constructor
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public KYCEngineProxy()
                {
                }
        }
}
