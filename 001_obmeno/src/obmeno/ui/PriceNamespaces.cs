// Namespaces that the price, market data and news screens name in their usings and that hold none of the types they use.
namespace mts.message { }
namespace mts.model { }
namespace lib.dialog { }
namespace lib.ui.widget { }
namespace lib.ui.@event { }
namespace lib.ui.type.grid { }
namespace lib.common.function { }
namespace lib.common.util { }
namespace lib.common.data { }
namespace lib.type.param { }
