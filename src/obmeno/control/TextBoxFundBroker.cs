/*
 * Combo box for choosing a fund broker, with its lookup key pinned to the FUND_BROKER combo key.
 */
namespace obmeno.control {
	using Janus.Windows.GridEX;
	using lib.common;
	using lib.ui;
	using MTSWCF;
	using System.Windows.Forms;
	using lib.ui.control;
	using System.ComponentModel;

	public class TextBoxFundBroker : UICombo {		
		public TextBoxFundBroker() : base() {
		}
		[DefaultValueAttribute("FUND_BROKER")]
		public override string lookupKey {
			get {
				return COMBO_KEY.FUND_BROKER;
			}			
			// Assignments are ignored, so callers and the designer cannot change the key.
			set {
			}
		}
	}
}
