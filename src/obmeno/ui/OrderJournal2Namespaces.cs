// Namespaces that the order book and order journal 2 screens (ViewOrders2 and its hosts) name in their usings and that hold none of the types they use.
namespace obmeno.api { }
namespace lib.ui.file { }
namespace obmeno.streaming.appx.be.dto { }
namespace obmeno.streaming.appx.be.request { }
namespace obmeno.streaming.appx.be.response { }
namespace obmeno.streaming.appx.be.service { }
namespace lib.application { }
namespace obmeno.streaming.filter { }
namespace lib.ui.priceBoard { }
namespace obmeno.instrument { }
namespace obmeno.law { }
namespace lib.ui.dataset { }
namespace mts.print { }
namespace ActiveReports.Viewer { }
