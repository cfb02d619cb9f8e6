/*
 * Adds a function form view whose designer fills the form with a tree of client accounts' buys and
 * sells. initializeUI attaches the tree's AfterSelect handler. The population, report and
 * selection methods leave the form unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;


using lib.message;
using lib.report;
using lib.util;
using lib.ui;
using lib.ui.control;
using lib.ui.data;
using lib.ui.form;
using lib.ui.value;

using mts.message;
using obmeno.order;
using mts.client;
using mts.report;

using javaswing.ui.env;

namespace obmeno.ui.client.dalbevan
{
	/// <summary>
	/// Summary description for ViewClientTradeSummary.
	/// </summary>
	public partial class ViewClientTradeSummary : lib.ui.form.UIFunctionFormView
	{
        #region Constructors (1)

        public ViewClientTradeSummary()
        {
			InitializeComponent();
		}

        #endregion Constructors 

        #region Private Methods (5)

        public override void initializeUI()
		{
            // Attached in initializeUI rather than in the designer: calling it twice would run the
            // handler twice for each selection.
            this.treeCaccBuySell.AfterSelect += new TreeViewEventHandler(treeCaccBuySell_AfterSelect);
		}

        private void btnGenerateReport_Click(object sender, EventArgs e)
        {
        }


        private void PopulateTreeView()
        {
        }

        private void treeCaccBuySell_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void refreshReport(DataTable l_table)
        {
        }

        #endregion Private Methods 
	}
}
