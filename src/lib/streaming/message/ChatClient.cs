namespace lib.streaming.message
{
	/// <summary>The names a message client resolves by reflection.</summary>
	public class ChatClient
	{
		/// <summary>The factory that opens the order input forms a message fills.</summary>
		public const string ORDER_FORM_FACTORY_CLASS_NAME = "obmeno.control.OrderInputFormFactory";
	}
}
