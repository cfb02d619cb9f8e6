// Namespaces that the files of 002_obmeno's core name in their usings and that hold none of the types they use.
namespace obmeno.veltevel.encryption { }
namespace lib.span { }
namespace lib.csp { }
namespace lib.database { }
