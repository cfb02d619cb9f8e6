// Namespaces that the order amend and credit check screens name in their usings and that hold none of the types they use.
namespace mts.um { }
namespace mts.api.insightech { }
namespace obmeno.common.dto { }
namespace lib.client.wrapper { }
namespace obmeno.common.wrapper { }
namespace obmeno.common.statistic { }
namespace obmeno.common.dialog { }
namespace obmeno.common.webservice.wrapper { }
namespace lib.config.dc.attribute { }
namespace lib.ui.validator { }
