/*
 * Filters a client position view by a typed code. The key-down handler acts when Enter is pressed
 * and txtName has text. It builds a map from each position's iid to its instrument shortcode,
 * taken from dataSource, and skips positions whose market type KRXHeldCodeManager excludes. It
 * wraps that map and mUserInfo in a new ClientPositionLogic and passes it with the text to
 * DealerFilter.SetFilterString. Enter on empty text, or any other key, clears the filter instead.
 */
#region USING =========================================================
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.common;
using obmeno.common.model;
using obmeno.ui.usercontrol;

using lib.client;
using lib.ui;
using lib.ui.control;
using Newtonsoft.Json.Linq;
using mts.client;
#endregion ========================================================USING
namespace obmeno.ui
{
	public class ViewClientPositionMIVEVIA : ViewClientPositionBase
	{
        public ViewClientPositionMIVEVIA()
            : base()
        {
            this.InitializeComponent();
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        // Enter key event
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // A non-empty code builds a fresh filter on every Enter, so the map reflects
                // dataSource as it is at that moment.
                if (this.txtName.Text.Length > 0)
                {
                    // Shownames
	                Dictionary<int, string> iid_map_name = new Dictionary<int, string>();

                    LogPlatform.Current.Debug("[SIMULATION-MODE] Filter Code=" + this.txtName.Text);
                    foreach (ClientPositionItem item in this.dataSource.Values)
                    {
                        // The KRX market-type check runs only while a KRXHeldCodeManager instance
                        // exists; otherwise every position is kept.
                        if (KRXHeldCodeManager.HaveInstance() == true)
                        {
                            string market_type = this.mMtsService.GetMarketTypeFromIID(item.iid);
                            if (KRXHeldCodeManager.IsKRXExceptMarketType(market_type) == true)
                            {
                                LogPlatform.Current.Debug("[SIMULATION-MODE] KRX SKIP iid=" + item.iid);
                                continue;
                            }
                        }

                        // Stays an empty string unless the TryGetValue callback runs, so a
                        // position without a trade config entry maps to "".
                        string shownameForIndex = "";
                        this.mMtsService.GetInstrumentTradeConfigManager().TryGetValue(item.iid, p => shownameForIndex = p.shortcode);
                        
                        // int.Parse requires each iid to be a decimal integer string, and a second
                        // position with the same parsed iid makes Add throw.
                        iid_map_name.Add(int.Parse(item.iid), shownameForIndex);
                    }

                    // Create: Client Position Logic
                    ClientPositionLogic mClientPositionLogic = new ClientPositionLogic(ref this.mUserInfo, ref iid_map_name);

                    // The logic object carries the name map and user info that the filter is built
                    // from, keyed by the typed code.
                    DealerFilter.SetFilterString(this.txtName.Text, mClientPositionLogic);

                    // Returning here skips the clear-filter branches, so the new filter stays
                    // active.
                    return;
                }
                else
                {
                    LogPlatform.Current.Debug("[SIMULATION-MODE] Clear Filter Code");
                    DealerFilter.ClearFilter();
                }
            }
            else
            {
                // Any key other than Enter clears the filter, so editing the code removes the
                // filter until Enter is pressed again.
                DealerFilter.ClearFilter();
            }
        }


        /// <summary>
        /// The clean up.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "Reviewed. Suppression is OK here.")]
        private void InitializeComponent()
        {
            
        }


        
        #endregion
    }
}
