// Namespaces that the files name in their usings and that hold none of the types they use yet.
namespace lib.client { }
namespace lib.app { }
namespace lib.client.util { }
namespace lib.model { }
namespace mts.client { }
namespace mts.connector { }
namespace mts.util { }
namespace lib.ui.component { }
namespace mts.server { }
namespace lib.config { }
namespace lib.http { }
namespace lib.http.util { }
namespace obmeno.common.ui { }
