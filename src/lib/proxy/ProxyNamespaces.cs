// Namespaces that the proxies name in their usings and that hold none of the types they use.
namespace mts.cross_device { }
namespace mts.crypto.client { }
namespace mts.crypto.msg { }
namespace bsmart.msg { }
namespace bsmart.service { }
