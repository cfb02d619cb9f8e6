/*
 * Produces the password key used at login. For the sites TEST and TALNOTIA, when the station
 * remark names a single sign-on service, it calls that service over HTTP and returns the key from
 * its XML reply. Everything else goes to the base class. Failures on the sign-on path are thrown
 * to the caller.
 */
namespace obmeno.ui
{
    using lib.convert;
    using lib.info;
    using lib.security;
    using lib.ui.appform;
    using lib.util;
    using obmeno.info;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using System.Windows.Forms;

    public class ViewLogin : UIViewLogin
    {
        private Container components;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewLogin()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            base.SuspendLayout();
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.mainFormClassName = "obmeno.ui.MainForm";
            base.Name = "ViewLogin";
            base.ResumeLayout(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override string getEncryptPassword(string a_site, SecurityServiceBeforeLoginInfo a_login_info, string a_user, string a_pwd)
        {
            if ((a_site == "TEST") || (a_site == "TALNOTIA"))
            {
                // stationRemark holds name/value pairs: sso is the service base and sso_reply the
                // reply address. With no sso entry loginUrl stays null.
                NameValuePairs pairs = new NameValuePairs(a_login_info.stationRemark);
                string url = pairs["sso"];
                string replyUrl = pairs["sso_reply"];
                string loginUrl = null;
                if (!Library.isEmpty(url))
                {
                    // The placeholders in the query and in the encoded ReturnURL are all left for
                    // the template step below.
                    loginUrl = url + "/sso/ssologin?account={user}&passwd={pwd}&ReturnURL=" + HttpUtility.UrlEncode(replyUrl) + "%2fmts.web%2fSSOReply.aspx%3fsite%3d{site}%26user%3d{user}%26time%3d{time}%26login_key%3d{login_key}";
                }
                if (!Library.isEmpty(loginUrl))
                {
                    this.debugOut("sso login url = " + loginUrl, new object[0]);
                    string time = a_login_info.createTime;
                    string user = a_user;
                    string site = a_site;
                    // login_key binds site, user and the server's createTime. For example, site
                    // TEST, user u1 and time t give Library.hashString's MD5 of "TEST:u1:t".
                    string hashString = Library.hashString("MD5", site + ":" + user + ":" + time);
                    MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
                    byte[] bytes = Encoding.UTF8.GetBytes(a_pwd);
                    // The typed password is not put in the URL; its UTF-8 bytes are MD5 hashed and
                    // sent as hex in passwd.
                    byte[] passwordHash = provider.ComputeHash(bytes);
                    provider.Clear();
                    string loginKey = Library.toHexaDecimalString(passwordHash);
                    System.Collections.IDictionary values = new System.Collections.Hashtable();
                    values["site"] = HttpUtility.UrlEncode(site);
                    values["user"] = HttpUtility.UrlEncode(user);
                    values["pwd"] = HttpUtility.UrlEncode(loginKey);
                    values["time"] = HttpUtility.UrlEncode(time);
                    values["login_key"] = HttpUtility.UrlEncode(hashString);
                    loginUrl = TemplateConvertor.convertTemplate(loginUrl, values);
                    WebRequest request = WebRequest.Create(loginUrl);
                    // The reply body is read as XML into SSOResponse. A null result or a non-empty
                    // errorMsg is thrown; otherwise key is returned.
                    string responseXml = new StreamReader(request.GetResponse().GetResponseStream()).ReadToEnd();
                    SSOResponse response = (SSOResponse) Library.readObjectFromXml(responseXml, typeof(SSOResponse), null);
                    if (response == null)
                    {
                        throw new Exception("Invalid SSO Response");
                    }
                    if (!Library.isEmpty(response.errorMsg))
                    {
                        throw new Exception(response.errorMsg);
                    }
                    return response.key;
                }
            }
            // Other sites, and those without an sso entry, use the base class's password handling.
            return base.getEncryptPassword(a_site, a_login_info, a_user, a_pwd);
        }
    }
}
