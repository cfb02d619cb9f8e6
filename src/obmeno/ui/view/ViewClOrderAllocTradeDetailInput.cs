/*
 * Input view that shows a CIF code box with a name label beside it. The designer creates and
 * places the three controls, and initializeUI binds the row columns "cif" and "cif_name" to them
 * after the base setup, so binding waits until the controls exist. The OK and key-protection
 * handlers are hooked in the constructor but are empty, so no check here stops a save and no key
 * field is locked.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;
using mts.client;
using lib.ui.events;

namespace obmeno.ui.view
{
  public partial class ViewClOrderAllocTradeDetailInput : UIDetailDataRowInputView
  {
    public ViewClOrderAllocTradeDetailInput()
      : base()
    {
      
      InitializeComponent();            
      this.BeforeOK += this.ViewClOrderAllocTradeDetailInput_BeforeOK;
      this.ProtectKeyFields += this.ViewClOrderAllocTradeDetailInput_ProtectKeyFields;
    }    

    private void ViewClOrderAllocTradeDetailInput_BeforeOK(object sender, EventArgs e)
    {
    }

    private void ViewClOrderAllocTradeDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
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
    /// Binds the CIF code to the text box and its name to the description label after the base
    /// setup.
    /// </summary>
    public override void initializeUI()
    {
      base.initializeUI();      
      
      this.dataRowHandler.bind("cif", txtCIF);
      this.dataRowHandler.bind("cif_name", lblCIFNameDesc);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private TextBox txtCIF;
    private Label lblCIF;
    private Label lblCIFNameDesc;

    /// <summary>
    /// This creates the controls that initializeUI binds, so it must run first, which the
    /// constructor ensures.
    /// </summary>
    private void InitializeComponent()
    {
            this.txtCIF = new TextBox();
            this.lblCIF = new Label();
            this.lblCIFNameDesc = new Label();
            this.SuspendLayout();
            // 
            // lblCIF
            // 
            this.lblCIF.Location = new System.Drawing.Point(8, 11);
            this.lblCIF.Name = "lblCIF";
            this.lblCIF.Size = new System.Drawing.Size(60, 20);
            this.lblCIF.Text = "CIF";
            // 
            // txtCIF
            // 
            this.txtCIF.Location = new System.Drawing.Point(72, 8);
            this.txtCIF.Name = "txtCIF";
            this.txtCIF.Size = new System.Drawing.Size(120, 20);
            // 
            // lblCIFNameDesc
            // 
            this.lblCIFNameDesc.Location = new System.Drawing.Point(200, 11);
            this.lblCIFNameDesc.Name = "lblCIFNameDesc";
            this.lblCIFNameDesc.Size = new System.Drawing.Size(200, 20);
            this.Controls.Add(this.lblCIF);
            this.Controls.Add(this.txtCIF);
            this.Controls.Add(this.lblCIFNameDesc);
            // 
            // ViewClOrderAllocTradeDetailInput
            // 
            this.Name = "ViewClOrderAllocTradeDetailInput";
            this.ResumeLayout(false);

    }

    #endregion
  }
}
