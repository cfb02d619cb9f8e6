namespace lib.dal
{
	/// <summary>
	/// Captions of the lookup dialogs: column headers and buttons.
	/// </summary>
	public class StringResources
	{
		public const string STR_HEADER_PRODUCT_ID = "Product ID";
		public const string STR_HEADER_PRODUCT_CODE = "Product Code";
		public const string STR_HEADER_PRODUCT_NAME = "Product Name";
		public const string STR_HEADER_EXCHANGE_CODE = "Exchange";
		public const string STR_HEADER_EXCHANGE_NAME = "Exchange Name";
		public const string STR_BUTTON_OK = "OK";
		public const string STR_BUTTON_CLOSE = "Close";
	}
}
