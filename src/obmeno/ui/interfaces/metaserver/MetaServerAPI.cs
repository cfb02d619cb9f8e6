using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using lib.util;


namespace obmeno.ui.interfaces.metaserver
{
    public class MetaServerAPI
    {
        [DllImport("wrsthnk.dll")]
        public static extern Int32 StartServer(IntPtr m_hWnd, out Int32 errorCode);

        [DllImport("wrsthnk.dll")]
        public static extern Int32 StopServer(out Int32 errorCode);

        [DllImport("wrsthnk.dll")]
        public static extern Int32 SendTrade(string ticker, Int32 trade, Int32 openPrice, Int32 highPrice, Int32 lowPrice,
                                             Int32 change, Int32 prevClose, Int32 baseP, Int32 tvolume, Int32 cvolume,
                                             UInt16 year, UInt16 month, UInt16 day, UInt16 hour, UInt16 minute, UInt16 second,
                                             out Int32 errorCode);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getMessage(Int32 a_err_code)
        {
            string l_err_msg = "Reserved Error Code";

            switch (a_err_code)
            {
                case MetaServerConstants.MEM_FILECREATINGERROR:
                    l_err_msg = "MEM_FILECREATINGERROR";
                    break;

                case MetaServerConstants.MEM_FILECLOSINGERROR:
                    l_err_msg = "MEM_FILECLOSINGERROR";
                    break;

                case MetaServerConstants.WRS_ALREADYRUNNING:
                    l_err_msg = "WRS_ALREADYRUNNING";
                    break;

                case MetaServerConstants.WRS_ANOTHERINSTANCERUNNING:
                    l_err_msg = "WRS_ANOTHERINSTANCERUNNING";
                    break;

                case MetaServerConstants.WRS_SERVERSTARTINGERROR:
                    l_err_msg = "WRS_SERVERSTARTINGERROR";
                    break;

                case MetaServerConstants.WRS_SERVERBLOCKED:
                    l_err_msg = "WRS_SERVERBLOCKED";
                    break;

                case MetaServerConstants.WRS_THREADNOTRESPONDED:
                    l_err_msg = "WRS_THREADNOTRESPONDED";
                    break;

                case MetaServerConstants.WRS_WRITE_RECORDREJECTED:
                    l_err_msg = "WRS_WRITE_RECORDREJECTED";
                    break;

                case MetaServerConstants.WRS_WRITE_SERVERNOTRUNNING:
                    l_err_msg = "WRS_WRITE_SERVERNOTRUNNING";
                    break;

                case MetaServerConstants.WRS_WRITE_ZEROCHANGESMASK:
                    l_err_msg = "WRS_WRITE_ZEROCHANGESMASK";
                    break;

                default:
                    break;
            }

            return l_err_msg;
        }
    }
}
