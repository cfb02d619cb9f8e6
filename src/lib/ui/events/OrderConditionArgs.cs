using System;

namespace lib.ui.events
{
	/// <summary>The code an order condition panel's field changed to.</summary>
	public class OrderConditionArgs : EventArgs
	{
		public string Code;

		public OrderConditionArgs()
		{
		}

		public OrderConditionArgs(string a_code)
		{
			this.Code = a_code;
		}
	}
}
