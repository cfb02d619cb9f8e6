// The formulas write DataProvider.IDataProvider inside namespace FML with only using obmeno.ui.chart.
global using DataProvider = obmeno.ui.chart.DataProvider;

// Namespaces the formula files import and use nothing from; declared so those using lines resolve.
namespace obmeno.ui.chart.GDIPlus
{
}

namespace lib.common
{
}

namespace obmeno.common
{
}

namespace obmeno.common.helper
{
}
