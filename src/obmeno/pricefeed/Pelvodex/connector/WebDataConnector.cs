/*
 * Declares a DataConnector subclass that overrides start, offers a processWebRequest method taking
 * a URL string and returning a string, and has a public parameterless constructor.
 */
using lib.util;
using lib.web;

namespace obmeno.pricefeed.Pelvodex.connector  
{
    public class WebDataConnector : DataConnector
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void start(string a_connector_id, string a_connection_info, string a_remark)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string processWebRequest(string a_url)
        {
            return null;
        }

        /// <summary>
        /// A public parameterless constructor allows Activator.CreateInstance(Type) to build this
        /// connector from its type alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WebDataConnector()
        {
        }
    }
}
