/*
 * Specializes the buy/sell click-trade order view without changing its behavior. Construction runs
 * the base constructor and then a designer setup that adds nothing. initializeUI defers to the
 * base, and disposal frees the designer container before the base cleanup.
 */
using System.ComponentModel;
using System.Windows.Forms;
using lib.ui.control;
using lib.util;
using obmeno.common;

using System.Timers;

using lib.client;
using lib.client.data;
using obmeno.order;

namespace obmeno.ui.sp.client
{
    /// <summary>
    /// 買売ワンクリック発注
    /// </summary>
    public class ViewSPOrderInputClickTradeSELVINEX : ViewSPOrderInputClickTrade
    {
        #region [ Function ]
        public ViewSPOrderInputClickTradeSELVINEX()
            : base()
        {
            // The designer setup adds no controls, so the form keeps the layout that the base
            // constructor built.
            InitializeComponent();
        }
        #endregion

        #region [ Override Function ]

        /// <summary>
        /// Initialize UI
        /// </summary>
        public override void initializeUI()
        {
            // Delegates unchanged, so UI initialization matches the base click-trade view exactly.
            base.initializeUI();
        }
        #endregion

        #region [ Dispose ]
        /// <summary>
        /// The designer container is released only when disposing is true and it exists. The base
        /// disposal then always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region [ Component Designer generated code ]
        #region [ InitializeComponent ]
        /// <summary>
        /// コンポーネント デザイナ生成コード
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
        #endregion
    }
}
