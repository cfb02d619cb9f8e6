using lib.info;
using lib.util;

namespace obmeno.info
{
    /// <summary>
    /// Settings common to all clients: the server's ports and keys, and the web host.
    /// </summary>
    public class MTSCommonClientSetting
    {
        public MTSClientServerSetting ServerSetting = new MTSClientServerSetting();
        public MTSHostSetting HostInfo = new MTSHostSetting();

        public class MTSHostSetting
        {
            public string urlWeb = ClientInfo.getSetting("UrlWeb");
        }
    }
}
