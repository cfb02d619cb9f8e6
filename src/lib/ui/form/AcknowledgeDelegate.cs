namespace lib.ui.form
{
	/// <summary>
	/// Acknowledges the order a screen worked on (an order journal hands its acknowledge to the order allocation screen).
	/// </summary>
	public delegate void AcknowledgeDelegate();
}
