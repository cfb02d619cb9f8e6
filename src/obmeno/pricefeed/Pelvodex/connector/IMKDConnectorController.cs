/*
 * Declares a connector contract for FTP and SFTP downloads, web requests and text commands, with
 * FTP responses typed as System.Net's FtpWebResponse. The optional password and zip arguments
 * default to an empty string and false.
 */
using System.Net;
namespace obmeno.pricefeed.Pelvodex.connector
{
    public interface IMKDConnectorController
    {
        FtpWebResponse getFTPResponse(string a_address, string a_ftp, string a_user, string a_password = "");
        bool downloadFTPFile(string a_address, string a_path, string a_user, string a_password = "", bool a_zipped = false);
        string processWebRequest(string a_url);
        void sendTextCommand(string a_message);
        bool downloadSFTPFile(string a_host, string a_address, string a_path, string a_user, string a_password = "", bool a_zipped = false);
        bool checkSFTPDataConnector();
    }
}
