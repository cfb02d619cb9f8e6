/*
 * Unpacks byte requests for a risk alert service and packs byte replies. RiskAlertServiceProxyImpl
 * implements IRiskAlertService and IService but only keeps the name it was built with.
 * RiskAlertServiceProxy derives from AbstractServiceImpl and holds the byte-level entry points.
 * Each entry point decodes the request into a Hashtable and reads its argument under "aData". It
 * then returns a Boolean under "aReturnValue", encoded through the inherited deserializer.
 */
using System;

namespace lib.proxy {
    using System.Reflection;
    using lib.remote;
    using mts.persistent;
    using obmeno.pricefeed;

    public class RiskAlertServiceProxyImpl : IRiskAlertService, lib.service.IService {
        // プロキシは実装クラスへのリンクを持つ
        private string serviceName;

        // リファレンスへの解決
        private RiskAlertServiceProxy service;

        /// <summary>
        /// The a_service argument is not stored; only a_name is kept.
        /// </summary>
        public RiskAlertServiceProxyImpl(string a_name, object a_service) {
            serviceName = a_name;
        }
        private void debugOut(object a_msg, params object[] a_param) {
        }

        public void connectServerService() {
        }

        public void ValidatePriceQuote(PriceQuoteData a_data) {
        }
    }

    public class RiskAlertServiceProxy : AbstractServiceImpl {
        // リファレンスへの解決
        private RiskAlertServiceProxy service;

        public RiskAlertServiceProxy() {
        }
        private void debugOut(object a_msg, params object[] a_param) {
        }


        public override void setSecureServiceImpl(string a_service_name) {
        }

        /// <summary>
        /// The decoded request is cast with "as", so a non-Hashtable result leaves l_table null.
        /// The indexer then throws a NullReferenceException outside the try, and that failure is
        /// not logged.
        /// </summary>
        public virtual void a3e1f021ac61bcc38639ca5bc814d2870_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Boolean l_return_data = default(System.Boolean);

            try {
            } catch(Exception e) {
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                // A bare throw keeps the original stack trace, so the exception reaches the caller
                // and no reply bytes are built.
                throw;
            }
            // The request table is cleared and reused for the reply, so the incoming "aData" entry
            // is not sent back.
            l_table.Clear();
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Takes "aData" in and gives a Boolean under "aReturnValue" out, the same shape as the
        /// method above.
        /// </summary>
        public virtual void ValidatePriceQuote_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Boolean l_return_data = default(System.Boolean);

            try {
            } catch(Exception e) {
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                throw;
            }
            l_table.Clear();
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }
    }
}
