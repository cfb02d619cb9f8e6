using System.Collections.Generic;
using lib.info;

namespace lib.ui.control
{
	/// <summary>
	/// The texts of a context menu's items by function key: each item's text is the message of its
	/// key in the user's language.
	/// </summary>
	public class UIContextMenuResource
	{
		#region Nested

		/// <summary>The items, one a function key; changeLanguage reads their texts again.</summary>
		public class Dictionary : List<Item>
		{
			public void add(string a_id)
			{
				this.Add(new Item(a_id));
			}

			public void changeLanguage()
			{
				foreach (Item l_item in this)
				{
					l_item.forceReplacer(ClientInfo.msg("Lang"));
				}
			}
		}

		/// <summary>The text of one function key.</summary>
		public class Item
		{
			private string m_text;

			public Item(string a_id)
			{
				this.ID = a_id;
			}

			public string ID { get; private set; }

			/// <summary>Reads the text again (for language a_language) and returns the item.</summary>
			public Item forceReplacer(string a_language)
			{
				m_text = ClientInfo.msg(this.ID);
				return this;
			}

			public string getExpression()
			{
				return m_text ?? ClientInfo.msg(this.ID);
			}
		}

		#endregion

		private Dictionary m_dictionary = new Dictionary();

		public Dictionary ResourceDictionary
		{
			get { return m_dictionary; }
		}
	}
}
