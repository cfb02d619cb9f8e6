using System;
using System.Windows.Forms;
using lib.client;
using lib.client.util;
using System.Security.Cryptography.X509Certificates;
using System.Collections;
using System.Net.Security;
using System.Xml;
using System.Security.Cryptography;
using System.Xml.Schema;
using lib.ui;
using lib.model;
namespace obmeno.ui.client {
    public partial class BSMARTBOC_ERPSubacc {

        #region debug

        /// <summary>
        /// It is static so the static connection utilities in this class can call it without a form
        /// instance.
        /// </summary>
        private static void debugOut(object a_msg, params object[] a_param) {
        }
        #endregion
        
		private class ReadXml {			
			/// <summary>
			/// ConnInfo, Curr and MCode are passed by ref, so the method can hand back new array
			/// and list instances in place of the caller's, not just add to them.
			/// </summary>
			public void ReadSetting(string args, ref string[] ConnInfo, ref System.Collections.ArrayList Curr,ref System.Collections.ArrayList MCode) {
			}

			public string[,] ReadReturnXML(XmlDocument ReadXML) {
				return null;
			}
		}

		private class WriteXMLClass {
			// Gennerate the package ID automatically
			private string GentPackageID() {
				return null;
			}

            public string ChangePasswdXML(string[] CAccountSetting, string newPwd, string MerchantCode) {
				return null;

			}
            public string writexml(string[] ConnInfo, string Currency,string MerctCode) {
				return null;
			}
		}

		public static int database_update(String[,] InputArr)
		{
			return 0;
		}

		#region BOC_Connection_Utilities
		/// <summary>
		/// Post the xml to target url
		/// </summary>
		/// <param name="v_strURL">target URL</param>
		/// <param name="v_objXMLDoc">Xml request</param>
		/// <returns>Xml response string</returns>
		public static XmlDocument PostXMLTransaction(string v_strURL, XmlDocument v_objXMLDoc) {
			return null;
		}

		/// <summary>
		/// encrypt password by the given input
		/// </summary>
		/// <param name="Message"></param>
		/// <param name="Passphrase"></param>
		/// <returns></returns>
		public static string EncryptString(string Message, string Passphrase) {
			return null;
		}
		/// <summary>
		/// Decrypt password by the given input
		/// </summary>
		/// <param name="Message"></param>
		/// <param name="Passphrase"></param>
		/// <returns></returns>
		public static string DecryptString(string Message, string Passphrase) {
			return null;
		}

		public static void writeToLogFile(String logMessage) {
		}

		private static void SavePasswd2XML(String Pwd, String XMLdocPath, String EncryptionPwd) {
		}
		#endregion

		public static int startRead() {
		    return 0;
		}
	}
}
