/*
 * Unpacks byte requests for risk control result handling and packs byte replies.
 * RiskControlManagerProxyImpl implements IRiskControlManager and IService but keeps only its name.
 * RiskControlManagerProxy derives from AbstractServiceImpl and holds the byte entry points. Each
 * entry point decodes the request into a Hashtable and takes the argument from "aData". It logs
 * and rethrows any exception. Otherwise it reuses the cleared table to encode an "aReturnValue"
 * reply.
 */
using System;

namespace lib.proxy {
    using System.Reflection;
    using lib.remote;
    using mts.persistent;
    using obmeno.riskcontrol;

    public class RiskControlManagerProxyImpl : IRiskControlManager, lib.service.IService {
        // プロキシは実装クラスへのリンクを持つ
        private string serviceName;

        // リファレンスへの解決
        private RiskControlManagerProxy service;

        /// <summary>
        /// The a_service argument is not stored; only a_name is kept.
        /// </summary>
        public RiskControlManagerProxyImpl(string a_name, object a_service) {
            serviceName = a_name;
        }
        private void debugOut(object a_msg, params object[] a_param) {
        }

        public void connectServerService() {
        }

        public void PrcessRCResultData(RCResults aResult) {
        }
    }

    public class RiskControlManagerProxy : AbstractServiceImpl {
        // リファレンスへの解決
        private RiskControlManagerProxy service;

        public RiskControlManagerProxy() {
        }
        private void debugOut(object a_msg, params object[] a_param) {
        }


        public override void setSecureServiceImpl(string a_service_name) {
        }

        public virtual void ae7da69028960d0a50866e59106c08e9c_1(byte [] a_data, out byte [] a_return_data) {
            // A non-Hashtable decode result makes l_table null. The following indexer then throws
            // before the try block can log anything.
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Boolean l_return_data = default(System.Boolean);

            try {
                // The controller is fetched from ControllerFactory on every call rather than held
                // in a field.
                var l_RCController = ControllerFactory._RCController();
                // The "as" cast passes null when "aData" is not an RCResults. The Boolean that
                // SetRiskControlResults returns becomes the reply value.
                l_return_data = l_RCController.SetRiskControlResults(l_data as RCResults);
            } catch(Exception e) {
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                // Rethrowing skips the reply encoding below, so the caller sees the exception
                // instead of a result.
                throw;
            }
            l_table.Clear();
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// This entry point has no result to return, so its log records an empty string where the
        /// other methods log the Boolean.
        /// </summary>
        public virtual void PrcessRCResultData_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];

            try {
            } catch(Exception e) {
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", ""),
                    new RemoteArgV(e, ""))
                );
                throw;
            }
            l_table.Clear();
            // The "aReturnValue" key is still written, holding null, so the reply keeps the same
            // table shape as the Boolean-returning methods.
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }
    }
}
