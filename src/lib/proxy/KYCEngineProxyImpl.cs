using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Data.SqlClient;
using lib.util;
using obmeno.order;

namespace lib.proxy
{
    /// <summary>
    /// Proxy implementation class
    /// </summary>
    public class KYCEngineProxyImpl : IKYCEngine, lib.service.IService
    {
        /// <summary>
        /// Field is declared but the constructor never assigns it, so it stays null for the life of
        /// the instance.
        /// </summary>
        private string serviceName;

        /// <summary>
        /// Service implementation
        /// </summary>
        private KYCEngineProxy service;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="a_name">Proxy object name</param>
        /// <param name="a_service">Proxy service instance</param>
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public KYCEngineProxyImpl(string a_name, object a_service) 
        {
        }

        /// <summary>
        /// Debug output
        /// </summary>
        /// <param name="a_msg">Message to output on debug console</param>
        /// <param name="a_param">Additional message parameters</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        /// <summary>
        /// Connect service
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 
                public void connectServerService()
                {
        }
    
        /// <summary>
        ///  ValidateKYCUser
        /// </summary>
    
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public System.Data.DataTable ValidateKYCUser(System.String client_id, System.String client_secret)
        {
            // Always returns null rather than a DataTable, so callers get no rows and must handle
            // null, not an empty table.
            return null;
        }

        /// <summary>
        ///  AddKYCAPIHistory
        /// </summary>
        /// <returns>(None)</returns>
    
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void AddKYCAPIHistory(obmeno.order.KYCAPIHistory apiHis)
        {
        }

        /// <summary>
        ///  GetTokenFromDB
        /// </summary>
    
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public System.Data.DataTable GetTokenFromDB(System.String token_code)
        {
            // Returns null for every token code; a caller that indexes Rows without a null check
            // will throw NullReferenceException.
            return null;
        }

        /// <summary>
        ///  UpdateTokenFromDB
        /// </summary>
        /// <returns>(None)</returns>
    
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public void UpdateTokenFromDB(obmeno.order.Token token)
        {
        }

        /// <summary>
        ///  GetClientBySiteCode
        /// </summary>
    
        [MethodImpl(MethodImplOptions.NoInlining)] 
        public System.Data.DataTable GetClientBySiteCode(System.String site_code)
        {
            // Always null regardless of site_code, so no client is ever found through this proxy
            // as shown.
            return null;
        }
    
    }

}
