/*
 * Detail container view for exchange channels with no row input view of its own. setExchange loads
 * one exchange by its code through the INQ_EXCHANGE query. When the query returns any row, the
 * first row becomes the page data and the page's initializeUI runs again.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.client;

namespace obmeno.ui.view
{
  public partial class ViewExchangeChannelDetail : UIDetailInputView
  {
    public ViewExchangeChannelDetail()
      : base()
    {
      InitializeComponent();      
    }

    protected override lib.ui.appform.UIDetailDataRowInputView createInputView()
    {
      return null;
    }

    public void setExchange(String a_exchange_code)
    {
      DataTable _data;
      
      getPage().DBInvoker.Select(AppConstants.INQ_EXCHANGE, new {exchange_code = a_exchange_code}, out _data);
      // With no match, the page keeps its current data and is not re-initialised; with several
      // matches, only row 0 is used.
      if (_data.Rows.Count > 0)
      {
        getPage().Data = _data.Rows[0];
        // Called after Data is assigned, so initialisation works from the newly loaded row.
        getPage().initializeUI();
      }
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
            // ViewExchangeChannelDetail
            // 

            this.Name = "ViewExchangeChannelDetail";
            this.ResumeLayout(false);

    }

    #endregion

    #region Variables declaration
    private System.ComponentModel.IContainer components = null;
    #endregion
  }
}
