namespace lib.ui.events
{
	public delegate void UIGridCellEventHandler(object sender, UIGridCellEventArgs e);
}
