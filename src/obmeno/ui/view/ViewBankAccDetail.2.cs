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
  public partial class ViewBankAccDetail : UIDetailInputView
  {
    /// <summary>
    /// Detail screen for bank accounts; it builds no input view of its own.
    /// </summary>
    public ViewBankAccDetail()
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.SuspendLayout();
            // 
            // ViewBankAccDetail
            // 
            this.Name = "ViewBankAccDetail";
            this.ResumeLayout(false);

    }

    #endregion

    protected override lib.ui.appform.UIDetailDataRowInputView createInputView()
    {
      return null;
    }
  }
}
