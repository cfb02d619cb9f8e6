using System;
using System.ComponentModel;

namespace lib.ui.control
{
	/// <summary>A numeric box with the range its screen allows (NumericMinValue to NumericMaxValue); the screen checks the range.</summary>
	public class UOPNumericBox : UINumericTextBox
	{
		[DefaultValue(typeof(decimal), "0")]
		public decimal NumericMaxValue { get; set; }

		[DefaultValue(typeof(decimal), "0")]
		public decimal NumericMinValue { get; set; }
	}
}
