namespace obmeno.ui.view
{
  // ======================================================================================================
  // ClassName	: ViewClOrderAllocTradeDetail (designer half)
  // Description	: The designer's container of the screen.
  // ======================================================================================================
  public partial class ViewClOrderAllocTradeDetail
  {
    private System.ComponentModel.IContainer components = null;
  }
}
