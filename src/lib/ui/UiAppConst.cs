namespace lib.ui
{
	public class UiAppConst
	{
		/// <summary>What a combo lists before the lookup's entries.</summary>
		public enum CmbAddOption
		{
			NONE,
			BLANK
		}
	}
}
