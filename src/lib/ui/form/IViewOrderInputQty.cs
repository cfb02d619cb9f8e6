namespace lib.ui.form
{
	/// <summary>
	/// A screen that offers a quantity to the order input screens of its group.
	/// </summary>
	public interface IViewOrderInputQty
	{
		decimal getQty();
	}
}
