using System.Data;
using obmeno.info;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The client's lookups through named queries: the conditions choose the row.</summary>
	public class ClientInfoTests
	{
		[Fact]
		public void productByCodeIsTheRowOfThatExchangeAndCode()
		{
			DataRow l_product = MTSClientInfo.getProductByCode("HKEX", "00700");
			Assert.Equal("HKEX:00700", l_product["product_id"]);
			Assert.Equal(100m, l_product["lot_size"]);
			Assert.Null(MTSClientInfo.findProductByCode("HKEX", "99999"));
		}
	}
}
