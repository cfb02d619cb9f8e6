using System;
using System.Windows.Forms;

using obmeno.control;
using lib.util;
using lib.ui;

namespace obmeno.ui
{
    /// <summary>
    /// Shortcut key help dialog. An ArgumentException while filling in the keys is reported to the
    /// dealer instead of being thrown.
    /// </summary>
    public partial class ViewOrderInputVELTEVEL4Help : lib.ui.control.UIView
    {
        /// <summary>
        /// Always reads true and ignores anything written to it.
        /// </summary>
        public bool overrideShortcuts
        {
            get { return true; }
            set { }
        }

        public ViewOrderInputVELTEVEL4Help()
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
		/// Populate all shortcut keys settings to the keying fields on screen.
		/// </summary>
		private void populateShortcutKeysToScreen(OrderInputShortcutKeys a_keys)
		{
        }

        /// <summary>
        /// set shortcut keys value on this window
        /// </summary>
        /// <param name="a_keys">object to contains shortcut keys value</param>
        public void setShortcutKeys(OrderInputShortcutKeys a_keys)
        {
            try
            {
                populateShortcutKeysToScreen(a_keys);
            }
            catch (System.ArgumentException aex)
            {
                Util.dbg(aex.ToString());

                // No matching enum value found
                string[] l_keys = aex.Message.Split('\n');

                UITools.showMessageBox(string.Format(obmeno.lang.ErrorMessageMTS.ERR034, l_keys[0]),
                                              this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		private void btnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

        private void ViewOrderInputVELTEVEL4Help_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event handler for btnResetMode1 onClick event.
        /// Reset all keys in Settings to shortcut only.
        /// </summary>
        private void btnResetMode1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Change the keys to QUARITIX mode.
        /// </summary>
        private void btnResetQUARITIX_Click(object sender, EventArgs e)
        {
            // Clears all of UiConfig, not just the shortcut keys.
            UiConfig.Clear();
        }

        private void cbOverrideSetting_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
