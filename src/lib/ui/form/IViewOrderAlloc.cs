namespace lib.ui.form
{
	/// <summary>
	/// An order allocation screen as the order journals open it: for one order (by its number), closing itself when
	/// done, and acknowledging the order through the journal's AcknowledgeOrder when set.
	/// </summary>
	public interface IViewOrderAlloc
	{
		AcknowledgeDelegate AcknowledgeOrder { get; set; }

		void retrieveOrderByNo(string a_order_no);

		void setAutoClose(bool a_auto_close);
	}
}
