/*
 * Input form for a trade allocation action row. It subscribes to the base form's BeforeOK event,
 * but the handler is empty, so an OK is never cancelled here.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;


namespace obmeno.ui.view
{
  public partial class ViewCaccTradeAllocActionDetailInput : UIDetailDataRowInputView
  {
    public ViewCaccTradeAllocActionDetailInput()
      : base()
    {
      InitializeComponent();
      this.BeforeOK += this.ViewCaccTradeAllocActionInput_BeforeOK;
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
            // ViewCaccTradeAllocActionDetailInput
            // 
            this.Name = "ViewCaccTradeAllocActionDetailInput";
            this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Other forms in this folder block a save by calling e.Cancel() inside this kind of handler.
    /// </summary>
    private void ViewCaccTradeAllocActionInput_BeforeOK(object sender, EventArgs e)
    {

    }
  }
}
