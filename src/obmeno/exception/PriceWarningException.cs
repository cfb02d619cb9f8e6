/*
 * Warns about an order price, using up to three values that are given at construction and rendered
 * as two optional bracketed parts of the localized message. Four public flags record which checks
 * fired; callers set them, and they are serialized by name.
 */
using System;
using System.Data;
using System.Xml.Xsl;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using lib.exception;
using lib.util;

namespace obmeno.exception
{
	/// <summary>
	/// Summary description for PriceWarningException.
	/// </summary>
	[Serializable]
	public class PriceWarningException: AppWarningException
	{
		/// <summary>
		/// None of the flags is set by the constructor; each stays false unless the thrower sets
		/// it.
		/// </summary>
		public bool nominalWarning;
		public bool nominalPercentWarning;
		public bool rangeWarning;
		public bool noNominalWarning;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PriceWarningException(string[] a_nominal) : base ("Error.PriceSpread", a_nominal)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected PriceWarningException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			nominalWarning = info.GetBoolean("nominal");
			nominalPercentWarning = info.GetBoolean("nominal_percent");
			rangeWarning = info.GetBoolean("range");
			noNominalWarning = info.GetBoolean("no_nominal");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			// Values are looked up by key when read back, so the order of these calls does not
			// matter, but each key has to match the deserializing constructor.
			info.AddValue("range", rangeWarning);
			info.AddValue("nominal", nominalWarning);
			info.AddValue("nominal_percent", nominalPercentWarning);
			info.AddValue("no_nominal", noNominalWarning);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string getLocalizedExceptionMessage(string a_language) 
		{
			// Needs at least three values; fewer throw IndexOutOfRangeException.
			string[] values = base.getValues();
			string[] upperLower = new string[] { "", ""};
			// For example, values {"10.5", "10", "11"} give "(10.5)" and "(10/11)"; if either of
			// the last two is empty, the second part is empty.
			if (!Library.isEmpty(values[0]))
			{
				upperLower[0] = "("+values[0]+")";
			}
			else
			{
				upperLower[0] = String.Empty;
			}
			if (!Library.isEmpty(values[1]) && !Library.isEmpty(values[2]))
			{
				upperLower[1] = "("+values[1]+"/"+values[2]+")";
			}
			else
			{
				upperLower[1] = String.Empty;
			}
			// Both parts are always passed, as empty strings when absent, so the resource always
			// gets two arguments.
			return Library.msg(a_language, this.getReskey(), upperLower);
		}
	}
}
