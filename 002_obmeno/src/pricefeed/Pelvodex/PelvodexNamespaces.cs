// Namespaces that the Pelvodex gateway files name in their usings and that hold none of the types they use.
namespace lib.conn { }
namespace lib.util.csp { }
namespace lib.xml { }
namespace mts.shared { }
