/*
 * A form view whose only working logic sends debug text to the session: debugOut turns any message
 * into a string and passes it, with any extra arguments, to m_session.flushMsg. The other
 * handlers, the setting methods and initializeUI have empty bodies, and getMiscSettings returns
 * null.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using bsmart.runtime;
using lib.ui.form;
using bsmart.common;
using bsmart.framework.common;
using bsmart.framework.runtime.common;
using bsmart.common.log;
using lib.ui.com;
using Janus.Windows.GridEX;
using lib.ui.grid;
using lib.client.trade;
using bsmart.client;
using bsmart.ui;
namespace obmeno.ui
{
    public class ViewPriceQuoteSummary3 : UIFunctionFormView
    {
        public ViewPriceQuoteSummary3()
        {
        }

        private void initPriceQuoteLists()
        {
        }
        private void InitializeComponent()
        {
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
            // A string message is used as it is, and any other object goes through
            // Convert.ToString; a null message therefore becomes an empty string rather than an
            // exception.
            string l_msg = a_msg as string;
            if (l_msg == null)
            {
                l_msg = Convert.ToString(a_msg);
            }
            // The call without arguments is made when none are passed, so flushMsg receives only
            // the text; otherwise the arguments array is forwarded unchanged.
            if (a_param.Length == 0)
            {
                this.m_session.flushMsg(l_msg);
                return;
            }
            this.m_session.flushMsg(l_msg, a_param);
        }
        private void ViewPriceQuoteList3_AddingProduct(object sender, EventArgs e)
        {
           
        }

        private void ViewPriceQuoteList3_RowClick(object sender, MouseEventArgs e)
        {
        }

        [Serializable]
        public class PageSetting
        {
        }
        private void setMiscSettings(PageSetting a_setting, ViewPriceQuoteList3 a_pq, TabPage a_page)
        {
        }
        public override void setMiscSettings(string a_setting)
        {
            
        }
        public override string getMiscSettings()
        {
            // Callers receive null, not an empty string, when they ask this view for its settings.
            return null;
        }

        public override void initializeUI()
        {
        }

        private void editHeadingToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ChangeTabColor(object sender, DrawItemEventArgs e)
        {
           
        }

       
        public class Setting
        {
        }

    }
}
