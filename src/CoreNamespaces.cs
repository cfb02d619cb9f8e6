// Namespaces that files of obmeno (exceptions, streaming, margin, price feed ...) name in their usings and that hold none of the types they use.
namespace obmeno.veltevel.encryption { }
namespace lib.span { }
namespace lib.csp { }
namespace lib.database { }
namespace mtdb.exception { }
namespace mts.data { }
namespace obmeno.veltevel.common { }
namespace lib.core.logging { }
namespace lib.domain.client { }
