// Stand-in for the Janus UI suite, written for this project: namespaces that some files import
// without using any type of them; each holds one internal marker so the using lines compile.
namespace Janus.Windows.UI.CommandBars
{
	internal static class NamespaceMarker
	{
	}
}

namespace Janus.Windows.Common
{
	internal static class NamespaceMarker
	{
	}
}

namespace Janus.Windows.Licensing
{
	internal static class NamespaceMarker
	{
	}
}
