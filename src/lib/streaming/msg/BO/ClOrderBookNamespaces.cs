// Namespaces that the client order book screens (ViewClOrderBook and its journals) name in their usings and that hold none of the types they use.
namespace lib.streaming.msg.BO { }
