using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace lib.exception
{
	/// <summary>
	/// Several application errors raised together (one per order of a batch, say); the first one's
	/// message is its own.
	/// </summary>
	[Serializable]
	public class MultipleAppException : AppException
	{
		private List<AppException> m_appExceptions;

		public MultipleAppException(List<AppException> a_appExceptions)
			: base(a_appExceptions.Count == 0 ? null : a_appExceptions[0].getReskey(), a_appExceptions.Count == 0 ? new string[0] : a_appExceptions[0].getValues())
		{
			m_appExceptions = a_appExceptions;
		}

		protected MultipleAppException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			m_appExceptions = (List<AppException>)info.GetValue("appExceptions", typeof(List<AppException>));
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("appExceptions", m_appExceptions);
		}

		public List<AppException> getAppExceptions()
		{
			return m_appExceptions;
		}
	}
}
