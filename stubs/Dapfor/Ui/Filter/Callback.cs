// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui.Filter): the row test that a
// filter built from a method calls for each row.
namespace Dapfor.Net.Ui.Filter
{
	/// <summary>True when the row is to be hidden.</summary>
	public delegate bool Callback(Dapfor.Net.Ui.Row row);
}
