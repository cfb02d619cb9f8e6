/*
 * A trade book view built on UIFunctionFormView; construction runs InitializeComponent before the
 * designer part's init, and viewTrade_TradeReceived receives ViewTrades.TradeEventArgs for each
 * trade event.
 */
using System.ComponentModel;
using System.Windows.Forms;

using lib.core;
using lib.util;
using lib.common;
using lib.client;
using lib.ui;
using lib.ui.form;
using lib.streaming;
using lib.data;
using Janus.Windows.GridEX;

using obmeno.common;
using mts.core;

namespace obmeno.ui
{
    public partial class ViewTradeBook : lib.ui.form.UIFunctionFormView
    {

        public ViewTradeBook()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            init();
        }

        private void viewTrade_TradeReceived(object sender, ViewTrades.TradeEventArgs e)
        { 
                
        }
    }
}
