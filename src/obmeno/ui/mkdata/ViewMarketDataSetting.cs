/*
 * A market-data settings form built on UIFunctionFormView, created either with no arguments or
 * from a TraceBrokerSetting and an MkdDefaultSetting. It overrides initializeUIForm to give the
 * window a fixed starting size, and initializeUI as a separate setup hook. It declares grid
 * handlers that take Dapfor.Net.Ui event argument types (GridRowEventArgs, PaintHeaderEventArgs,
 * PaintCellEventArgs) for a stock grid and a broker grid, together with WinForms click and
 * value-changed handlers. Like the chart settings form, it exposes ThemeCode and UpDownColor as
 * get-only properties.
 */
#region Using Directives

using lib.ui;
using lib.ui.form;
using obmeno.pricefeed.Pelvodex;
using obmeno.pricefeed.Class;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using Dapfor.Net.Ui;
using lib.ui.db;

#endregion

namespace obmeno.ui.mkdata
{
    public class ViewMarketDataSetting : UIFunctionFormView
    {
        #region Public Property
        /// <summary>
        /// Get-only auto-property, settable only during construction of this class.
        /// </summary>
        public string ThemeCode { get; }
        public string UpDownColor { get; }

        #endregion

        #region Constructor

        public ViewMarketDataSetting()
        {
            
        }

        /// <summary>
        /// Takes the trace-broker settings and the default market-data settings as two separate
        /// objects, alongside the parameterless constructor.
        /// </summary>
        public ViewMarketDataSetting(TraceBrokerSetting a_trace_broker_setting, MkdDefaultSetting a_mkd_default_setting)
        {
        }
        #endregion

        #region Events

        private void reloadConfig()
        {
            
        }
        private void ViewMarketDataSetting_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Form.Size is in pixels, so the window starts 800 wide by 600 high; this runs as the base
        /// class's form-level hook, distinct from initializeUI.
        /// </summary>
        public override void initializeUIForm()
        {
            Size = new Size(800, 600);
        }
        public override void initializeUI()
        {
        }


        private void resetLabelColor(string a_theme_code)
        {
            
        }

        private void prepareStkTable()
        {
        }

        private void prepareBrkTable()
        {
        }
        #region ====================== tabButtonEvent =====================
        private void filterProduct(string a_product)
        {
           
        }



        private void selectTab_Click(object sender, EventArgs e)
        {
        }

        private void aboutInfo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Callers must handle a null string from this method.
        /// </summary>
        private string GetDisclaimer()
        {
            return null;
        }
        #endregion

        #region ====================== bottomButtonEvent =====================
        private void btnCancel_Click(object sender, EventArgs e)
        {
            
        }
        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// With params, a_param is an empty array when only a_msg is passed.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {

        }
        #region ================= Risk Rule Button ===============

        #region ====================== riskStockButtonEvent =====================

        private void btnStockAdd_Click(object sender, EventArgs e)
        {
           
        }
        private void gridStock_RowAdded(object sender, GridRowEventArgs e)
        {
            
        }
        private void btnStockRemove_Click(object sender, EventArgs e)
        {
            
        }

        #endregion
        #region ====================== riskBrokerButtonEvent =====================

        private void gridBroker_RowAdded(object sender, GridRowEventArgs e)
        {
            
        }

        /// <summary>
        /// PaintHeaderEventArgs and PaintCellEventArgs come from the Dapfor.Net.Ui grid, so these
        /// two handlers have the signatures that grid's header and cell paint events need.
        /// </summary>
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

        private void btnBrokerAdd_Click(object sender, EventArgs e)
        {
            
        }

        private void btnBrokerRemove_Click(object sender, EventArgs e)
        {
            
        }
        private void highlightCheckBox_ValueChanged(object sender, EventArgs e)
        {
            
        }
        #region ====================== riskBrokerPriceOverwriteEvent =====================


        private void gridStock_SelectionChanged(object sender, GridRowEventArgs e)
        {
           
        }

        #endregion
        #endregion



        #endregion

        #endregion

        /// <summary>
        /// Hands both the disposing and the finalizer paths to the base class so its resources are
        /// released.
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
