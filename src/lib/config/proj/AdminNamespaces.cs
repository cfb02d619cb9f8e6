// Namespaces that the admin screens name in their usings and that hold none of the types they use.
namespace lib.config.proj { }
