using System.Collections.Generic;

namespace lib.ui.common
{
	/// <summary>
	/// The field relations of a detail grid (kept in its UserData); every collection made is known to
	/// ForeignFields, which syncs and clears them.
	/// </summary>
	public class FieldRelationCollection : List<FieldRelation>
	{
		internal static readonly List<FieldRelationCollection> s_all = new List<FieldRelationCollection>();

		public FieldRelationCollection()
		{
			lock (s_all)
			{
				s_all.Add(this);
			}
		}
	}
}
