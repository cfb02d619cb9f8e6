using lib.client;
using lib.json;
using lib.util;
using lib.util.constant;
using lib.util.json;

using mts.connector;

using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Net;
using System.Text;

namespace obmeno.ui.finet
{
    public partial class FinetNewsLogin
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinetNewsLogin()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isValidFinetNewsUser(string a_user)
        {
            return ClientRequest.getInstance().p_ids_userinfo.Contains("|" + (int)e_customer_type.FIRST_RALDEREL_RETAIL + "|");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string getRegistrationUrl(string a_lang, string a_user)
        {
			byte[] key = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER_");
			byte[] iv = Encoding.ASCII.GetBytes("IV_PLACEHOLDER__");

			string encrypted = "";
			using (Rijndael rijAlg = new RijndaelManaged())
			{
				rijAlg.Mode = CipherMode.CBC;
				rijAlg.Padding = PaddingMode.PKCS7;
				rijAlg.FeedbackSize = 128;

				rijAlg.Key = key;
				rijAlg.IV = iv;

				// Create a encrytor to perform the stream transform.
				ICryptoTransform encryptor = rijAlg.CreateEncryptor(rijAlg.Key, rijAlg.IV);

				// Create the streams used for encryption.
				using (MemoryStream msEncrypt = new MemoryStream())
				{

					using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
					using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
					{
						//Write all data to the stream.
						swEncrypt.Write(a_user);
					}
					encrypted = Convert.ToBase64String(msEncrypt.ToArray());
				}

				HttpWebResponse response = null;
				string l_ret_str;
				string url = "http://api.broker.example/api?op=create_token";

				byte[] data = Encoding.ASCII.GetBytes($"param={encrypted}");
				string retrive_data = null;

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new System.Uri(url));           
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				request.ContentLength = data.Length;

				Stream l_stream_write = request.GetRequestStream();
				l_stream_write.Write(data, 0, data.Length);
				l_stream_write.Close();

				using (response = (HttpWebResponse)request.GetResponse())
				using (StreamReader l_reader = new StreamReader(response.GetResponseStream(), System.Text.Encoding.Default))
				{
					l_ret_str = l_reader.ReadToEnd().Trim().ToString();
				}

				if (!string.IsNullOrEmpty(l_ret_str))
				{
					retrive_data = l_ret_str;
				}
				return retrive_data;
			}

		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isUserRegistered(object a_control)
        {
            bool l_is_pwd_empty = string.IsNullOrEmpty(ClientRequest.getInstance().p_first_ralderel_pwd);
            bool l_is_active = (int)e_account_state.ACTIVE == int.Parse(ClientResponse.getInstance().p_data["personal"]["account_state"]);


            if (!(!l_is_pwd_empty && l_is_active))
            {
				// might equals null
				Form view = ControlUtils.get_form(a_control);


				//let the user know, finet login account is inactive
				if (!l_is_active)
                {
                    LibCM.confirm
                        (
                            view,
                            ClientURL.HTTP,
                            CodingText.toASCII("您的示例券商账号尚未开通登陆合作资讯网站所需的登陆账号，请联系示例券商客户经理。"),
                            null,
                            MessageBoxIcon.Warning,
                            MessageBoxButtons.OK,
                            MessageBoxDefaultButton.Button1
                        );

                    return false;
                }


                if (l_is_pwd_empty)
                {
                    MessageBoxButtons l_btn = MessageBoxButtons.OKCancel;

                    if (DemoTestUtils.isUserDemo())
                    {
                        l_btn = MessageBoxButtons.OK;
                    }


                    DialogResult l_dr = LibCM.confirm
                        (
                            view,
                            ClientURL.HTTP,
                            CodingText.toASCII("图例左侧的“如您想前往示例验证系统页面请点击”或者已有界面下的“已有界面”点击进入。如果您还没有用户账户，请联系您的客户经理。"),
                            null,
                            MessageBoxIcon.Warning,
                            l_btn,
                            MessageBoxDefaultButton.Button1
                        );

                    if (DialogResult.OK == l_dr)
                    {
                        string URL = ClientRequest.getInstance().p_finet_server_url + "/wcms/en/login/login_step1?appcode=FWS&id=" + ClientRequest.getInstance().p_user_code + "";
                        openExternalWebBrowser(URL);
                    }
                }
                else
                {
					OrderResponse l_order_response = null;
					ViewMainMTS.chkConnection(ref l_order_response);
				}

				return false;
            }

            return true;
        }
    }
}
