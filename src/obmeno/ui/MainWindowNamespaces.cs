// Namespaces that the main window's screens (positions, orders, order entry) name in their usings and that hold none of the types they use.
namespace lib.common.CommonMethod { }
namespace lib.core.catalog { }
namespace lib.client.message.matriks { }
namespace lib.core.Message { }
namespace lib.floor.Veltevel.Pnscas { }
namespace bsmart.management { }
