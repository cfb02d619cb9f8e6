// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): the kind of value a column holds,
// as lib.ui.control.UIGrid2.addCellFormat takes it.
namespace Dapfor.Net.Ui
{
	public enum CellDataType
	{
		String,
		Float,
		ULong,
		DateTime,
		Boolean,
		ItemReference,
		SortableItemReference,
		Date,
		UInt,
		YesNo
	}
}
