/*
 * A UIDetailDataRowInputView whose constructor runs an empty InitializeComponent, adding nothing
 * to the base row-input view.
 */
using lib.ui;
using lib.ui.appform;
using lib.ui.form;

namespace obmeno.ui {
	public class ViewExchangeProductGroupMappingDetailInput: UIDetailDataRowInputView {
		public ViewExchangeProductGroupMappingDetailInput() {
			InitializeComponent();
		}
		private void InitializeComponent() {
		}
	}
}
