namespace obmeno.ui
{
    /// <summary>
    /// The container of the balance view's designer components.
    /// </summary>
    public partial class ViewClientAccBalanceDALDALIN
    {
        private System.ComponentModel.IContainer components = null;
    }
}
