using System.Text;

namespace lib
{
	/// <summary>
	/// Makes the debug lines of the log: the class of the sender, the message and its arguments.
	/// </summary>
	public class LogUtil
	{
		public static string getDebugMsg(object a_sender, object a_msg, object[] a_param)
		{
			StringBuilder l_text = new StringBuilder();
			l_text.Append(a_sender == null ? "" : a_sender.GetType().Name).Append(": ").Append(a_msg);
			if (a_param != null)
			{
				foreach (object l_param in a_param)
				{
					l_text.Append(' ').Append(l_param);
				}
			}
			return l_text.ToString();
		}
	}
}
