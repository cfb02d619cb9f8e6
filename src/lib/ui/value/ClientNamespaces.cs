// Namespaces that the per-client screens name in their usings and that hold none of the types they use.
namespace lib.ui.value { }
