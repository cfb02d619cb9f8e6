namespace lib.app
{
	/// <summary>
	/// The application's default values (the buy / sell flags of an order, the CMS folder).
	/// </summary>
	public class DefaultValue
	{
		public const string BUY_FLAG = "B";
		public const string SELL_FLAG = "S";

		/// <summary>The folder the CMS programs take their files from ("~" is the application's folder, see UIViewInterfaceFile.MapPath).</summary>
		public const string PATH_FROM_CMS = "~/cms/from";
	}
}
