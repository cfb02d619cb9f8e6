using System;

namespace lib.impl
{
	/// <summary>The extended information an approval records on a row (FK_ID): who approved it, when, and the remark.</summary>
	[Serializable]
	public class ExtendedInfo_
	{
		public DateTime ENTRY_DATE;
		public DateTime OPERATION_DATE;
		public string OPERATION_ID;
		public string LABLE;
		public string FK_ID;
		public string REMARK;
		public string TYPE;
	}
}
