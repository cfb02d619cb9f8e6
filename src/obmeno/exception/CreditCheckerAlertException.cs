/*
 * Reports trading limit alerts for a client as an AppException, with limit codes and remarks kept
 * in parallel arrays. The localized message lists one line per alert and passes the whole list as
 * a single value to the exception's message resource.
 */
using System;
using System.Text;
using System.Data;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using lib.exception;
using lib.util;

namespace obmeno.exception
{
	/// <summary>
	/// Summary description for CreditCheckerAlertException.
	/// </summary>
	[Serializable]
	public class CreditCheckerAlertException: AppException
	{
		/// <summary>
		/// alert_remarks[i] belongs to alert_limit_codes[i]; the message builder reads both at the
		/// same index.
		/// </summary>
		public string[] alert_limit_codes;
		public string[] alert_remarks;
        public string client_acc_id;

		/// <summary>
		/// null is cast to string[] so the call binds to the base overload that takes a value
		/// array; no values are passed here because the text is built later.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreditCheckerAlertException(string[] a_alert_limit_codes, string[] a_alert_remarks, string a_client_acc_id) : base ("Msg.TradingLimitAlert", (string[])null)
		{
			alert_limit_codes = a_alert_limit_codes;
			alert_remarks = a_alert_remarks;
			client_acc_id = a_client_acc_id;
		}
		/// <summary>
		/// Leaves the client account id null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreditCheckerAlertException(string[] a_alert_limit_codes, string[] a_alert_remarks) : this(a_alert_limit_codes, a_alert_remarks, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CreditCheckerAlertException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			alert_limit_codes = (string[])info.GetValue("alert_limit_codes", typeof(string[]));
			alert_remarks = (string[])info.GetValue("alert_remarks", typeof(string[]));
			client_acc_id = (string)info.GetValue("client_acc_id", typeof(string));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData (SerializationInfo info, StreamingContext context) 
		{ 
			base.GetObjectData (info, context);
			info.AddValue("alert_limit_codes", alert_limit_codes);
			info.AddValue("alert_remarks", alert_remarks);
			info.AddValue("client_acc_id", client_acc_id);
		}

        /// <summary>
        /// Builds lines such as "&lt;localized TradingLimit.X&gt; &gt; remark", one per code. A
        /// null code array throws, and a remarks array shorter than the code array throws
        /// IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getLocalizedExceptionMessage(string a_language) 
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < alert_limit_codes.Length; i++) 
			{
                sb.Append(Library.msg(a_language, "TradingLimit." + alert_limit_codes[i])).Append(" > ").Append(alert_remarks[i]).Append(Environment.NewLine);
			}
			// The joined lines become the one and only argument to the message named by
			// getReskey().
			return Library.msg(a_language, this.getReskey(), new string[] { sb.ToString()});
		}
	}
}
