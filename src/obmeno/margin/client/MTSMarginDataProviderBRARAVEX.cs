/*
 * Overrides the MTS margin data provider's single-account and multi-account input lookups so that
 * both return null, whatever account ids and parameters are passed.
 */
using System.Collections.Generic;
using lib.core.logging;
using lib.margin.data;
using lib.domain.client;
using mts.client;

namespace obmeno.margin.client
{
    public class MTSMarginDataProviderBRARAVEX : MTSMarginDataProvider
    {
        public override MarginInputBase getAccountMarginInput(string a_accountId, MarginParameterBase a_param)
        { return null; }

        public override List<MarginInputBase> getAccountMarginInputs(List<string> a_accountIds, MarginParameterBase a_param)
        { return null; }

    }

}
