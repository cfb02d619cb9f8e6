using System;
using System.Runtime.Serialization;
using lib.info;
using lib.util;

namespace lib.exception
{
	/// <summary>
	/// An error of the application told by a message key and its values. A value that starts with "="
	/// is itself a message key ("=TradingLimit.X") and is shown as that message.
	/// </summary>
	[Serializable]
	public class AppException : ApplicationException
	{
		private string m_reskey;
		private string[] m_values;

		public AppException() : this(null, new string[0])
		{
		}

		public AppException(string a_reskey) : this(a_reskey, new string[0])
		{
		}

		public AppException(string a_reskey, params string[] a_values) : base(a_reskey)
		{
			m_reskey = a_reskey;
			m_values = a_values == null ? new string[0] : a_values;
		}

		protected AppException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			m_reskey = info.GetString("reskey");
			m_values = (string[])info.GetValue("values", typeof(string[]));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("reskey", m_reskey);
			info.AddValue("values", m_values);
		}

		public string getReskey()
		{
			return m_reskey;
		}

		public string[] getValues()
		{
			return m_values;
		}

		/// <summary>The message of the key in a language, with the values ("=key" values resolved) filled in.</summary>
		public virtual string getLocalizedExceptionMessage(string a_language)
		{
			if (m_reskey == null)
			{
				return base.Message;
			}
			object[] l_values = new object[m_values.Length];
			for (int i = 0; i < m_values.Length; i++)
			{
				string l_value = m_values[i];
				l_values[i] = l_value != null && l_value.StartsWith("=") ? Library.msg(a_language, l_value.Substring(1)) : l_value;
			}
			return Library.msg(a_language, m_reskey, l_values);
		}

		public override string Message
		{
			get { return getLocalizedExceptionMessage(ClientInfo.CurrentLanguage); }
		}

		/// <summary>The message in the user's language (the same as Message).</summary>
		public string errorMessage
		{
			get { return Message; }
		}
	}
}
