// Stand-in for the Janus GridEX control, written for this project: a value/text pair of a column's value list.
namespace Janus.Windows.GridEX
{
	public class GridEXValueListItem
	{
		public GridEXValueListItem()
		{
		}

		public GridEXValueListItem(object a_value, string a_text)
		{
			Value = a_value;
			Text = a_text;
		}

		public object Value { get; set; }
		public string Text { get; set; }
	}
}
