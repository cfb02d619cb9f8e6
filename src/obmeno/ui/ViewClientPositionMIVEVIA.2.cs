/*
 * Adds a client-name search box to the client position view. When Enter is pressed on a chosen
 * name, the row's client_acc_code is copied into the inherited account box txtCacc. The inherited
 * search is rerun only when that changes the account.
 */
namespace obmeno.ui
{
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using lib.ui.control;
    using lib.util;
    using obmeno.control;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class ViewClientPositionMIVEVIA : ViewClientPositionBase
    {
        private IContainer components;
        private TextBoxClientNameSearch txtName;
        private UILabel uiLabel2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewClientPositionMIVEVIA()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // Marks the key handled before any work, so Return is not processed further by
                    // the control or form.
                    e.Handled = true;
                    Cursor.Current = Cursors.WaitCursor;
                    DataRow row = this.txtName.findSelectedRow();
                    // A null row means no name is selected, and the key press does nothing more.
                    if (row != null)
                    {
                        string clientAccCode = row["client_acc_code"].ToString();
                        this.txtCacc.setClientAccCode(clientAccCode);
                        // If txtCacc's last valid account id equals the current one, the search is
                        // skipped.
                        if (this.txtCacc.lastValidCaccId != base.findCurrentCaccId())
                        {
                            base.doFind();
                            // Selects the account text and focuses it, so the user can type over
                            // it.
                            this.txtCacc.SelectAll();
                            ClientLib.setFocus(this, this.txtCacc);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Errors go to ClientLib.errHandle instead of escaping the event handler.
                    ClientLib.errHandle(this, exception);
                }
                finally
                {
                    // Restores the cursor even when the lookup throws.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves a control to index 0, so the last one moved, uiLabel2,
        /// ends up frontmost.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            GridEXLayout layout = new GridEXLayout();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ViewClientPositionMIVEVIA));
            this.txtName = new TextBoxClientNameSearch();
            this.uiLabel2 = new UILabel();
            base.SuspendLayout();
            this.pagesInfo.Location = new Point(4, 0x3a);
            this.pagesInfo.Size = new Size(0x278, 0x12a);
            this.txtProductTypeGrp.Location = new Point(0x20a, 0x38);
            this.txtName.acceptReturn = true;
            this.txtName.BackColor = SystemColors.Window;
            this.txtName.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            layout.LayoutString = manager.GetString("gridEXLayout1.LayoutString");
            this.txtName.DesignTimeLayout = layout;
            this.txtName.DisplayMember = "";
            this.txtName.ForeColor = SystemColors.WindowText;
            this.txtName.ImageVerticalAlignment = ImageVerticalAlignment.Top;
            this.txtName.Location = new Point(60, 0x22);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(0x174, 0x16);
            this.txtName.TabIndex = 0x65;
            this.txtName.ValueMember = "";
            this.txtName.KeyDown += new KeyEventHandler(this.txtName_KeyDown);
            this.uiLabel2.Location = new Point(6, 0x22);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(0x36, 0x17);
            this.uiLabel2.TabIndex = 0x66;
            this.uiLabel2.Text = "=Name";
            base.Controls.Add(this.uiLabel2);
            base.Controls.Add(this.txtName);
            base.Name = "ViewClientPositionMIVEVIA";
            base.Controls.SetChildIndex(this.txtCacc, 0);
            base.Controls.SetChildIndex(this.pagesInfo, 0);
            base.Controls.SetChildIndex(this.txtProductTypeGrp, 0);
            base.Controls.SetChildIndex(this.txtName, 0);
            base.Controls.SetChildIndex(this.uiLabel2, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
