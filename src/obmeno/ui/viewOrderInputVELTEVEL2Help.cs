using System;
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.control;

namespace obmeno.ui
{
    /// <summary>
    /// Read-only help dialog that lists the order screen shortcut keys.
    /// </summary>
    public class ViewOrderInputVELTEVEL2Help : lib.ui.control.UIView
    {
        /// <summary>
        /// Always reads true and ignores anything written to it.
        /// </summary>
        public bool showOwnOrderOnly
        {
            get { return true; }
            set { }
        }

        public ViewOrderInputVELTEVEL2Help()
            : base()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// set shortcut keys value on this window
        /// </summary>
        /// <param name="a_keys">object to contains shortcut keys value</param>
        public void setShortcutKeys(OrderInputShortcutKeys a_keys)
        {
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
