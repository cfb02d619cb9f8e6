using System;
using System.Globalization;

namespace obmeno.order
{
	/// <summary>
	/// A decimal that keeps its text: Value may be changed (parsed into), and eCommitString makes the text
	/// follow the value. The text is what the condition strings carry.
	/// </summary>
	public class DecimalEx
	{
		public decimal Value;
		private string m_text;

		public DecimalEx(string a_text)
		{
			m_text = a_text;
			decimal.TryParse(a_text, NumberStyles.Any, CultureInfo.InvariantCulture, out Value);
		}

		/// <summary>Makes the text the current value's.</summary>
		public void eCommitString()
		{
			m_text = Value.ToString(CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			return m_text;
		}
	}
}
