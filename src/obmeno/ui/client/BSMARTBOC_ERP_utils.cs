using System;
using System.Windows.Forms;
using lib.client;
using lib.client.util;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Xml;
using System.Security.Cryptography;
using System.Xml.Schema;
using lib.ui;
using lib.model;
namespace obmeno.ui.client {
    public partial class BSMARTBOC_ERP {
		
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
			/// ConnInfo and Account are passed by ref, so the method can replace the caller's
			/// arrays outright rather than only filling arrays the caller sized.
			/// </summary>
			public void ReadSetting(string args, ref string[] ConnInfo, ref string[,] Account) {

			}
			public string isBillPayment(string input) {
				return null;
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

			public string ChangePasswdXML(string[] CAccountSetting, string newPwd, string bankaccount) {
				return null;

			}
			public string writexml(string AccNo, string UserID, string Pwd, string newPwd, string ECertName, string ECertPwd, string BankAcc) {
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
