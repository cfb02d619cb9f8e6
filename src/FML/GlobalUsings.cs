// The formulas write DataProvider.IDataProvider inside namespace FML with only using obmeno.ui.chart.
global using DataProvider = obmeno.ui.chart.DataProvider;

// Namespaces that the formula files (and ui/chart/AxisXCollection.cs) import but use nothing from;
// declared here so those using lines resolve. Drop a line once its namespace has a real type.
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
