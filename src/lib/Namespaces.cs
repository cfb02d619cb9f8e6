// Namespaces that the files name in their usings and that hold none of the types they use yet.
namespace lib.client.util { }
namespace lib.ui.component { }
namespace mts.server { }
namespace lib.misc { }
namespace lib.ui.misc.sound { }
namespace mts.client.alert { }
namespace mts.client.font { }
namespace mts.client.misc { }
namespace lib.data.database { }
namespace lib.ui.notify { }
namespace lib.ui.utils { }
namespace obmeno.dataobj { }
namespace obmeno.utils { }
namespace mts.connector.admin { }
namespace obmeno.common.DapforBusinessData.Constant { }
