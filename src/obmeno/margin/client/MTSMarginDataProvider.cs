using System.Collections.Generic;
using lib.margin.data;

namespace obmeno.margin.client
{
    /// <summary>
    /// Gives the margin inputs of client accounts; each site's provider reads them its own way.
    /// </summary>
    public abstract class MTSMarginDataProvider
    {
        public abstract MarginInputBase getAccountMarginInput(string a_accountId, MarginParameterBase a_param);

        public abstract List<MarginInputBase> getAccountMarginInputs(List<string> a_accountIds, MarginParameterBase a_param);
    }
}
