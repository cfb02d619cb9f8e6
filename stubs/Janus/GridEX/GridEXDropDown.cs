// Stand-in for the Janus GridEX control, written for this project: the settings of a drop-down
// list (of a column or of a MultiColumnCombo).
namespace Janus.Windows.GridEX
{
	public class GridEXDropDown
	{
		public string DisplayMember { get; set; }
		public string ValueMember { get; set; }
		public int MaxHeight { get; set; }
		public bool AllowAddNew { get; set; }
		public bool AllowDelete { get; set; }
		public bool AllowEdit { get; set; }
		public bool AllowColumnReorder { get; set; }
		public bool AlternatingColors { get; set; }
		public bool ExpandableGroups { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public bool IntegralHeight { get; set; }
		public bool MultipleSelection { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public InvalidValueBehavior InvalidValueBehavior { get; set; }
	}
}
