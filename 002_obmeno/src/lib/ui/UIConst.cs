namespace lib.ui
{
	/// <summary>Names the screens share: the columns of their trade rows.</summary>
	public class UIConst
	{
		public class ColumnName
		{
			public const string QTTY = "qtty";
			public const string UPDATE_TIME = "update_time";
		}
	}
}
