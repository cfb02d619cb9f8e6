/*
 * Reports trading limit warnings, and optionally extra alerts, for a client; the codes, exposures
 * and remarks are kept in parallel arrays. All six fields are carried through serialization by
 * name. The localized message lists each warning, then, under a separate heading, only those
 * alerts whose code is not already among the warnings, and passes the combined text as one value
 * to the message resource.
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
	/// Summary description for CreditCheckerWarningException.
	/// </summary>
	[Serializable]
	public class CreditCheckerWarningException: AppException
	{
		/// <summary>
		/// Parallel arrays: remarks[i] goes with limit_codes[i], and alert_remarks[i] goes with
		/// alert_limit_codes[i].
		/// </summary>
		public string[] limit_codes;
		public decimal[] exposures;
		public string[] remarks;
		public string[] alert_limit_codes;
		public string[] alert_remarks;
        public string client_acc_id;

		/// <summary>
		/// The base gets no values (null cast to string[] to pick the overload), because the
		/// message text is built in getLocalizedExceptionMessage.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreditCheckerWarningException(string[] a_limit_codes, decimal[] a_exposures, string[] a_remarks, string[] a_alert_limit_codes, string[] a_alert_remarks, string a_client_acc_id) : base ("Msg.TradingLimitWarning", (string[])null)
		{
			limit_codes = a_limit_codes;
			exposures = a_exposures;
			remarks = a_remarks;
			alert_limit_codes = a_alert_limit_codes;
			alert_remarks = a_alert_remarks;
			client_acc_id = a_client_acc_id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CreditCheckerWarningException(string[] a_limit_codes, decimal[] a_exposures, string[] a_remarks, string[] a_alert_limit_codes, string[] a_alert_remarks) : this(a_limit_codes, a_exposures, a_remarks, a_alert_limit_codes, a_alert_remarks, null)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CreditCheckerWarningException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			limit_codes = (string[])info.GetValue("limit_codes", typeof(string[]));
			exposures = (decimal[])info.GetValue("exposures", typeof(decimal[]));
			remarks = (string[])info.GetValue("remarks", typeof(string[]));
			alert_limit_codes = (string[])info.GetValue("alert_limit_codes", typeof(string[]));
			alert_remarks = (string[])info.GetValue("alert_remarks", typeof(string[]));
			client_acc_id = (string)info.GetValue("client_acc_id", typeof(string));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("limit_codes", limit_codes);
			info.AddValue("exposures", exposures);
			info.AddValue("remarks", remarks);
			info.AddValue("alert_limit_codes", alert_limit_codes);
			info.AddValue("alert_remarks", alert_remarks);
			info.AddValue("client_acc_id", client_acc_id);
		}

        /// <summary>
        /// Null arrays throw, and a remarks array shorter than its code array throws
        /// IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getLocalizedExceptionMessage(string a_language) 
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < limit_codes.Length; i++) 
			{
                string text = Library.msg(a_language, "TradingLimit." + limit_codes[i]);
				// joins the localized limit name and its remark with a space.
				text = Library.joinString(" ", text, remarks[i]);
				sb.Append(text).Append(Environment.NewLine);
			}
			StringBuilder sbOtherAlert = new StringBuilder();
			// Filters out alerts that repeat a warning. For example, warnings {A} and alerts {A,
			// B} give an other-alert section containing only B.
			for (int i = 0; i < alert_limit_codes.Length; i++)
            {
                string alert_limit_code = alert_limit_codes[i];
                bool isContain = false;
                // Code comparison is exact and case-sensitive; the scan goes through the whole
                // list even after a match, which gives the same result.
                foreach (string s in limit_codes)
                {
                    if (alert_limit_code == s)
                    {
                        isContain = true;
                    }
                }
				if (!isContain)
                {
                    sbOtherAlert.Append(Library.msg(a_language, "TradingLimit." + alert_limit_codes[i])).Append(" > ").Append(alert_remarks[i]).Append(Environment.NewLine);
				}
			}

            string codes = sb.ToString();
			// The heading and blank line are added only when at least one alert was left after
			// filtering, so if every alert repeats a warning, the message shows the warnings
			// alone.
			if (sbOtherAlert.Length > 0)
			{
				codes = codes + Environment.NewLine + Library.msg(a_language, "CreditCheckerException.OtherAlert") + Environment.NewLine + sbOtherAlert.ToString();
			}
			return Library.msg(a_language, this.getReskey(), new string[] { codes});
		}
	}
}
