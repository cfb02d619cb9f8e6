namespace obmeno.ui.view
{
  // ======================================================================================================
  // ClassName	: ViewCaccTradeAllocActionDetail (designer half)
  // Description	: The designer's container of the screen.
  // ======================================================================================================
  public partial class ViewCaccTradeAllocActionDetail
  {
    private System.ComponentModel.IContainer components = null;
  }
}
