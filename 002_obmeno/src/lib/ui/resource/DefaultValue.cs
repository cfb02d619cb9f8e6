using System;

namespace lib.ui.resource
{
	/// <summary>Default paths of the application ("~" is its folder, see UIViewInterfaceFile.MapPath).</summary>
	public class DefaultValue
	{
		/// <summary>The folder the CMS programs take their files from.</summary>
		public const string PATH_FROM_CMS = "~/cms/from";
	}
}
