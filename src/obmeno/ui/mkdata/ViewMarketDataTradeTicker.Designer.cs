using System.ComponentModel;

namespace obmeno.ui.mkdata
{
	public partial class ViewMarketDataTradeTicker
	{
		public partial class MKDataTTFeeder
		{
			/// <summary>Which part of the grid a row belongs to.</summary>
			public enum FeederType
			{
				Header, Content, Footer
			}

			#region Field names (the grid's column keys)
			public const string FieldRowType = "RowType";
			public const string FieldTime = "Time";
			public const string FieldTag = "Tag";
			public const string FieldPrice = "Price";
			public const string FieldVol = "Vol";
			#endregion

			#region Change event arguments
			private static PropertyChangedEventArgs ArgsRowType;
			private static PropertyChangedEventArgs ArgsTime;
			private static PropertyChangedEventArgs ArgsTag;
			private static PropertyChangedEventArgs ArgsPrice;
			private static PropertyChangedEventArgs ArgsVol;
			#endregion
		}
	}
}
