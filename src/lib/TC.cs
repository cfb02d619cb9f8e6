using System;

namespace lib
{
	/// <summary>
	/// The columns of a trade grid, by position: TC.x is the index of the column whose key is names[x].
	/// </summary>
	public class TC
	{
		public const int trd_id = 0;
		public const int note_id = 1;
		public const int notes = 2;
		public const int leavings_qty = 3;
		public const int cl_order_qty = 4;
		public const int cross_order_qty = 5;
		public const int cross_last_qty = 6;
		public const int cross_leavings_qty = 7;
		public const int existing_qty = 8;

		public static readonly string[] names = { "trd_id", "note_id", "notes", "leavings_qty", "cl_order_qty", "cross_order_qty", "cross_last_qty", "cross_leavings_qty", "existing_qty" };

		public static string name(int a_column)
		{
			return names[a_column];
		}
	}
}
