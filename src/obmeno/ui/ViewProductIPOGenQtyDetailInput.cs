/*
 * Detail-row input view for IPO quantity entries, built on UIDetailDataRowInputView. The
 * constructor calls an empty InitializeComponent. The init helper, the text-change, BeforeOK, add,
 * delete, refresh and checkbox handlers and initializeUI all have empty bodies. No quantity is
 * read, validated or written back by this class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.dialog;
using lib.ui.events;
using lib.util;
using gui;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public class ViewProductIPOGenQtyDetailInput : UIDetailDataRowInputView
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewProductIPOGenQtyDetailInput()
        {
            // Adds no controls, since InitializeComponent is empty.
            this.InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// The class declares no components container and no Dispose of its own.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Private helper with an empty body.
        /// </summary>
        private void init()
        {
        }

        #region UI Event
        private void uiNumericTextBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtQty_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Nothing runs before OK, so entries are never rejected here.
        /// </summary>
        private void ViewProductIPOGenQtyDetailInput_BeforeOK(object sender, EventArgs e)
        {
        }
        #endregion UI Event

        #endregion Component Designer generated code

        /// <summary>
        /// 
        /// </summary>
        public override void initializeUI()
        {
        }

        #region UI Events
        /// <summary>
        /// Clicking the add button does nothing.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The delete button has no effect.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Nothing is refreshed.
        /// </summary>
        private void refresh()
        {
        }

        /// <summary>
        /// Toggling the checkbox changes nothing.
        /// </summary>
        private void cbIndiviual_CheckedChanged(object sender, System.EventArgs e)
        {
        }
    }
}
