using System.Windows.Forms;
using lib.client;

namespace lib.ui.control
{
	/// <summary>
	/// The member (broker) an order is placed through, chosen from the members the configuration
	/// lists (setting MemberCodes, comma separated).
	/// </summary>
	public class UIMemberOrderField : ComboBox
	{
		public UIMemberOrderField()
		{
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>Lists the members of a_config.</summary>
		public void Setup(CCache.ClientConfig a_config)
		{
			this.Items.Clear();
			foreach (string l_code in a_config.getValue("MemberCodes").Split(','))
			{
				if (l_code.Trim().Length > 0)
				{
					this.Items.Add(l_code.Trim());
				}
			}
			if (this.Items.Count > 0)
			{
				this.SelectedIndex = 0;
			}
		}
	}
}
