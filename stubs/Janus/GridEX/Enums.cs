// Stand-in for the Janus GridEX control, written for this project: the GridEX enumerations the
// screens name (only the values they use, plus the neutral first value).
namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, True, False }
	public enum TriState { Empty, True, False }
	public enum ButtonAppearance { Default, Regular, Flat, Traditional }
	public enum ImageVerticalAlignment { Default, Top, Center, Middle, Near, Bottom }
	public enum ComboStyle { Combo, DropDownList, DropdownList = DropDownList }
	public enum TextAlignment { Empty, Near, Center, Far }
	public enum EditType { Default, NoEdit, TextBox, Combo, CheckBox, CalendarCombo, DropDownList, MultiColumnCombo }
	public enum ColumnType { Text, CheckBox, Image, Link }
	public enum AggregateFunction { None, Sum, Count, Average, Min, Max }
	public enum RowType { Record, GroupHeader, GroupRow, GroupFooter, NewRecord, FilterRow, TotalRow }
	public enum RowCheckState { Unchecked, Checked, Partial }
	public enum FilterMode { None, Automatic, Manual }
	public enum ScrollBars { Automatic, None, Horizontal, Vertical, Both }
	public enum BorderStyle { Default, None, Flat, FixedSingle, Sunken, RaisedBevel }
	public enum NewRowPosition { None, TopRow, BottomRow }
	public enum BackgroundGradientMode { None, Horizontal, Vertical }
	public enum NumericEditFormatMask { Default, Numeric, Currency, Percent, General }
	public enum GridLines { Default, None, Horizontal, Vertical, Both }
	public enum GridLineStyle { Solid, Dotted }
	public enum FilterRowButtonState { None, BeforeRow, ShowWhenRequired }
	public enum FilterRowButtonStyle { None, ConditionOperatorDropDown }
	public enum FilterEditType { Default, NoEdit, TextBox, Combo }
	public enum FilterRowPosition { Top, Bottom, Hidden }
	public enum FilterConditionOperator { Equal, NotEqual, Contains, BeginsWith, GreaterThan, LessThan }
	public enum FilterRowSeparator { None, SingleLine, DoubleLine }
	public enum ConditionOperator { Equal, NotEqual, GreaterThan, LessThan, Contains, BeginsWith, IsEmpty, NotIsEmpty }
	public enum ColumnAutoSizeMode { None, DataWidth, DataAndHeader, DisplayedCellsAndHeader }
	public enum SortStyleKey { None, HideColumnNoTag, ContextMenu }
	public enum SortOrderDirection { Ascending, Descending }
	public enum TabKeyBehavior { ControlNavigation, ColumnNavigation }
	public enum EnterKeyBehavior { None, MoveToNextCell, NextRow }
	public enum HideSelection { Highlight, HighlightInactive, None }
	public enum ActiveRowBorderStyle { Default, None, Dotted }
	public enum VisualStyle { Standard, Office2003, Office2007 }
	public enum HeaderVisualStyle { Standard, Office2003, Office2007 }
	public enum GroupRowVisualStyle { Default, UseControlStyle, Outlook2003 }
	public enum UpdateMode { Immediate, Buffered }
	public enum ScrollbarVisibility { Automatic, Visible, Hidden }
	public enum ModeType { Enabled, Disabled }
	public enum InvalidValueBehavior { RetainValue, DropValue }
	public enum GridEXLocation { None, Cell, ColumnHeader, RowHeader, GroupByBox, TotalRow, FilterRow }
	public enum GridArea { Nothing, Cell, ColumnHeader, RowHeader, GroupByBox, Scrollbar }
	public enum FitColumnsMode { NoFit, SizingColumns, Zooming }
	public enum ColumnSetViewStyle { ColumnHeaders, Caption }
	public enum CellLayoutMode { Default, UseColumns, UseColumnSets }
	public enum CalendarLookAndFeel { Standard, Office2003, Office2007 }
	public enum BackColorAlphaMode { Default, ItemLayer, AlwaysTransparent }
	public enum Appearance { Default, Flat, Raised }
	public enum SelectionMode { SingleSelection, MultipleSelection }
}

namespace Janus.Windows.GridEX.Design
{
	public enum AddItemDataMode { BoundData, UnboundData }
}
