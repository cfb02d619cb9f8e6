using System;

namespace lib.ui.control
{
	/// <summary>The digits a numeric box takes: IntegralWidth before the point, FractionalWidth after it.</summary>
	public class NumericConstraints
	{
		public int IntegralWidth { get; set; }
		public int FractionalWidth { get; set; }
	}
}
