/*
 * Detail container view for routing groups. createInputView returns null, so the view hosts no row
 * input view of its own.
 */
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;
using mts.client;

namespace obmeno.ui.view
{
  public partial class ViewRoutingGroupDetail : UIDetailInputView
  {
    public ViewRoutingGroupDetail()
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

    protected override lib.ui.appform.UIDetailDataRowInputView createInputView()
    {
      return null;
    }

    /// <summary>
    /// Never assigned here, so the Dispose branch that uses it is skipped.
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
      // ViewRoutingGroupDetail
      // 
      this.Name = "ViewRoutingGroupDetail";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
