// Namespaces that the bank-securities approval and eDDA screens name in their usings and that hold none of the types they use.
namespace lib.ui.i18n { }
