/*
 * Extended-trade order view derived from ViewOrderInputGlobal. initializeUI, resetScreen and
 * sendOrder each call only their base versions, so behaviour matches the global order view.
 * InitializeComponent is empty, and the class declares no Dispose of its own.
 */
using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui;
using lib.ui.control;
using lib.util;
using mts.hk.ui;
using obmeno.order;
using obmeno.ui;
using mts.uk.ui;
using lib.ui.events;
using lib.ui.appform;
using lib.ui.widget;

namespace obmeno.ui
{
    /// <summary>
    /// Date     By Case    Description
    /// </summary>
    public class ViewOrderInputGlobalExtendTrade : ViewOrderInputGlobal
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewOrderInputGlobalExtendTrade()
        {
            // Adds no controls, because InitializeComponent has an empty body.
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        public override void initializeUI()
        {
            // Only the base initialisation runs.
            base.initializeUI();
        }

        /// <summary>
        /// 
        /// </summary>
        public override void resetScreen()
        {
            // Screen reset is left entirely to ViewOrderInputGlobal.
            base.resetScreen();
        } 
       
        /// <summary>
        /// 
        /// </summary>
        protected override void sendOrder()
        {
            // Orders are sent through the base path with no extra checks.
            base.sendOrder();
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
