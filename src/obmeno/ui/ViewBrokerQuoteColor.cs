/*
 * A form view on UIControlFormView whose only working code is initializeUI and Dispose, and both
 * of them just call the base class. It declares handlers for dataset save, open and clear, grid
 * row loading and double-clicks, tab changes and the add, remove and search buttons, plus the
 * addRow and toggleTabControl1Buttons helpers, but every one of these bodies is empty. Calling any
 * of them changes no data, grid or button state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using obmeno.data;
using lib.gui;
using lib.client;
using lib.data;
using lib.ui.events;
using Janus.Windows.GridEX;
using obmeno.config;
using lib.ui;
using Janus.Windows.GridEX.EditControls;
using lib.ui.appform;
using lib.ui.control.dataset;
using lib.util;
using lib.ui.control;
using obmeno.ui.control;

namespace obmeno.ui
{
	/// <summary>Summary description for ViewBrokerQuoteColor.</summary>
	public class ViewBrokerQuoteColor : UIControlFormView
	{
        public ViewBrokerQuoteColor()
            : base()
		{
		}

        #region UIControlFormView override Function Block
        /// <summary>
        /// Runs only the base initialisation; this class adds no setup of its own.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
        }
        #endregion

        #region Component Designer generated Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
        #endregion

        #region Data Update Event Handle Function Block
        /// <summary>
        /// Empty, so a finished save triggers no follow-up work here.
        /// </summary>
        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }
        #endregion

        #region Grid Event Handle Function Block

        /// <summary>
        /// Empty, so loading a grid row does nothing beyond what the grid itself does.
        /// </summary>
        private void uiGrid_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

		private void uiGrid2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion

		#region ControlBasic Event Handle Function Block

        private void btnAdd_Click(object sender, EventArgs e)
        {
        }

		private void btnAddAll_Click(object sender, EventArgs e)
		{
		}
        
		/// <summary>
		/// Takes a row but copies, checks or adds nothing.
		/// </summary>
		private void addRow(DataRow l_row)
		{
		}

        private void btnRemove_Click(object sender, EventArgs e)
        {
        }

        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaves e untouched, so opening the dataset is never cancelled here.
        /// </summary>
        private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        private void btnBrkNoAdd_Click(object sender, EventArgs e)
        {
        }

        private void btnBrkSearch_Click(object sender, EventArgs e)
        {
        }

        private void btnBrkNoRemove_Click(object sender, EventArgs e)
        {
        }

        private void btnBrkNoRemoveAll_Click(object sender, EventArgs e)
        {
        }

        private void uiGrid3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void uiTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignores a_showFirstTabButtons; no buttons are shown or hidden.
        /// </summary>
        private void toggleTabControl1Buttons(bool a_showFirstTabButtons)
        {
        }
		#endregion
    }

}
