namespace obmeno.ui.client
{
	public partial class ViewPriceQuoteSummaryWELREVIA
	{
        #region Class Setting (1)

        public class Setting
        {
        }
        #endregion //Class Setting 

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            //
            // mts.ui.client.ViewPriceQuoteSummaryWELREVIA
            //
            this.Name = "ViewPriceQuoteSummaryWELREVIA";
            this.ShowInTaskbar = false;
            this.Text = "ViewPriceQuoteSummaryWELREVIA";
		}
		#endregion
	}
}
