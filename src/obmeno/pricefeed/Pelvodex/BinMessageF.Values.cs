using System.Runtime.CompilerServices;

namespace obmeno.pricefeed.Pelvodex
{
	public partial class BinMessageF
	{
		/// <summary>A message of type a_type for product a_prod carrying a_part (its length counted).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setValues(string a_prod, byte a_type, MsgBodyPartF a_part)
		{
			this._prod_ID = a_prod;
			this._msgType = a_type;
			addBodyPart(a_part);
		}
	}
}
