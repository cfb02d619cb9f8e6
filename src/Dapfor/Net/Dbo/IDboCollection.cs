using System.Data;

namespace Dapfor.Net.Dbo
{
	/// <summary>
	/// The rows a data object read, walked from First by Next while InAccessible is None; Current is the row
	/// at the position.
	/// </summary>
	public interface IDboCollection
	{
		void First();
		void Next();
		InaccessibleState InAccessible { get; }
		DataRowView Current { get; }
	}
}
