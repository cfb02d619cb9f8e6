using System.Data;

namespace lib.ui.common
{
	/// <summary>
	/// The fields of rows that take their values from other rows (FieldRelationCollection).
	/// </summary>
	public class ForeignFields
	{
		/// <summary>Copies each relation's source value into its target field; relations whose source is cleared or deleted are passed over.</summary>
		public static void SyncDataRow(FieldRelationCollection a_relations)
		{
			foreach (FieldRelation l_relation in a_relations)
			{
				if (l_relation.Source != null && l_relation.Source.RowState != DataRowState.Deleted && l_relation.Target.RowState != DataRowState.Deleted)
				{
					l_relation.Target[l_relation.TargetField] = l_relation.Source[l_relation.SourceField];
				}
			}
		}

		/// <summary>Cuts a_row's fields from their sources, so that no later sync writes into them.</summary>
		public static void ClearDataSource(DataRow a_row)
		{
			lock (FieldRelationCollection.s_all)
			{
				foreach (FieldRelationCollection l_relations in FieldRelationCollection.s_all)
				{
					foreach (FieldRelation l_relation in l_relations)
					{
						if (l_relation.Target == a_row)
						{
							l_relation.Source = null;
						}
					}
				}
			}
		}
	}
}
