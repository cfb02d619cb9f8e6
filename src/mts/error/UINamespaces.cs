// Namespaces that the screens of obmeno.ui name in their usings and that hold none of the types they use.
namespace mts.error { }
