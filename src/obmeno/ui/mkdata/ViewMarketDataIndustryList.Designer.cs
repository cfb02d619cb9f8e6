using System.ComponentModel;

namespace obmeno.ui.mkdata
{
	public partial class ViewMarketDataIndustryList
	{
		public partial class MKDataIndustryFeeder
		{
			/// <summary>Which part of the grid a row belongs to.</summary>
			public enum FeederType
			{
				Header, Content, Footer
			}

			#region Field names (the grid's column keys)
			public const string FieldRowType = "RowType";
			public const string FieldCol1 = "Col1";
			public const string FieldCol2 = "Col2";
			public const string FieldCol3 = "Col3";
			#endregion

			#region Change event arguments
			private static PropertyChangedEventArgs ArgsRowType;
			private static PropertyChangedEventArgs ArgsCol1;
			private static PropertyChangedEventArgs ArgsCol2;
			private static PropertyChangedEventArgs ArgsCol3;
			#endregion
		}
	}
}
