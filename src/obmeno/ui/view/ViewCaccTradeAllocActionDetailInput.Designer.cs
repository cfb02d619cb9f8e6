namespace obmeno.ui.view
{
  // ======================================================================================================
  // ClassName	: ViewCaccTradeAllocActionDetailInput (designer half)
  // Description	: The designer's container of the screen.
  // ======================================================================================================
  public partial class ViewCaccTradeAllocActionDetailInput
  {
    private System.ComponentModel.IContainer components = null;
  }
}
