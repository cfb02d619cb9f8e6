// Namespaces that the order, price feed and calculator files name in their usings and that hold none of the types they use yet.
namespace lib.req { }
namespace lib.res { }
namespace lib.file { }
namespace lib.connector { }
namespace mts.dto { }
