// Namespaces that chart_renderer.cs names in its usings and that hold none of the types it uses.
namespace lib.common.plugin { }
namespace lib.common.intf { }
namespace bsmart.common.model { }
