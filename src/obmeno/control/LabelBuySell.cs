using System.Windows.Forms;

using lib.info;
using lib.ui.control;
using obmeno.info;

namespace obmeno.control
{
	/// <summary>
	/// A label bound to a buy/sell flag column: shows the side's name (message BSFlag.B / BSFlag.S)
	/// in the side's colour.
	/// </summary>
	public class LabelBuySell : UILabel
	{
		public LabelBuySell()
		{
		}

		protected override void formatValue(object sender, ConvertEventArgs e)
		{
			string l_bs = e.Value == null ? "" : e.Value.ToString();
			this.ForeColor = MTSInfo.getBSFlagColor(l_bs);
			if (l_bs.Length > 0)
			{
				e.Value = ClientInfo.msg("BSFlag." + l_bs);
			}
		}
	}
}
