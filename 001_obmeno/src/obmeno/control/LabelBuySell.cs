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

		public new object bindingDataSource
		{
			get { return base.bindingDataSource; }
			set { base.bindingDataSource = value; formatBinding(); }
		}

		public new string bindingDataMember
		{
			get { return base.bindingDataMember; }
			set { base.bindingDataMember = value; formatBinding(); }
		}

		private void formatBinding()
		{
			Binding l_binding = this.DataBindings["Text"];
			if (l_binding != null)
			{
				l_binding.Format += new ConvertEventHandler(this.binding_Format);
			}
		}

		private void binding_Format(object sender, ConvertEventArgs e)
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
