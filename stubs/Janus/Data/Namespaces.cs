// Stand-in written for this project: Janus.Data namespaces that some files import without using
// any type of them; each holds one internal marker so the using lines compile.
namespace Janus.Data
{
	internal static class NamespaceMarker
	{
	}
}

namespace Janus.Data.QueryBuilder
{
	internal static class NamespaceMarker
	{
	}
}

namespace Janus.Data.Dapfor
{
	internal static class NamespaceMarker
	{
	}
}
