using System.Collections.Generic;

namespace obmeno.control
{
	/// <summary>
	/// Key settings of the product boxes.
	/// </summary>
	public class Lid
	{
		/// <summary>
		/// Key codes (KeyEventArgs.KeyValue) that a product box ignores when pressed without
		/// modifiers, leaving them to the screen; none until a screen adds them.
		/// </summary>
		public static readonly List<int> doNothingKeys = new List<int>();
	}
}
