namespace obmeno.pricefeed.Pelvodex.connector
{
    using System.Net;

    /// <summary>
    /// Poll data from URL address
    /// </summary>
    public class FTPDataConnector : DataConnector
    {

        #region Implementation

        /// <summary>
        /// Only the three-argument start is overridden here. The four-argument overload still runs
        /// the base version.
        /// </summary>
        public override void start(string a_connector_id, string a_connection_info, string a_remark)
        {
        }

        public FtpWebResponse getResponse(string a_address, string a_ftp, string a_user, string a_password = "")
        {
            return null;
        }

        /// <summary>
        /// Download the content of this connector's address and write into specified file path
        /// </summary>
        public bool downloadFile(string a_address, string a_path, string a_user, string a_password = "", bool a_zipped = false)
        {
            return true;
        }
        #endregion //Implementation
    }
}
