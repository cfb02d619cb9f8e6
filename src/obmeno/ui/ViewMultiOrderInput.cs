/*
 * Builds a multi-row order entry screen. initializeUI adds five detail rows below three buttons,
 * links each row back to this form, and keeps them in m_details. Save sends only the row last
 * activated, Send All sends every row, and Clear resets every row. Sending goes through
 * sendOrders, which hands any exception to the library error handler.
 */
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
      InitializeComponent();
    }

    /// <summary>The order rows of the screen, one ViewMultiOrderInputDetail each.</summary>
    private System.Collections.Generic.List<ViewMultiOrderInputDetail> m_details = new System.Collections.Generic.List<ViewMultiOrderInputDetail>();

    /// <summary>
    /// Overrides the base UI setup for the multi-order screen: its order rows under the buttons.
    /// </summary>
    public override void initializeUI()
    {
      base.initializeUI();
      for (int i = 0; i < NUM_OF_ROWS; i++)
      {
        ViewMultiOrderInputDetail l_detail = new ViewMultiOrderInputDetail();
        l_detail.Name = "viewMultiOrderInputDetail" + (i + 1);
        l_detail.setInputForm(this);
        // Rows are 34 px apart, starting just under the buttons, which sit at y 8 and are 23 px
        // tall. For five rows the tops are 40, 74, 108, 142 and 176.
        l_detail.Location = new System.Drawing.Point(8, 40 + i * 34);
        // The row joins this form's controls before ensureInitialized and initializeUI(i + 1) run
        // on it, so it already has a parent when it sets itself up.
        this.Controls.Add(l_detail);
        l_detail.ensureInitialized();
        // Row numbers start at one, so the third row gets 3.
        l_detail.initializeUI(i + 1);
        m_details.Add(l_detail);
      }
      // Replaces the 253 x 39 designer size. Five rows give a height of 48 + 5 * 34 = 218.
      this.Size = new System.Drawing.Size(780, 48 + NUM_OF_ROWS * 34);
    }

    private const int NUM_OF_ROWS = 5;

    /// <summary>Sends the order of the row last entered.</summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      // lastActivatedViewMultiOrderInputDetail is read through the type, not an instance. It can
      // be null, or a row on another instance of this screen. Contains skips both cases, so Save
      // sends nothing for them.
      if (m_details.Contains(ViewMultiOrderInputDetail.lastActivatedViewMultiOrderInputDetail))
      {
        sendOrders(new ViewMultiOrderInputDetail[] { ViewMultiOrderInputDetail.lastActivatedViewMultiOrderInputDetail });
      }
    }

    private void sendOrders(System.Collections.Generic.IEnumerable<ViewMultiOrderInputDetail> a_details)
    {
      try
      {
        // An exception stops the loop. Rows before the failing one have already been sent, and
        // later rows are not sent.
        foreach (ViewMultiOrderInputDetail l_detail in a_details)
        {
          l_detail.sendOrder(true);
        }
      }
      catch (Exception ex)
      {
        lib.util.Library.errHandle(this, ex);
      }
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
      sendOrders(m_details);
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
      // Resets every row, whether or not it was sent.
      foreach (ViewMultiOrderInputDetail l_detail in m_details)
      {
        l_detail.resetScreen();
      }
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
      this.btnSave = new lib.ui.control.UIButton();
      this.btSendAll = new lib.ui.control.UIButton();
      this.btnClear = new lib.ui.control.UIButton();
      this.SuspendLayout();
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(8, 8);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 0;
      this.btnSave.Text = "=Btn.Save";
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btSendAll
      // 
      this.btSendAll.Location = new System.Drawing.Point(89, 8);
      this.btSendAll.Name = "btSendAll";
      this.btSendAll.Size = new System.Drawing.Size(75, 23);
      this.btSendAll.TabIndex = 1;
      this.btSendAll.Text = "Send All";
      this.btSendAll.Click += new System.EventHandler(this.btSendAll_Click);
      // 
      // btnClear
      // 
      this.btnClear.Location = new System.Drawing.Point(170, 8);
      this.btnClear.Name = "btnClear";
      this.btnClear.Size = new System.Drawing.Size(75, 23);
      this.btnClear.TabIndex = 2;
      this.btnClear.Text = "=Btn.Clear";
      this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
      // 
      // ViewMultiOrderInput
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btSendAll);
      this.Controls.Add(this.btnClear);
      this.Name = "ViewMultiOrderInput";
      this.Size = new System.Drawing.Size(253, 39);
      this.ResumeLayout(false);

    }

    #endregion

  }

}
