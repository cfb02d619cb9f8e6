using System;

namespace lib.info
{
	/// <summary>
	/// A report made by the server: its document (data) and the name of the file it prints to.
	/// </summary>
	[Serializable]
	public class ReportData
	{
		public byte[] data;
		public string fileName;

		public string getPrintFileName()
		{
			return fileName;
		}
	}
}
