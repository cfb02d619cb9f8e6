/*
 * Edits acc_client_doc rows in a detail input view. The constructor builds the columns and sets
 * the title. initializeUI runs the base setup and then init, which subscribes to three grid
 * events: status cell changes, row loading and document-path link clicks. createInputView returns
 * null, and every handler here, including debugOut, has an empty body, so this view adds event
 * wiring but no behaviour of its own.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;

using Dapfor.Net;
using Dapfor.Net.Data;
using Dapfor.Net.Defines;
using Dapfor.Net.Dbo;
using Dapfor.Net.Interfaces;
using Dapfor.Net.Util;
using Dapfor.Net.Ui;

using Janus.Windows.GridEX;

using lib.ui.control;
using lib.ui.defines;
using lib.ui.im;
using lib.ui.html.util;
using lib.ui.hook;
using lib.ui.events;
using lib.ui.form;
using lib.ui.appform;
using lib.common.defines;
using lib.ui.agent;
using obmeno.common.defines;
using Dapfor.Net.Stringer;
using lib.ui.defines.dvo;
using Dapfor.Net.Dbo.Column.Entry;

namespace obmeno.ui.view
{
    public partial class ViewClientDocDetail : UIDetailInputView
    {
        /// <summary>
        /// Detail view editing the acc_client_doc table; the title is the Chinese word for
        /// submitted documents.
        /// </summary>
        public ViewClientDocDetail()
            : base("acc_client_doc", SQLCommandType.Table)
        {
            // The columns are built in the constructor, before the title is set.
            this.InitializeComponent();
            this.setTitle("呈递品");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public override void initializeUI()
        {
            base.initializeUI();

            // init subscribes with +=, so each extra call to initializeUI adds each handler once
            // more.
            init();
        }

        protected override UIDetailDataRowInputView createInputView()
        {
            // No input view is built here; every call returns null.
            return null;
        }

        private void InitializeComponent()
        {
            this.InitializeColumns();
        }

        /// <summary>
        /// Wires status changes, row formatting on load, and document-path link clicks. It runs
        /// after base initialization, because the grid and columns must already exist.
        /// </summary>
        private void init()
        {
            gsStatus.CellValueChanged += new lib.ui.events.UIGridCellEventHandler(gsStatus_CellValueChanged);
            // Rows raise LoadingRow as they load, and it is handled by gridData_FormattingRow, so
            // any per-row formatting belongs in that method.
            gridData.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridData_FormattingRow);
            gsDocPath.LinkClicked += new lib.ui.events.UIGridCellEventHandler(gsDocPath_LinkClicked);
        }

        /// <summary>
        /// The message and parameters are accepted but unused, so calls have no effect.
        /// </summary>
        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        /// <summary>
        /// init does not subscribe this handler.
        /// </summary>
        private void gridData_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
        }

        void gsStatus_CellValueChanged(object sender, lib.ui.events.UIGridCellEventArgs e)
        {
        }

        void gridData_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        void gsDocPath_LinkClicked(object sender, lib.ui.events.UIGridCellEventArgs e)
        {
        }
    }
}
