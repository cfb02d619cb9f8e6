// Namespaces that the trading screens name in their usings and that hold none of the types they use.
