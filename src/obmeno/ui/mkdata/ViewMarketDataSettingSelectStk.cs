/*
 * A stock-picking dialog built on UIFunctionFormView and constructed from a DataTable of already
 * selected stocks. It mirrors the broker dialog: getSelectedStk hands a DataTable back to the
 * caller, and repaintLayout takes the same six positional colours. It also declares Dapfor grid
 * paint, row and mouse handlers and a key-down handler for the product code box.
 */
using Dapfor.Net.Ui;
using lib.ui;
using lib.ui.form;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace obmeno.ui.mkdata
{
    public class ViewMarketDataSettingSelectStk : UIFunctionFormView
    {
        /// <summary>
        /// Only this constructor exists, so a DataTable of current stocks must always be supplied;
        /// unlike the broker dialog, it takes no product code.
        /// </summary>
        public ViewMarketDataSettingSelectStk(DataTable a_selected_stk)
        {

        }

        public override void initializeUI()
        {

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {

        }

        private void gridStock_RowAdded(object sender, GridRowEventArgs e)
        {

        }

        private void gridStock_PaintHeader(object sender, PaintHeaderEventArgs e)
        {

        }

        private void gridStock_PaintCell(object sender, PaintCellEventArgs e)
        {

        }

        private void gridStock_RowClick(object sender, MouseEventArgs e)
        {

        }

        private void gridStock_MouseClick(object sender, MouseEventArgs e)
        {

        }

        #region ====================== External Use Method =====================
        /// <summary>
        /// Public accessor for the opener; the returned DataTable can be null, so check it before
        /// use.
        /// </summary>
        public DataTable getSelectedStk()
        {
            return null;
        }

        private void txtProductCode_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion

        private void ViewMarketDataSettingSelectStk_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same positional colour order as the broker dialog's repaintLayout, so the two dialogs
        /// can be restyled with one set of values.
        /// </summary>
        public void repaintLayout(Color a_background_color, Color a_font_color, Color a_control_background_color, Color a_control_border_color, Color a_highlight_color, Color a_grid_highlight_color)
        {

        }

        /// <summary>
        /// Hands disposal on both paths to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
