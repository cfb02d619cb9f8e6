using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.core;
using lib.ui.control;
using obmeno.control;

namespace obmeno.ui.sp
{
    /// <summary>
    /// Placeholder lookup view: it satisfies IViewLookupProduct but does no lookup, so every caller
    /// gets null results and the setters change nothing.
    /// </summary>
    public class ViewSPLookupProduct : UIView, IViewLookupProduct
    {
        private System.ComponentModel.IContainer components = null;

        public ViewSPLookupProduct()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Always returns null, so callers must treat null as "nothing chosen" and not as an error.
        /// </summary>
        public DataRow showLookup(IWin32Window a_control, string a_default_exchange)
        {
            return null;
        }

        public void setTxtExchangeLookupKey(string lookupKey)
        {
        }

        public void setProductLookupKey(string lookupKey)
        {
        }

        /// <summary>
        /// Always returns null rather than an empty list, so callers must null-check before
        /// iterating.
        /// </summary>
        public System.Collections.IList showLookupMultiSelect(IWin32Window a_control, string a_default_exchange)
        {
            return null;
        }

        public void showAllProductGroup(bool a_show)
        {
        }

        public void showAllProducts(bool a_show)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container; components stays null unless the designer adds
            // something to it.
            if (disposing && (components != null))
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
            //
            // ViewSPLookupProduct
            // 
            this.Name = "ViewSPLookupProduct";
            this.Size = new System.Drawing.Size(280, 272);

        }
        #endregion
    }
}
