using System.ComponentModel;
using lib.ui.control;

namespace obmeno.control
{
	/// <summary>
	/// Combo box of the margin classes (code table MARGIN_CLASS) a client account can be put in.
	/// </summary>
	public class ComboMarginClass : UIWinCombo
	{
		public ComboMarginClass()
		{
			this.lookupKey = "MARGIN_CLASS";
			this.showNullForDefaultInList = true;
		}

		[DefaultValue("MARGIN_CLASS")]
		public override string lookupKey
		{
			get { return base.lookupKey; }
			set { base.lookupKey = value; }
		}
	}
}
