/*
 * Input view for one IPO group quota row. InitializeComponent delegates setup to
 * initializeControls, and the AE group combo is bound to _aeGroups each time it lays out.
 */
using System.ComponentModel;
using System.Windows.Forms;
using lib;
using lib.ui;
using lib.ui.appform;
using lib.ui.events;
using lib.util;

namespace obmeno.ui.view
{
    public partial class ViewProductIPOGroupQuotaDetailInput : UIDetailDataRowInputView
    {
        public ViewProductIPOGroupQuotaDetailInput()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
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
            initializeControls();
        }
        #endregion

        private void cmbAEGroups_Layout(object sender, LayoutEventArgs e)
        {
            // Rebinds on every layout pass, with AEGROUP as the stored value and NAME_1 as the
            // shown text.
            cmbAEGroups.DataSource = _aeGroups;
            cmbAEGroups.ValueMember = "AEGROUP";
            cmbAEGroups.DisplayMember = "NAME_1";
        }
    }
}
