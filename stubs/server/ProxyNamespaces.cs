// Namespaces that the server stubs built here (lib/proxy) name in their usings and that hold none of the types they use.
namespace obmeno.asp { }
namespace obmeno.command { }
namespace obmeno.release { }
namespace obmeno.cashflow { }
namespace obmeno.veltevel.nested.data.task { }
namespace obmeno.veltevel.sodium { }
