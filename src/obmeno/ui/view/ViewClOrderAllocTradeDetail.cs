/*
 * Detail container view for client order allocation trades. createInputView returns null, and
 * InitializeComponent sets only the control name.
 */
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;

namespace obmeno.ui.view
{
  public partial class ViewClOrderAllocTradeDetail : UIDetailInputView
  {
    public ViewClOrderAllocTradeDetail()
      : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The base view receives null instead of an input view.
    /// </summary>
    protected override lib.ui.appform.UIDetailDataRowInputView createInputView()
    {
      return null;      
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.SuspendLayout();
            // 
            // ViewClOrderAllocTradeDetail
            // 
            this.Name = "ViewClOrderAllocTradeDetail";
            this.ResumeLayout(false);

    }

    #endregion
  }
}
