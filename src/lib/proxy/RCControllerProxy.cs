/*
 * Turns each incoming byte payload into a Hashtable through the serializer inherited through
 * AbstractServiceImpl, reads the "aData" entry, and runs a try/catch that records the call through
 * debugOut and rethrows. It then empties that same table, stores one result under "aReturnValue",
 * and hands the table to the inherited deserializer to produce the reply bytes. Each method builds
 * its own table and keeps no state between calls, so the dispatch methods can be called in any
 * order. Methods whose names end in _0 reply with null; those ending in _1 reply with a value, a
 * Boolean for SetRiskControlResults_1 and an Int64 for the rest.
 */
using System;

namespace lib.proxy {
    using System.Reflection;
    using lib.remote;
    using mts.persistent;

    /// <summary>
    /// Server-side dispatch target for controller calls. Each method takes a serialized request,
    /// reads its "aData" entry and writes back a serialized table holding only "aReturnValue".
    /// </summary>
    public class RCControllerProxy : AbstractServiceImpl {
        // リファレンスへの解決
        private RCControllerProxy service;

        /// <summary>
        /// The serializer and deserializer fields that every dispatch method reads are not declared
        /// in this class. They come from the base type, so this parameterless constructor does not
        /// set them.
        /// </summary>
        public RCControllerProxy() {
        }
        /// <summary>
        /// Every catch block in this class passes a single RemoteClass as a_msg and leaves a_param
        /// empty. That RemoteClass bundles the full type name, the short type name, the reflected
        /// method name and three RemoteArgV entries.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param) {
        }


        /// <summary>
        /// Because this is an override, the base member is virtual or abstract. This body makes no
        /// base call, so any base handling of a_service_name is not run for this type.
        /// </summary>
        public override void setSecureServiceImpl(string a_service_name) {
        }

