using System;

namespace lib.events
{
	/// <summary>
	/// Carries the value (state) an action was performed with, e.g. the price or quantity picked
	/// in a context menu.
	/// </summary>
	public class StateEventArgs : EventArgs
	{
		#region Constructors

		public StateEventArgs(object a_state)
		{
			this.state = a_state;
		}

		#endregion

		#region Properties

		public object state { get; private set; }

		#endregion
	}
}
