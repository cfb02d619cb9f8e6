using lib.info;
using lib.service;

namespace welrevia.useful.utility
{
	/// <summary>The site's helpers for its screens.</summary>
	public class UiTool
	{
		/// <summary>The connection the site's table adapters read through: the client's database engine.</summary>
		public static IDBEngine createSqlConnection()
		{
			return ClientInfo.CurrentDBEngine;
		}
	}
}
