using System;
using System.Windows.Forms;
using lib.client;
using lib.security;

using lib.ui.dialog;
using lib.common;
using lib.config.dc;
using lib.ui.form;
using obmeno.common.util;
using obmeno.common.dialog;
using obmeno.common.skin;


using obmeno.common;
using obmeno.common.dto;
using obmeno.common.constant;
using obmeno.common.form;
using obmeno.common.util.order;
using lib.ui.appform;



namespace obmeno.ui
{
  public partial class ViewMultiOrderInput : lib.ui.form.UIFunctionFormView, IViewMultiOrderInput
  {

    #region Constructor

    public ViewMultiOrderInput()
    {
    }

    /// <summary>
    /// Overrides the base UI setup for the multi-order screen.
    /// </summary>
    public override void initializeUI()
    {
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
    }

    private void ShowControlTabIndex()
    {
    }

    #endregion

    #region button who send all

    /// <summary>
    /// Sends every order entered on the screen in one action.
    /// </summary>
    private void btSendAll_Click(object sender, EventArgs e)
    {
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
    }


    #endregion

    #region IViewMultiOrderInput 成员

    /// <summary>
    /// Always returns true, so every IViewMultiOrderInput caller sees this view as locked.
    /// </summary>
    public bool getLockStatus()
    {
      return true;
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released before the base form is disposed.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // ViewMultiOrderInput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ResumeLayout(false);

    }

    #endregion

  }

}
