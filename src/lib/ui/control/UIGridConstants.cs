namespace lib.ui.control
{
	/// <summary>The items a grid's popup menu can offer (UIGridPopupDialog.appendPopupMenu).</summary>
	public class UIGridConstants
	{
		public const string SETUP_LAYOUT = "Setup Layout";
		public const string RESIZE_ITEM_LIST = "Resize Columns";
		public const string POPUP_MENU_SETUP_SCHEME = "Setup Scheme";
		public const string SAVE_DEFAULT_SCHEME = "Save Default Scheme";
		public const string LOAD_DEFAULT_SCHEME = "Load Default Scheme";
		public const string RELOAD_DEFAULT_SCHEME = "Reload Default Scheme";
		public const string RESET_SCHEME = "Reset Scheme";
		public const string SAVE_EXCEL_FILE = "Save to Excel";
		public const string SAVE_EXCEL_FILE_ALL_ROW = "Save All Rows to Excel";
		public const string VIEW_PREVIEW = "Print Preview";
	}
}
