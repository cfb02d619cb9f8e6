using System;

namespace obmeno.finance.options
{
	// <summary>
	// This class is designed as a specific Exception for errors that occur in Options.
	// </summary>
	public class OptionsException : System.Exception
	{
		
		// CONSTRUCTOR:
		
		public OptionsException() : base()
		{ }
		/// <summary>
		/// Only the message of e is copied over. Its type, stack trace and inner exception are
		/// lost, because e is not passed on as InnerException. Passing a null e throws
		/// NullReferenceException before this exception is built.
		/// </summary>
		public OptionsException(System.Exception e) : base(e.Message)
		{ }
		/// <summary>
		/// A null msg is allowed here; System.Exception then supplies its own default message.
		/// </summary>
		public OptionsException(string msg) : base(msg)
		{ }
	}
}
