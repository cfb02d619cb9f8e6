// Namespaces that the browser price-feed pages name in their usings and that hold none of the types they use.
namespace mts.proxy { }
namespace mts.msg { }
namespace mts.contexts.monitor { }
namespace mts.contexts.setting { }
namespace mts.contexts.dialog { }
