/*
 * Runs a startup sequence for the host list view. It first sends a cold-start market-data request
 * carrying the host's build key. Next, for the colour and chart profiles, it loads the locally
 * stored profile and uses it when its header matches the request that would be built for the
 * current user. Otherwise it asks for that profile over the network. The steps run in order inside
 * run, and getInterval always reports 1000.
 */
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.util;
using mts.client;
using mts.util;
using lib.model;

namespace obmeno.ui.mkdata {
    public partial class InitiialTimer : ITimerProcess {
        /// <summary>
        /// Every step in run goes through host and its client, so a null host fails on the first
        /// call.
        /// </summary>
        public InitiialTimer( ViewAHCoList a_host ) {
            host = a_host;
        }

        private void debugOut( object a_msg, params object[ ] a_param ) {
            host.mts_client.debugOut( this, a_msg, a_param );
        }

        public void run() {
            //Step 1:
            host.mts_client.sendRSpMDRequest( MDReport.RT_COLD_START, null,
                MDReport.TYPE_PACK_MD, host.key_build_info, MDReport.REQ_TARGET_CLIENT_DIRECT );

            //Step 2: req profile color
            Profile p = ProfileManager.loadProfile( ProfileType.MD_COLOR.ToString( ) );
            Profile user_param = ProfileManager.getUserParamProfile();
            // The user id for both profile requests comes from the client's ViewAHCoList form, not
            // from host itself.
            ViewAHCoList ahco = host.mts_client.getForm<ViewAHCoList>();

            RequestProfileHelper rpColorHelper = host.mts_client.makeRequestProfileRSpHelper( RequestProfileType.MARKET_DATA_COLOR );
            RequestProfile reqMDColorInfo = new RequestProfile( ahco.user_id, lib.model.ProfileType.MD_COLOR, rpColorHelper );
            // The null check comes first and short-circuits, so a missing stored profile never
            // reaches isExactRequestProfile and falls through to the request branch.
            if ( p != null && rpColorHelper.isExactRequestProfile( p.header, reqMDColorInfo ) ) {
                host.applyDefault( p );
            } else {
                // Reached when there is no stored colour profile or its header differs from
                // reqMDColorInfo, so a stale local copy is replaced by asking for a fresh one.
                host.mts_client.sendCRspRequestProfileReq( ahco.user_id,
                    lib.model.ProfileType.MD_COLOR, host.mts_client.makeRequestProfileRSpHelper( RequestProfileType.MARKET_DATA_COLOR ) );
            }

            // Step 3: Default Setting Layout
            sp.prefs.SettingLayout.getDefaultSettingLayout();

            // Step 4: req profile chart
            Profile chart_profile = ProfileManager.loadProfile( ProfileType.MD_CHART.ToString() );
            RequestProfileHelper rpChartHelper = host.mts_client.makeRequestProfileRSpHelper( RequestProfileType.MARKET_DATA_CHART );
            RequestProfile reqMDChartInfo = new RequestProfile( ahco.user_id, lib.model.ProfileType.MD_CHART, rpChartHelper );
            // Unlike the colour step, the chart profile also needs a non-empty body, so a stored
            // chart profile with a matching header but zero-length body still triggers the server
            // request.
            if ( chart_profile != null && chart_profile.body.Length > 0 && rpChartHelper.isExactRequestProfile( chart_profile.header, reqMDChartInfo ) ) {
                UserControl.setMDChartTemplateDefault( chart_profile );
            } else {
                // The template is requested from the server target with an empty key string,
                // unlike the client-direct cold-start request.
                host.mts_client.sendRSpMDRequest( MDReport.RT_GetIntradayChartTemplate, null,
                    MDReport.TYPE_PACK_MD , "", MDReport.REQ_TARGET_SERVER_MT );
            }
        }


        public int getInterval() {
            return 1000;
        }
    }
}
