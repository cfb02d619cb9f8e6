namespace lib.icons
{
	/// <summary>
	/// The icon library over a product's source of icon files.
	/// </summary>
	public class IconLib
	{
		/// <summary>Where the icon files come from.</summary>
		public IIconLib provider;

		public IconLib(IIconLib a_provider)
		{
			provider = a_provider;
		}
	}
}
