using System;
using System.IO;
using MyDOGE.AppSettings;
using Xamarin.Essentials;
using Xunit;

// One class, so that the tests, which share Application.Current and the console, run one at a time.
public class Tests
{
	[Fact]
	public void DogeSettings()
	{
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
		Assert.Equal("", new Settings().DogeAddress);
		Preferences.Set("DOGEAddress1", "DAbc123");
		Assert.Equal("https://unmineable.com/coins/DOGE/address/DAbc123", new Settings().DogeURL);
		Assert.Equal("https://unmineable.com/coins/DOGE/address/DAbc123", Settings.DogeURLFTS);
	}

	[Fact]
	public void MarketURL() => Assert.Equal("https://www.google.com/search?q=dogecoin+price", new Settings().MarketURL);
}
