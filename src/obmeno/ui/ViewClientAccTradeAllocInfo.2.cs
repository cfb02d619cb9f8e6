/*
 * Shows a client account's trade allocation info in a grid dialog. retrieveClientAcc puts the
 * account id into the grid caption and retrieves the grid with that id as its only parameter.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.util;
using lib.core;
using lib.data;
using lib.ui;
using lib.ui.control;
using obmeno.report;
using System.Collections.Concurrent;

namespace obmeno.ui
{
    public partial class ViewClientAccTradeAllocInfo : UIView
    {
        public ViewClientAccTradeAllocInfo() : base("client.generic_dialog") { }

        /// <summary>
        /// When disposing is true, Data is disposed along with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                Data.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            UILib.setDockPaddingPanel(this);
            UILib.setGrid(panelGrid, true, true);

            panelGrid.AutoSizeMode = lib.ui.control.PanelGrid.AutoSizeType.FitWindow;

            modifyUI();

            self.resetFocusSequence();
            self.modifyTabOrder(false,
                panelGrid.grid);
        }

        public void retrieveClientAcc(string a_cacc_id)
        {
            panelGrid.Text = language.getMessage("trade_alloc_info", a_cacc_id);
            panelGrid.retrieve(new string[] { a_cacc_id });
        }
    }
}
