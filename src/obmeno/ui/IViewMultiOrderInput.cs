using System;

namespace obmeno.ui
{
	/// <summary>
	/// A multi-order entry screen, the host of its order rows (ViewMultiOrderInputDetail).
	/// </summary>
	public interface IViewMultiOrderInput
	{
		/// <summary>
		/// Whether the rows' locked fields are kept when the screen is cleared.
		/// </summary>
		bool getLockStatus();
	}
}
