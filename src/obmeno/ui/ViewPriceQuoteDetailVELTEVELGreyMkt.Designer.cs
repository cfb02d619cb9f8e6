namespace obmeno.ui
{
    internal partial class ViewPriceQuoteDetailVELTEVELGreyMkt
    {
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewPriceQuoteDetailVELTEVELGreyMkt
            // 
            this.Name = "ViewPriceQuoteDetailVELTEVELGreyMkt";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
