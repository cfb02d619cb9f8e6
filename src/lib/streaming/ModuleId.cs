using System;

namespace lib.streaming
{
	/// <summary>
	/// The id of the server module that sent a streaming message.
	/// </summary>
	[Serializable]
	public class ModuleId
	{
		public string id;

		public ModuleId(string a_id)
		{
			id = a_id;
		}

		public override string ToString()
		{
			return id;
		}
	}
}
