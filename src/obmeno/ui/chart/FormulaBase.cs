using System;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace obmeno.ui.chart
{
	/// <summary>
	/// Base of every indicator formula. A formula's parameters are its public fields (N, N1, P ...);
	/// ParametersXMLDoc describes them for the parameter sheet by the same names.
	/// </summary>
	public abstract class FormulaBase
	{
		#region Fields
		/// <summary>
		/// Formulas flagged here are kept out of the lists offered to the user.
		/// </summary>
		public bool NotToUse;
		public XmlDocument ParametersXMLDoc;
		/// <summary>
		/// Bar type of the data the formula runs on, as text fields; [0] is the bar period code.
		/// </summary>
		public string[] BarType;
		public ExplainScreenEnum ExplainScreen;
		public string Symbol;
		public DateTime StartDateTime;
		public DateTime EndDateTime;
		#endregion

		public FormulaBase()
		{
		}

		#region Formula
		public abstract FormulaPackage Run(DataProvider.IDataProvider DP);

		public virtual string LongName
		{
			get
			{
				return GetType().Name;
			}
		}

		public virtual string Description
		{
			get
			{
				return "";
			}
		}
		#endregion

		#region Parameters
		/// <summary>
		/// Sets the public field named Name, converting Value to the field's type (double or string).
		/// </summary>
		public void SetParamValue(string Name, object Value)
		{
			FieldInfo fi = GetType().GetField(Name, BindingFlags.Public | BindingFlags.Instance);
			fi.SetValue(this, Convert.ChangeType(Value, fi.FieldType, CultureInfo.InvariantCulture));
		}
		#endregion
	}
}
