/*
 * Declares a data manager type that adds no members to CacheDataManagerBase.
 */
namespace obmeno.ui.chart.DataProvider
{
    public class IntraDataManagerBase : CacheDataManagerBase
    {

    }
}
