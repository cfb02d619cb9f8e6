using System;
namespace obmeno.ui.client.braravex
{
    public partial class ViewProductPositionEnquiryBRARAVEX
    {
        #region Class Setting (1)

        [Serializable]
        public class Setting
        {
        }
        #endregion //Class Setting 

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
        private System.ComponentModel.IContainer components = null;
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
