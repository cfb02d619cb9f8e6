/*
 * Portfolio detail grid for the margin calculator; it adds only its own designer setup and
 * disposal, so setData, getData, reset and deleteSelected all come from ViewMarginDetail.
 */
using System.Windows.Forms;
using lib.ui.grid;

using lib.core;
using lib.ui.form;
using obmeno.ui;
using lib.ui;
using lib.client;


namespace obmeno.ui.margin {
  public partial class ViewMarginPortfolioDetail : ViewMarginDetail {
    #region constructor

    public ViewMarginPortfolioDetail()
      : base() {
      this.InitializeComponent();
    }

    #endregion

    #region dispose

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
    }

    #endregion
  }
}
