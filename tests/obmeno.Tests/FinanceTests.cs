using System.ComponentModel;
using obmeno.finance.options;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The licensed option Greeks refuse to run without a licence.</summary>
	public class FinanceTests
	{
		[Fact]
		public void gammaWithoutLicenceIsRefused()
		{
			Assert.Throws<LicenseException>(() => new EuropeanGamma().OptionGamma(100, 100, 0.05, 0.2, 0.5));
		}
	}
}
