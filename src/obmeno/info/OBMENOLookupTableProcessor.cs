/*
 * Overrides both forms of processLookupTable, with and without a language, as empty methods, so
 * each table is left as passed; debugOut logs a debug message through Logger.
 */
using lib;
using lib.info;
using lib.util;
using System.Data;

namespace obmeno.info
{
    public class OBMENOLookupTableProcessor : LookupTableProcesser
    {
        public override void processLookupTable(string a_lookup_key, DataTable a_table)
        {

        }

        public override void processLookupTable(string a_language, string a_lookup_key, DataTable a_table)
        {

        }

        void debugOut(object a_msg, params object[] a_param)
        {
            Logger.logDebug(LogUtil.getDebugMsg(this, a_msg, a_param));
        }

    }
}
