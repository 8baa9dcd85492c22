using System.ComponentModel;
using Xceed.Chart.Server;
using Xunit;

namespace Charts.Tests
{
	public class ServerTests
	{
		[Fact]
		public void ServerControlRefusesToStartWithoutAValidLicence()
		{
			Assert.Throws<LicenseException>(() => new ChartServerControl());
			Assert.Throws<LicenseException>(() => Licenser.LicenseKey = "CHT30-ANY-KEY");
			Assert.False(Licenser.IsLicenseValid());
			Assert.Throws<LicenseException>(() => new ChartServerControl());
		}
	}
}
