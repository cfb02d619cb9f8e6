/*
 * Price-feed view exposed to COM that adds broadcast receiving to ViewPriceFeed. initializeUI runs
 * the base setup first and then initBroadcastReceiver. The size-taking constructor keeps its
 * argument in m_size.
 */
using System.Timers;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using AxSTOCKCHARTXLib;

using lib.ui.control;
using lib.ui.setting;
using lib.ui.appform;
using lib.ui.message;
using lib.ui.resources;
using lib.ui.form;
using lib.client;
using lib.common;

using mts.contexts;
using mts.contexts.monitor;
using mts.contexts.setting;
using mts.contexts.dialog;

using obmeno.common;
using obmeno.common.DapforBusinessData;
using obmeno.common.DapforBusinessData.TradesTurnover;

namespace obmeno.ui
{
    [ComVisible(true)]
    public class ViewPriceFeedAAStockLarge : ViewPriceFeed
    {
        public ViewPriceFeedAAStockLarge(string a_size)
            : base()
        {
            m_size = a_size;
        }

        public ViewPriceFeedAAStockLarge()
            : base()
        {
        }


        public override void initializeUI()
        {
            base.initializeUI();

            // The receiver is started only after base.initializeUI has finished setting up the
            // view.
            base.initBroadcastReceiver();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            Debug.WriteLine("@ViewPriceFeedAAStockLarge, " + a_msg, a_param);
        }



        #region Auto-generated code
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewPriceFeedAAStockLarge
            // 
            this.Name = "ViewPriceFeedAAStockLarge";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
