using System;
using System.Reflection;

namespace lib.ui.control
{
	/// <summary>
	/// Helpers of the views for the hosts that build them (the personalization form among them).
	/// </summary>
	public class UIUtility
	{
		public UIUtility()
		{
		}

		/// <summary>
		/// Calls the view's method a_methodName (taking no argument, public or not) when the view's class has
		/// one; does nothing otherwise.
		/// </summary>
		public void FindViewMethodToCall(object a_view, string a_methodName)
		{
			MethodInfo l_method = a_view.GetType().GetMethod(a_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (l_method != null)
			{
				l_method.Invoke(a_view, null);
			}
		}

		/// <summary>The site the user logged in to.</summary>
		public static string getCurrentSite()
		{
			return lib.info.AppInfo.CurrentSecuritySession.site_id;
		}
	}
}
