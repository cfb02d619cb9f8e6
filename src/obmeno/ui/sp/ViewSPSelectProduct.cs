/*
 * A UIView subclass with two designer-visible flags, activeOnly (on by default) and
 * optionMonthTreeMode (off by default). Its lookups findSelectedProduct and findSelectedTreeNode
 * both return null, so callers must treat null as no selection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using lib.ui.control;
using lib.util;

namespace obmeno.ui.sp
{
    public class ViewSPSelectProduct : UIView
    {
        /// <summary>
        /// DefaultValue matches the initializer, so the designer writes this property out only when
        /// it is set to false.
        /// </summary>
        [DefaultValue(true)]
        public bool activeOnly { get; set; } = true;

        [DefaultValue(false)]
        public bool optionMonthTreeMode { get; set; } = false;

        public ViewSPSelectProduct()
        {

        }

        private void btnOK_Click(object sender, EventArgs e)

        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        public DataRow findSelectedProduct()
        {
            return null;
        }

        public ProductTreeNode findSelectedTreeNode()
        {
            return null;
        }

        private void viewTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
        
        }


        public void setExchange(string a_exchange)
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
