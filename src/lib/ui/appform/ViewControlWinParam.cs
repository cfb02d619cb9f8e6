using System;

namespace lib.ui.appform
{
	/// <summary>The window of a view: the view's name and the size its form opens with.</summary>
	public class ViewControlWinParam
	{
		public string viewName;
		public int width;
		public int height;

		public ViewControlWinParam(string a_viewName, int a_width, int a_height)
		{
			viewName = a_viewName;
			width = a_width;
			height = a_height;
		}
	}
}
