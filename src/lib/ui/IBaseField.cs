using System;

namespace lib.ui
{
	/// <summary>A field of a screen, as the screen's UI manager gives it (UIManager.get).</summary>
	public interface IBaseField
	{
		bool Visible { get; set; }
	}
}
