using System;
using System.ComponentModel.Design;
using System.Reflection;

namespace obmeno.ui.chart
{
	/// <summary>
	/// The constructor and the field lookup of the skin collection editor (chart_renderer.cs holds
	/// the rest).
	/// </summary>
	public partial class SkinCollectionEditor : CollectionEditor
	{
		public SkinCollectionEditor(Type type)
			: base(type)
		{
		}

		/// <summary>
		/// The value of a_object's field a_name, private or public, declared on its class or a base
		/// class; null when no such field exists.
		/// </summary>
		private static object GetFieldValue(object a_object, string a_name)
		{
			for (Type l_type = a_object == null ? null : a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return l_field.GetValue(a_object);
				}
			}
			return null;
		}
	}
}
