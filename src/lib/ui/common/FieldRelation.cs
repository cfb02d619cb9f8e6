using System.Data;

namespace lib.ui.common
{
	/// <summary>
	/// A field of a row (Target.TargetField) that takes its value from a field of another row
	/// (Source.SourceField), e.g. a master row's field from the detail grid's row.
	/// </summary>
	public class FieldRelation
	{
		public FieldRelation(DataRow a_source, string a_sourceField, DataRow a_target, string a_targetField)
		{
			Source = a_source;
			SourceField = a_sourceField;
			Target = a_target;
			TargetField = a_targetField;
		}

		/// <summary>The row the value comes from; null once cleared (the field is then left as it is).</summary>
		public DataRow Source { get; set; }
		public string SourceField { get; private set; }
		public DataRow Target { get; private set; }
		public string TargetField { get; private set; }
	}
}
