/*
 * A product lookup view built on UIView, with single-row and multi-row lookups that take an owner
 * window and a default exchange, and switches for showing all product groups or all products. Both
 * constructors funnel into one shared init step.
 */
using System.ComponentModel;
using System.Collections;
using lib.ui.control;
using System.Windows.Forms;
using System.Data;
using lib.core;
using welrevia.datasources;

using obmeno.ui.sp;

namespace obmeno.control
{
    public class ViewLookupProduct : lib.ui.control.UIView
    {
        private System.ComponentModel.IContainer components;

        private IViewLookupProduct view;

        /// <summary>
        /// Same as passing false for a_sp_lookup, so every instance goes through init with an
        /// explicit flag.
        /// </summary>
        public ViewLookupProduct()
        {
            init(false);
        }

        public ViewLookupProduct(bool a_sp_lookup)
        {
            init(a_sp_lookup);
        }


        private void init(bool a_sp_lookup)
        {
        }

        public DataRow showLookup(IWin32Window a_control, string a_default_exchange)
        {
            return null;
        }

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


        protected override void Dispose( bool disposing )
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
