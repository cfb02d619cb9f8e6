// Namespaces that the service bridges and proxies (lib/proxy) name in their usings and that hold none of the types they use.
namespace mts.user { }
namespace mts.product { }
namespace mts.setting { }
namespace obmeno.asp { }
namespace obmeno.command { }
namespace obmeno.release { }
namespace obmeno.pres { }
namespace obmeno.cashflow { }
namespace obmeno.veltevel.nested.data.task { }
namespace obmeno.veltevel.sodium { }
