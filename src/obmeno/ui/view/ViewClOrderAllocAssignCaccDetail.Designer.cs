namespace obmeno.ui.view
{
  // ======================================================================================================
  // ClassName	: ViewClOrderAllocAssignCaccDetail (designer half)
  // Description	: The designer's container of the screen.
  // ======================================================================================================
  public partial class ViewClOrderAllocAssignCaccDetail
  {
    private System.ComponentModel.IContainer components = null;
  }
}
