// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Data): a BindingList whose
// changes are made under a lock, so price threads and the UI thread may add and remove feeders together.
using System.ComponentModel;

namespace Dapfor.Net.Data
{
	public class ThreadSafeBindingList<T> : BindingList<T>
	{
		private readonly object m_lock = new object();

		protected override void InsertItem(int a_index, T a_item)
		{
			lock (m_lock) { base.InsertItem(a_index, a_item); }
		}

		protected override void RemoveItem(int a_index)
		{
			lock (m_lock) { base.RemoveItem(a_index); }
		}

		protected override void SetItem(int a_index, T a_item)
		{
			lock (m_lock) { base.SetItem(a_index, a_item); }
		}

		protected override void ClearItems()
		{
			lock (m_lock) { base.ClearItems(); }
		}
	}

	/// <summary>The data field (property of the bound object) a row update is about.</summary>
	public interface IDataField
	{
		string Id { get; }
	}
}
