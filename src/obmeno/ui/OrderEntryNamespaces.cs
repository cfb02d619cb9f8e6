// Namespaces that the order entry screens name in their usings and that hold none of the types they use.
namespace lib.ui.db { }
namespace mts.hk.ui { }
namespace mts.uk.ui { }
namespace mx.ui { }
namespace mts.convert { }
namespace lib.ui.control.button { }
