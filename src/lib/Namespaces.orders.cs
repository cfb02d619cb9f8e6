// Namespaces that the order screens name in their usings and that hold none of the types they use yet.
namespace lib.report { }
namespace lib.plugin { }
namespace lib.stream { }
namespace lib.mod { }
namespace lib.Dates { }
namespace lib.trans { }
namespace lib.ui.dialog { }
namespace lib.ui.event_args { }
namespace lib.streaming.msg { }
namespace obmeno.trading { }
namespace obmeno.common.db { }
namespace obmeno.common.page { }
namespace obmeno.ui.component { }
namespace obmeno.ui.event_args { }
namespace obmeno.ui.view.msgs { }
namespace mts.quote { }
