// Namespaces that the trade book and trade journal screens name in their usings and that hold none of the types they use.
namespace lib.util.headers { }
namespace obmeno.ui.bl { }
namespace obmeno.common.archive { }
namespace lib.ui.timer { }
namespace lanridex.util.type { }
namespace lib.win32.window { }
namespace lib.ufunc { }
namespace obmeno.ui.function { }
