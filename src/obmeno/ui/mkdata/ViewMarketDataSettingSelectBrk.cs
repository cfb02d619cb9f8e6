/*
 * A broker-picking dialog built on UIFunctionFormView. It is constructed from a DataTable of
 * already selected brokers and a product code string. Its public surface is getSelectedBrk, which
 * hands a DataTable back to the caller, and repaintLayout, which takes six colours for restyling.
 * The rest are Dapfor grid handlers and WinForms click, key and load handlers.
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
    public class ViewMarketDataSettingSelectBrk : UIFunctionFormView
    {
        /// <summary>
        /// There is no parameterless constructor, so every instance needs a DataTable of brokers
        /// and a product code.
        /// </summary>
        public ViewMarketDataSettingSelectBrk(DataTable a_selected_brk, string a_product_code)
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

        private void gridBroker_RowAdded(object sender, GridRowEventArgs e)
        {

        }

        private void gridBroker_PaintHeader(object sender, PaintHeaderEventArgs e)
        {

        }

        private void gridBroker_PaintCell(object sender, PaintCellEventArgs e)
        {

        }

        private void gridBroker_RowClick(object sender, MouseEventArgs e)
        {

        }

        private void gridBroker_MouseClick(object sender, MouseEventArgs e)
        {

        }

        #region ====================== External Use Method =====================
        /// <summary>
        /// Public accessor for the caller that opened the dialog; the returned DataTable can be
        /// null, so check it before reading rows.
        /// </summary>
        public DataTable getSelectedBrk()
        {
            return null;
        }

        private void txtBrkName_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion

        private void ViewMarketDataSettingSelectBrk_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The six colours are positional: background, font, control background, control border,
        /// highlight, and grid highlight, in that order.
        /// </summary>
        public void repaintLayout (Color a_background_color, Color a_font_color, Color a_control_background_color, Color a_control_border_color, Color a_highlight_color, Color a_grid_highlight_color)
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
