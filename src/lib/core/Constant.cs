using System;

namespace lib.core
{
	/// <summary>
	/// The permissions a function screen is opened with (UIFunctionFormView.Permission).
	/// </summary>
	public class Constant
	{
		/// <summary>Opened to look only.</summary>
		public const string PERM_VIEW = "VIEW";

		/// <summary>Opened to add records.</summary>
		public const string PERM_ADD = "ADD";
	}
}
