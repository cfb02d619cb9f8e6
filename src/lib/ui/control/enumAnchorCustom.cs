using System;

namespace lib.ui.control
{
	/// <summary>How a view anchors in its form beyond its Dock/Anchor: None, it keeps them.</summary>
	public enum enumAnchorCustom
	{
		None
	}
}
