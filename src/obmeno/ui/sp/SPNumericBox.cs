using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The price and quantity box of the SP order screens: steps, bounds and decimals are given as
	/// the product row holds them (double), the value is a decimal.
	/// </summary>
	public class SPNumericBox : UINumericUpDown
	{
		#region Properties
		public new double Increment
		{
			get { return (double)base.Increment; }
			set { base.Increment = (decimal)value; }
		}

		public new double Minimum
		{
			get { return (double)base.Minimum; }
			set { base.Minimum = (decimal)value; }
		}

		public new double Maximum
		{
			get { return (double)base.Maximum; }
			set { base.Maximum = (decimal)value; }
		}

		/// <summary>The edit part of the box (ReadOnly stops typing, the arrows still step).</summary>
		public UpDownBase TextBox
		{
			get { return this; }
		}
		#endregion
	}
}
