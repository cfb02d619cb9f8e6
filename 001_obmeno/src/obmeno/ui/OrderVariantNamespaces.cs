// Namespaces that the multi-order entry screens and other order entry variants name in their usings and that hold none of the types they use.
namespace obmeno.common.skin { }
namespace obmeno.common.util.order { }
namespace obmeno.mbel { }
namespace obmeno.component { }
namespace obmeno.branding { }
namespace obmeno.bizparam { }
namespace obmeno.ui.portfolio { }
namespace obmeno.userpref { }
namespace obmeno.enquiry { }
namespace lib.def { }
namespace lib.ui.split { }
namespace mts.constants { }
namespace obmeno.order.enumeration { }
namespace lanridex.util { }
namespace Global.DevUtils.TimeConvertion { }
namespace lib.class_sys { }
