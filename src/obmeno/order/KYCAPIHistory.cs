/*
 * Serializable log row for one KYC vendor API call: site and vendor codes, API type and name,
 * API_POST_ID, the raw response, the caller machine's IP, a remark and the update time. Each
 * property only reads and writes its private field.
 */
using System;


namespace obmeno.order
{
	[Serializable]
	public class KYCAPIHistory
	{
		private string _SITE_CODE;
		private string _VENDOR_CODE;
		private string _API_TYPE;
		private string _API_NAME;
		private string _API_POST_ID;
		/// <summary>
		/// This class stores the response text as given and sets no size limit on it.
		/// </summary>
		private string _API_RESPONSE;
		private string _LOGIN_MACHINE_IP;
		private string _REMARK;
		private DateTime _SYS_UPDTIME;

		public string SITE_CODE { get => _SITE_CODE; set => _SITE_CODE = value; }
		public string VENDOR_CODE { get => _VENDOR_CODE; set => _VENDOR_CODE = value; }
		public string API_TYPE { get => _API_TYPE; set => _API_TYPE = value; }
		public string API_NAME { get => _API_NAME; set => _API_NAME = value; }
		public string API_POST_ID { get => _API_POST_ID; set => _API_POST_ID = value; }
		public string API_RESPONSE { get => _API_RESPONSE; set => _API_RESPONSE = value; }
		public string LOGIN_MACHINE_IP { get => _LOGIN_MACHINE_IP; set => _LOGIN_MACHINE_IP = value; }
		public string REMARK { get => _REMARK; set => _REMARK = value; }
		public DateTime SYS_UPDTIME { get => _SYS_UPDTIME; set => _SYS_UPDTIME = value; }
	}

}
