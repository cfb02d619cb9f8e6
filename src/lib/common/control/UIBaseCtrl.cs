using System.Reflection;

namespace lib.common.control
{
	public class UIBaseCtrl
	{
		/// <summary>Calls the method a_method of a_target with a_params when a_target has one of that name; null when it has none.</summary>
		public static object DynamicCallMethod(string a_method, object a_target, object[] a_params)
		{
			MethodInfo l_method = a_target.GetType().GetMethod(a_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return l_method == null ? null : l_method.Invoke(a_target, a_params);
		}
	}
}
