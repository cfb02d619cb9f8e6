using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace obmeno.order
{
	/// <summary>
	/// What the typed tables of the data sets share: the rows read by index as TRow, counted and enumerated,
	/// and each new row made as a TRow (through its constructor of a DataRowBuilder).
	/// </summary>
	[Serializable]
	public abstract class TypedDataTable<TRow> : DataTable, IEnumerable where TRow : DataRow
	{
		protected TypedDataTable(string a_tableName) : base(a_tableName)
		{
		}

		protected TypedDataTable(SerializationInfo a_info, StreamingContext a_context) : base(a_info, a_context)
		{
		}

		public TRow this[int a_index]
		{
			get { return (TRow)Rows[a_index]; }
		}

		public int Count
		{
			get { return Rows.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return Rows.GetEnumerator();
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder a_builder)
		{
			return (DataRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { a_builder }, null);
		}

		protected override Type GetRowType()
		{
			return typeof(TRow);
		}
	}
}
