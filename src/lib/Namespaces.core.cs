// Namespaces that the order, price feed and calculator files name in their usings and that hold none of the types they use yet.
namespace lib.req { }
namespace lib.res { }
namespace lib.file { }
namespace lib.connector { }
namespace mts.dto { }
namespace lib.topic { }
namespace obmeno.span { }
namespace lib.sm { }
namespace lib.cfg { }
namespace lib.nm.tcp { }
namespace mts.business.product { }
namespace obmeno.io.csp { }
namespace Span { }
namespace com.mellenix.mm { }
namespace com.mellenix.common.Utility { }
