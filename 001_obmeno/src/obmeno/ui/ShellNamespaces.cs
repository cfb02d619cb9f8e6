// Namespaces that the shell, IPO, bond and fund, report, operations, gateway and kiosk screens name in their usings and that hold none of the types they use.
namespace lib.component { }
