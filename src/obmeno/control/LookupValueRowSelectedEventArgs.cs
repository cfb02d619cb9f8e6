/*
 * Event data that carries the DataRow chosen from a lookup, held in a public field.
 */
namespace obmeno.control {
	using System;
	using System.Data;

	public class LookupValueRowSelectedEventArgs : EventArgs {
		public DataRow selectedRow;

		public LookupValueRowSelectedEventArgs(DataRow a_row) {
			this.selectedRow = a_row;
		}
	}
}
