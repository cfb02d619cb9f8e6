/*
 * Input form for routing group rows. It has a code text box bound to FIELD_RTG_CD and an Add
 * Exchange button that opens VIEW_ROUTING_EXCH_INPUT through the page's menu handler. The
 * constructor wires ProtectKeyFields to lock the routing code, BeforeOK to cancel when the page
 * has no new row, and Load to turn protection on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui;
using lib.ui.appgrid;
using mts.client;

namespace obmeno.ui.view
{
  public partial class ViewRoutingGroupDetailInput : UIDetailDataRowInputView
  {
    public ViewRoutingGroupDetailInput()
      : base()
    {
      InitializeComponent();
      this.ProtectKeyFields += this.ViewRoutingGroupDetailInput_ProtectKeyFields;
      this.BeforeOK += this.ViewRoutingGroupDetailInput_BeforeOK;
      this.Load += this.ViewRoutingGroupDetailInput_Load;
    }        

    private void disableEditExistingKeyFields()
    {
      
    }

    private void btnAddExchange_Click(object sender, EventArgs e)
    {
      // Opens the exchange input as a separate function; no routing code is passed along with it.
      this.getPage().MenuHandler.showFunction(AppConstants.VIEW_ROUTING_EXCH_INPUT);
    }

    private void ViewRoutingGroupDetailInput_ProtectKeyFields(object sender, EventArgs e)
    {
      this.userProtectField(AppConstants.FIELD_RTG_CD, this.txtRtgCd);      
    }

    private void ViewRoutingGroupDetailInput_BeforeOK(object sender, EventArgs e)
    {
      DataRow _rxRoutingGroup = this.getPage().getNewData();

      // A null new-data row cancels the OK; no field is validated beyond this.
      if (_rxRoutingGroup == null)
      {
        e.Cancel();
        return;
      }
    }

    private void ViewRoutingGroupDetailInput_Load(object sender, EventArgs e)
    {
      // Runs when the form loads; the ProtectKeyFields handler was already attached in the
      // constructor.
      this.enableProtection();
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
      // ViewRoutingGroupDetailInput
      // 
      this.txtRtgCd = new lib.ui.control.UITextBox();
      this.btnAddExchange = new lib.ui.control.UIButton();
      //
      // txtRtgCd
      //
      this.txtRtgCd.Name = "txtRtgCd";
      this.txtRtgCd.Location = new System.Drawing.Point(140, 12);
      this.txtRtgCd.Size = new System.Drawing.Size(160, 22);
      this.Controls.Add(new System.Windows.Forms.Label() { Text = "Routing Group", Location = new System.Drawing.Point(12, 15), AutoSize = true });
      this.Controls.Add(this.txtRtgCd);
      this.dataRowHandler.bind(AppConstants.FIELD_RTG_CD, this.txtRtgCd);
      //
      // btnAddExchange
      //
      this.btnAddExchange.Name = "btnAddExchange";
      this.btnAddExchange.Text = "Add Exchange";
      this.btnAddExchange.Location = new System.Drawing.Point(12, 40);
      this.btnAddExchange.Size = new System.Drawing.Size(220, 22);
      this.Controls.Add(this.btnAddExchange);
      this.btnAddExchange.Click += new System.EventHandler(this.btnAddExchange_Click);
      this.Name = "ViewRoutingGroupDetailInput";
      this.ResumeLayout(false);

    }

    #endregion

    #region Variables declaration
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// The routing code field, locked by the ProtectKeyFields handler.
    /// </summary>
    private lib.ui.control.UITextBox txtRtgCd;
    /// <summary>
    /// Its Click handler is wired in InitializeComponent rather than in the constructor.
    /// </summary>
    private lib.ui.control.UIButton btnAddExchange;
    #endregion
  }
}
