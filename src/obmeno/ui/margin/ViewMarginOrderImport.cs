/*
 * Dialog for choosing a client account, currency and rate when importing margin orders. The import
 * button closes it with OK, and the getters read the chosen values; the currency falls back to IDR
 * when none is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using lib.core;
using lib.ui;
using lib.ui.form;
using lib.util.timer;
using obmeno.ui;
using obmeno.ui.data;

namespace obmeno.ui.margin {
	public partial class ViewMarginOrderImport : UIFunctionFormView {
	  #region field
	  public IViewMarginCalculator ViewMarginCalculator { get; set; }

		#endregion

	  #region constructor
		public ViewMarginOrderImport()
			: base() {
			this.InitializeComponent();
		}
		#endregion

		#region private
		private void btnImport_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion

		private void txtCcy_SelectedValueChanged(object sender, EventArgs e) {
			ComboBoxExt combobox = (ComboBoxExt)sender;
			// A null selection leaves the rate as it is; otherwise the row's currency_rate must be
			// stored as a decimal for the unboxing cast.
			if (combobox.SelectedValue == null) {
				return;
			}
			nudCcyRate.Value = (decimal)combobox.SelectedValueExtended("currency_rate");
		}

    public string getCcy() {
      return (string)cmbCurrency.getValue() ?? "IDR";
    }

    public decimal getRate() {
      return nudCcyRateO.Value;
    }

    public string getCaccId() {
      return (string)cboCaccIdO.getValue();
    }

    #region dispose
    protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
		}
		#endregion
		#endregion
	}
}
