namespace obmeno.ui.client.braravex
{
    partial class ViewCaccTodayTradeNetAmtBRARAVEX
    {
        private System.ComponentModel.IContainer components = null;

        #region Private Structs (1)

        private struct CcyAmount
        {
            public decimal TotalNetBuySell { get; }
            public decimal TotalTurnover { get; }
        }

        #endregion

        #region Component Designer generated code /// <summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        #endregion
    }
}
