/*
 * Detail container view for bank currency records that supplies no row input view of its own,
 * because createInputView returns null.
 */
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.appgrid;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;
using mts.client;

namespace obmeno.ui.view
{
  public partial class ViewBankCcyDetail : UIDetailInputView
  {
    public ViewBankCcyDetail()
      : base()
    {
      InitializeComponent();
      
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Stays null unless something assigns it, so the matching branch in Dispose is skipped.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ViewBankCcyDetail
      // 
      this.Name = "ViewBankCcyDetail";
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// The base detail view receives null here instead of an input view instance.
    /// </summary>
    protected override lib.ui.appform.UIDetailDataRowInputView createInputView() { return null; }
    
  }
}
