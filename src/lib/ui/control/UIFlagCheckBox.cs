namespace lib.ui.control
{
	/// <summary>
	/// A check box that reads and writes its state as a flag: "T" checked, "F" not.
	/// </summary>
	public class UIFlagCheckBox : UICheckBox
	{
		public UIFlagCheckBox()
		{
		}

		public string FlagValue
		{
			get { return this.Checked ? "T" : "F"; }
			set { this.Checked = value == "T"; }
		}

		/// <summary>A read-only box keeps its state when clicked.</summary>
		public bool ReadOnly
		{
			get { return !this.AutoCheck; }
			set { this.AutoCheck = !value; }
		}
	}
}
