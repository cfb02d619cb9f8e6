// Namespaces that the project's controls name in their usings and that hold none of the types they use yet.
namespace lib.common.us { }
namespace MTSWCF { }
namespace lib.util.lookup { }
namespace lib.util.Threading { }
namespace lib.data.manager { }
// and that ViewOrderInputVELTEVEL7.2 names in its usings
namespace lib.lang { }
namespace lib.common.Model { }
namespace mts.callserver { }
namespace mts.lang { }
