/*
 * A price quote summary view that picks its price, feed and research panels by product. If
 * App.Product contains MCPM, it uses the TSEG panel and hides system messages. A SYSTEM listener
 * arranges eight price slots and displays them for country MY. If the reference page directory
 * exists, a quote summary plugin is registered and shown, and it is shown again whenever the
 * hosting form is resized to a non-zero size. Otherwise an error sound plays.
 */
using lib.common;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace obmeno.ui
{
    public class ViewPriceQuoteSummaryMY : ViewPriceQuoteSummary
    {
        public override void initializeUI()
        {
            base.initializeUI();

            priceContainer = system_container; 
            // The default feed panel is the first child of panelMCPMDepth. MCPM products switch to
            // the first child of panelTSEG.
            pricefeedPanel = panelMCPMDepth.Controls[0] as Panel;
            if (AppConfig.get("App.Product").Contains("MCPM"))
            {
                pricefeedPanel = panelTSEG.Controls[0] as Panel;
                systemMessagePanel.Visible = false;
            }
            researchPanel = panelSummary.Controls[0] as Panel;

            handlerMKT.addSYSTEMListener(delegate
            {
                // Eight slots are used. For MCPM only slots 0 to 4 are filled from
                // tscePriceContainer, and slots 5 to 7 stay null.
                Control[] prices = new Control[8];
                if (AppConfig.get("App.Product").Contains("MCPM"))
                {
                    for (int lp = 0; lp < 5; lp++)
                    {
                        prices[lp] = tscePriceContainer.Controls[lp];
                    }
                    prices[4].BringToFront();//Last Close
                }
                else
                {
                    for (int lp = 0; lp < 8; lp++)
                    {
                        if (lp < 5)
                            prices[lp] = priceContainer.Controls[lp];
                        else
                            prices[lp] = new PriceContainerBasic();
                    }
                    // Otherwise slots 0 to 4 come from priceContainer and slots 5 to 7 are new
                    // PriceContainerBasic controls. The three BringToFront calls leave slot 4 on
                    // top, then 5, then 2.
                    prices[2].BringToFront();
                    prices[5].BringToFront();
                    prices[4].BringToFront();
                }
                displayPriceFeed(prices);
                displayPriceFeedByInstCountry("MY");
            });

            broadcastPriceFeed();

            string l_refPagePath = this.retrieveRefPage();
            bool l_found = false;
            // The reload interval defaults to 5 when App.SummaryReloadInterval is not set.
            int l_interval = AppConfig.getInt("App.SummaryReloadInterval", 5);

            // The plugin is registered under "ReportQuoteSummary" only when the reference page
            // directory exists.
            if (Directory.Exists(l_refPagePath))
            {
                PluginRptQuoteSummaryHandlerMY l_plugin = new PluginRptQuoteSummaryHandlerMY();
                l_plugin.setRefPage(l_refPagePath);
                l_plugin.setTimerInterval(l_interval);
                starter.addPluginHandler("ReportQuoteSummary", l_plugin);
                l_found = true;
            }

            if (l_found)
            {
                showQuoteSummary();
            }
            else
            {
                SoundPlayer.getInstance().play(project_name + ".Error");
            }
            try
            {
                if (pricefeedPanel != null)
                {
                    if (pricefeedPanel.Parent != null)
                    {
                        Form l_viewForm = pricefeedPanel.Parent.FindForm();
                        if (l_viewForm != null)
                            l_viewForm.Resize += delegate
                            {
                                if (l_viewForm.Width != 0 && l_viewForm.Height != 0)
                                    showQuoteSummary();
                            };
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            handler.debugOut(AppConfig.getInt("App.Debug", 5), "ViewPriceQuoteSummary", a_msg, a_param);
        }

        public ViewPriceQuoteSummaryMY()
            : base()
        {

        }
    }
}
