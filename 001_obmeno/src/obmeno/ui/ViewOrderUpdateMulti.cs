using System.Windows.Forms;

using lib.core;
using lib.data.database;
using lib.ui.control;
using lib.ui.dialog;
using lib.ui.events;
using lib.ui.form;
using lib.ui.notify;
using lib.ui.utils;

using obmeno.core;
using obmeno.dataobj;
using obmeno.ui.helper;
using obmeno.utils;

namespace obmeno.ui
{
    public partial class ViewOrderUpdateMulti : UIView
    {
        public ViewOrderUpdateMulti()
        {
            InitializeComponent();
            init();
        }
        #region Private Methods

        /// <summary>
        /// Initialization.
        /// </summary>
        private void init()
        {
            // Empties the inherited shortcut, menu and toolbar lists, so this view starts with
            // none of them.
            this.ShortcutFunctions.Clear();
            this.MenuItems.Clear();
            this.ToolBarItems.Clear();

            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