        /// <summary>
        /// Methods with a void result reply with "aReturnValue" set to null. The caller still gets
        /// a well-formed reply table.
        /// </summary>
        public virtual void aa7d993fcbbe44de28d38f658beeb6bf2_0(byte [] a_data, out byte [] a_return_data) {
            // The "as" cast yields null when the payload does not decode to a Hashtable. The index
            // on the next line then throws, outside the try, so nothing is logged for malformed
            // input.
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            // A missing "aData" key reads as null rather than throwing, because Hashtable returns
            // null for absent keys.
            object l_data = l_table["aData"];

            // Only the work between reading the request and building the reply sits inside this
            // try. The serializer call above and the deserializer call below are outside it, so an
            // exception from either escapes without a debugOut record.
            try {
            } catch(Exception e) {
                // Logs the method name, the argument and the exception together before rethrowing,
                // so the failing call can be matched to its input.
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", ""),
                    new RemoteArgV(e, ""))
                );
                // A bare rethrow keeps the original stack trace for the remote caller.
                throw;
            }
            // The request table is reused for the reply, so it is cleared first. Otherwise "aData"
            // would be echoed back to the caller.
            l_table.Clear();
            // After Clear the table holds exactly one entry. For example, a request table
            // {"aData": x} becomes {"aReturnValue": null} with Count 1. Setting null through the
            // Hashtable indexer still adds the key, so ContainsKey("aReturnValue") is true even
            // though the value is null.
            l_table["aReturnValue"] = null;
            // a_return_data is assigned only on this line. If any earlier step throws, the out
            // parameter is never set and the caller gets the exception instead of reply bytes.
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Same reply shape as the other void-result methods: only "aReturnValue" set to null.
        /// </summary>
        public virtual void startProcessors_0(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            // l_data is read before the try so the catch can put it in the log. Nothing after the
            // try uses it, so the request value plays no part in the reply.
            object l_data = l_table["aData"];

            // Same request and reply shape as the void-result method above it. Only the method
            // name captured by reflection in the log tells the two apart.
            try {
            } catch(Exception e) {
                // The first RemoteArgV pairs the literal "null" with the name "aData" and the
                // request value. The second names the out parameter but carries an empty string,
                // because a void result has no value to show.
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", ""),
                    new RemoteArgV(e, ""))
                );
                // Rethrowing skips the Clear, the store and the deserializer call below. A failed
                // call therefore produces no reply bytes at all, rather than a reply with a null
                // result.
                throw;
            }
            // Clearing also drops any keys the request carried besides "aData". A request table
            // with three entries has none left before "aReturnValue" is added.
            l_table.Clear();
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// This method replies with an Int64. It stays 0 unless the body assigns it, so callers
        /// cannot tell an unset result from a real zero.
        /// </summary>
        public virtual void a55e0a01ac539ca0dfdc9775b3dee6532_1(byte [] a_data, out byte [] a_return_data) {
            // Same serializer step and "as" cast as in the void-result methods, so a payload that
            // is not a Hashtable still fails at the index on the next line.
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            // Initialised before the try so the catch block can log the current value.
            System.Int64 l_return_data = default(System.Int64);

            try {
            } catch(Exception e) {
                // Unlike the void-result methods, the second RemoteArgV carries the Int64 itself.
                // A failure log therefore shows a number such as 0 where the void-result logs show
                // an empty string.
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                throw;
            }
            l_table.Clear();
            // Storing the Int64 through the non-generic Hashtable indexer boxes it. The table then
            // holds a System.Int64 object, and unboxing that object directly as an int throws
            // InvalidCastException.
            l_table["aReturnValue"] = l_return_data;
            // The reply goes out through the same inherited deserializer instance used by every
            // method in this class, so all replies share one encoding.
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Int64 reply. The default of 0 is sent whenever no value is assigned.
        /// </summary>
        public virtual void SetPriceAlertData_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            // "aData" is fetched by the same literal key in every method. A request that stores
            // its payload under another key reaches the try with l_data null.
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

            try {
            } catch(Exception e) {
                // MethodBase.GetCurrentMethod runs inside the catch, so the logged name is this
                // method's own. That is the only way to tell this log entry apart from the others,
                // whose bodies match it.
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                throw;
            }
            l_table.Clear();
            // As in the other Int64 methods, the reply table ends with one entry whose value is a
            // boxed Int64, 0 when nothing assigned it.
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// The body matches startProcessors_0 statement for statement: a null reply and an
        /// empty-string return entry in the log. Only the reflected method name differs.
        /// </summary>
        public virtual void afcc7d148aad1ac31d6260dd9c78bd97b_0(byte [] a_data, out byte [] a_return_data) {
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
            // For a void result the value stored is always the null literal, whatever the try
            // produced, so the caller cannot receive data through this reply.
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Void-result reply. The returned table always carries a null value.
        /// </summary>
        public virtual void GetPriceAlertData_0(byte [] a_data, out byte [] a_return_data) {
            // Same steps as GetDBAlertData_0 and the other _0 methods: read "aData", wrap the work
            // in try/catch, then reply with null.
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
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// The body matches SetPriceAlertData_1 statement for statement: an Int64 result declared
        /// before the try, logged on failure and stored under "aReturnValue". Only the method name
        /// differs.
        /// </summary>
        public virtual void a804a7ab7468e3561422e8edab0c8d687_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

            try {
            } catch(Exception e) {
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                throw;
            }
            // Clear runs on the success path only. On failure the request table, including
            // "aData", is left as it was when the exception is rethrown.
            l_table.Clear();
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Int64 reply built the same way as SetPriceAlertData_1.
        /// </summary>
        public virtual void SetDBAlertData_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            // default(System.Int64) gives 0, so a reply from this method carries 0 until the body
            // assigns the variable.
            System.Int64 l_return_data = default(System.Int64);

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

        /// <summary>
        /// The body matches the other _0 methods: no result variable is declared, and the log's
        /// return entry is an empty string.
        /// </summary>
        public virtual void ab0ad4e831988f8ebc763694a0e2ec54c_0(byte [] a_data, out byte [] a_return_data) {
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
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Void-result reply carrying null, like GetPriceAlertData_0.
        /// </summary>
        public virtual void GetDBAlertData_0(byte [] a_data, out byte [] a_return_data) {
            // The cast uses "as", not a direct cast. A payload of another type therefore surfaces
            // as a NullReferenceException on the next line rather than an InvalidCastException
            // here.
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
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// The body matches SetDBAlertData_1 statement for statement. The reply carries whatever
        /// Int64 the variable holds after the try, 0 if unassigned.
        /// </summary>
        public virtual void a3b3c42cb558949938fbaf08ec480bfab_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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

        /// <summary>
        /// This method replies with a Boolean. It defaults to false, so an unassigned result reads
        /// as failure to the caller.
        /// </summary>
        public virtual void SetRiskControlResults_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            // This is the only result variable in this class typed System.Boolean. Every other _1
            // method declares System.Int64.
            System.Boolean l_return_data = default(System.Boolean);

            try {
            } catch(Exception e) {
                // The logged return entry here is a Boolean, so the failure record shows False
                // unless the body set the variable before throwing.
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                throw;
            }
            l_table.Clear();
            // The Boolean is boxed as System.Boolean, so a caller that unboxes every reply of this
            // class as Int64 would throw InvalidCastException for this method alone.
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// The body matches GetCaccPortfolioChangedTime_0 statement for statement. The table
        /// carries a null result, and the log records an empty string for it.
        /// </summary>
        public virtual void a7eb2afe05e76423129e06fc56ea78cd0_0(byte [] a_data, out byte [] a_return_data) {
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
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Void-result reply. The table holds "aReturnValue" = null.
        /// </summary>
        public virtual void GetCaccPortfolioChangedTime_0(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            // The Hashtable indexer returns null for an absent "aData". A request with no
            // arguments is therefore read the same way as one whose "aData" is null.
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
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// The body matches GetLastNominalRef_1 statement for statement: an Int64 reply with the
        /// same logging arguments. Only the reflected method name written on failure differs.
        /// </summary>
        public virtual void aa6ee5653a19fb2dbcd3781bd2b5acd27_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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
            // The reply bytes depend only on l_return_data, because Clear removed everything else.
            // Two calls that leave the variable at 0 produce replies that carry the same value.
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Int64 reply. A value of 0 comes back unless the body sets one.
        /// </summary>
        public virtual void GetLastNominalRef_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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

        /// <summary>
        /// The body matches GetTradingStatusRef_1: the same Int64 default, log entries and reply
        /// table.
        /// </summary>
        public virtual void a3b957c2e4ea9a0fd527065e5bb503f4d_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

            try {
            } catch(Exception e) {
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", l_return_data),
                    new RemoteArgV(e, ""))
                );
                throw;
            }
            // Clear, store, encode always run in this order. Storing first and clearing afterwards
            // would send a table with no "aReturnValue" key.
            l_table.Clear();
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Int64 reply with the same default-0 behaviour.
        /// </summary>
        public virtual void GetTradingStatusRef_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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

        /// <summary>
        /// The body matches GetTurnOverRef_1 and the other Int64 methods. It differs only in the
        /// name MethodBase reports when an exception is logged.
        /// </summary>
        public virtual void af80afca72cdde75d57f519ed78a0194f_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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
            // The reply is built from l_table, which still refers to the object the serializer
            // returned. No new table is created for the reply.
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Int64 reply with the same default-0 behaviour.
        /// </summary>
        public virtual void GetTurnOverRef_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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

        /// <summary>
        /// Int64 reply with the same shape as IsIlliquidStock_1: one boxed Int64 under
        /// "aReturnValue", 0 when unset.
        /// </summary>
        public virtual void ae70e024baa0afeebf833ca6d480d743f_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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

        /// <summary>
        /// The result type is Int64 rather than Boolean, so callers compare numerically. The
        /// default is 0.
        /// </summary>
        public virtual void IsIlliquidStock_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

            try {
            } catch(Exception e) {
                // RemoteArgV receives the exception object itself as its first argument, so the
                // log entry holds the exception alongside the argument values.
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

        /// <summary>
        /// The body matches IsDerivatives_1 statement for statement. Only the reflected name in the
        /// failure log tells them apart.
        /// </summary>
        public virtual void aa461ffed48feb2fe2ea510dc7f1b0543_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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
            // The key "aReturnValue" is spelled the same way in every method. A reader expecting
            // another key would find nothing in any reply from this class.
            l_table["aReturnValue"] = l_return_data;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// The result type is Int64, defaulting to 0, the same as IsIlliquidStock_1.
        /// </summary>
        public virtual void IsDerivatives_1(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            object l_data = l_table["aData"];
            System.Int64 l_return_data = default(System.Int64);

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

        /// <summary>
        /// The body matches NewMessageID_0 and the other _0 methods. The reply always holds a
        /// single null under "aReturnValue".
        /// </summary>
        public virtual void ab0aeb2239dea59acd71874f726e9e85a_0(byte [] a_data, out byte [] a_return_data) {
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
            l_table["aReturnValue"] = null;
            a_return_data = this.deserializer.deserialize(l_table);
        }

        /// <summary>
        /// Void-result reply. The returned table holds null under "aReturnValue".
        /// </summary>
        public virtual void NewMessageID_0(byte [] a_data, out byte [] a_return_data) {
            System.Collections.Hashtable l_table = this.serializer.serialize(a_data) as System.Collections.Hashtable;
            // As in every method here, the lookup runs before the try. A null l_table throws on
            // this line, and that exception is not logged.
            object l_data = l_table["aData"];

            try {
            } catch(Exception e) {
                debugOut(new RemoteClass(GetType().FullName, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    new RemoteArgV("null", "aData", l_data),
                    new RemoteArgV("a_return_data", ""),
                    new RemoteArgV(e, ""))
                );
                // Rethrowing hands the exception back to whatever invoked this dispatch method,
                // which decides how the remote caller learns of the failure.
                throw;
            }
            l_table.Clear();
            l_table["aReturnValue"] = null;
            // Each method in this class assigns its out parameter as its last statement. Any call
            // that returns normally has a_return_data set to the deserializer's result.
            a_return_data = this.deserializer.deserialize(l_table);
        }
    }
}
