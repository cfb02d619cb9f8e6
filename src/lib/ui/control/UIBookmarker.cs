namespace lib.ui.control
{
	/// <summary>Where a view was opened from: the service (screen kind) that opened it.</summary>
	public class UIBookmarker
	{
		public string _service_name;
	}
}
