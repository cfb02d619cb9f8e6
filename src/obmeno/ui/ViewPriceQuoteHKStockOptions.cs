using System.ComponentModel; 

namespace obmeno.ui
{
	/// <summary>
	/// Stock option variant of the HK options quote view; the only difference is the lookup key
	/// "HKF_STK_OPTION" set on comboOptions in InitializeComponent, which selects the options list.
	/// </summary>
	public class ViewPriceQuoteHKStockOptions : ViewPriceQuoteHKOptions
	{
		private System.ComponentModel.IContainer components=null;
		public ViewPriceQuoteHKStockOptions()
		{
			InitializeComponent(); 
		}
 
 
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
            // comboOptions
            // 
            this.comboOptions.lookupKey = "HKF_STK_OPTION";
            // 
            // ViewPriceQuoteHKStockOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "ViewPriceQuoteHKStockOptions";
            this.ResumeLayout(false);

		} 
		#endregion
	}
}
