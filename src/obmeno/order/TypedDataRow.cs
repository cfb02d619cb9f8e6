using System;
using System.Data;

namespace obmeno.order
{
	/// <summary>
	/// What the rows of the typed tables share: a column read through getValue that holds DBNull throws
	/// StrongTypingException.
	/// </summary>
	public abstract class TypedDataRow : DataRow
	{
		protected TypedDataRow(DataRowBuilder a_builder) : base(a_builder)
		{
		}

		protected object getValue(string a_column)
		{
			object l_value = this[a_column];
			if (l_value == DBNull.Value)
			{
				throw new StrongTypingException("The value for column '" + a_column + "' in table '" + Table.TableName + "' is DBNull.", null);
			}
			return l_value;
		}
	}
}
