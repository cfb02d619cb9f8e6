/*
 * Describes one named formula parameter: its default, bounds, step, description and type. Every
 * value is stored as a string and written as an XML attribute, while the current Value is left out
 * of XML serialization.
 */
using System.Xml.Serialization;

namespace obmeno.ui.chart
{
	public class FormulaParam
	{
		[XmlAttribute]
		public string DefaultValue;
		[XmlIgnore]
		public string Value;
		[XmlAttribute]
		public string Description;
		[XmlAttribute]
		public string MaxValue;
		[XmlAttribute]
		public string MinValue;
		[XmlAttribute]
		public string Name;
		[XmlAttribute]
		public FormulaParamType ParamType;
		[XmlAttribute]
		public string Step;

		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to rebuild instances.
		/// </summary>
		public FormulaParam()
		{
		}

		/// <summary>
		/// The numbers become text through the current culture's ToString, so 2.5 can become "2,5".
		/// The type is always set to Integer, and Step and Description stay null.
		/// </summary>
		public FormulaParam(string ParamName,double DefValue,double MinValue,double MaxValue)
		{
			this.Name = ParamName;
			this.DefaultValue = DefValue.ToString();
			this.MinValue = MinValue.ToString();
			this.MaxValue = MaxValue.ToString();
			this.ParamType = FormulaParamType.Integer;
		}

		public FormulaParam(string ParamName,string DefaultValue,string MinValue,string MaxValue,FormulaParamType ParamType)
		{
			this.Name = ParamName;
			this.DefaultValue = DefaultValue;
			this.MinValue = MinValue;
			this.MaxValue = MaxValue;
			this.ParamType = ParamType;
		}

		public FormulaParam(string ParamName,string DefValue,string MinValue,string MaxValue,string Description,FormulaParamType ParamType)
		{
			this.Name = ParamName;
			this.DefaultValue = DefValue;
			this.MinValue = MinValue;
			this.MaxValue = MaxValue;
			this.Description = Description;
			this.ParamType = ParamType;
		}
	}
}
