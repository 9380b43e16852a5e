/*
 * xUnit tests that drive the QuickVapeCalc tabs and MyDOGE's Settings through the Forms,
 * Essentials and StoreReview stubs. Tab builds a fresh App and lays it out in portrait before
 * picking a tab by its title. Results types its inputs into that tab's Entries in order and reads
 * back the Labels that start with a digit. Click presses an About-page button and returns what the
 * stubs printed. DogeSettings first points the stub's preferences file at a new temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using MyDOGE.AppSettings;
using QuickVapeCalc;
using QuickVapeCalc.CustomRenders;
using QuickVapeCalc.Langres;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

// One class, so that the tests, which share Application.Current and the console, run one at a time.
public class Tests
{
	/// <summary>
	/// Each call makes a new App, which also becomes Application.Current, so no state from an
	/// earlier tab is carried over.
	/// </summary>
	static Page Tab(string title)
	{
		var tabs = (TabbedPage)new App().MainPage;
		tabs.Layout(360, 640);
		return tabs.Children.First(p => p.Title == title);
	}

	// Types into the tab's Entries and returns its results: the Labels that show a number.
	static string[] Results(string title, params string[] input)
	{
		var page = Tab(title);
		// Zip stops at the shorter side, so extra inputs are dropped and Entries beyond the inputs
		// keep their text.
		foreach (var (entry, text) in page.Descendants().OfType<Entry>().Zip(input)) entry.Text = text;
		return page.Descendants().OfType<Label>().Select(l => l.Text).Where(t => char.IsDigit(t[0])).ToArray();
	}

	/// <summary>
	/// Captures the console, where the Essentials and StoreReview stubs print what a phone would
	/// open or share.
	/// </summary>
	static string Click(string text)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Tab(AboutPage.pagetitle).Descendants().OfType<Button>().First(b => b.Text == text).SendClicked();
		return output.ToString().Trim();
	}

	/// <summary>
	/// The expected values are 15% of 150, which is 22.50, and the remaining 127.50.
	/// </summary>
	[Fact]
	public void Mix() => Assert.Equal(new[] { "127.50", "22.50" }, Results("Mix", "150", "15"));

	// A concentration that would divide by zero gives 0.
	[Fact]
	public void Juice()
	{
		Assert.Equal(new[] { "240" }, Results("Juice", "60", "20"));
		Assert.Equal(new[] { "0" }, Results("Juice", "60", "0"));
	}

	[Fact]
	public void Base()
	{
		Assert.Equal(new[] { "30" }, Results("Base", "90", "25"));
		Assert.Equal(new[] { "0" }, Results("Base", "90", "100"));
	}

	/// <summary>
	/// The empty first field is expected to leave its earlier value in place, so only the second
	/// input, 10, changes the result.
	/// </summary>
	[Fact]
	public void EmptyFieldLeavesValue() => Assert.Equal(new[] { "20" }, Results("Base", "", "10"));

	[Fact]
	public void AboutShowsItsTexts()
	{
		var about = Tab(AboutPage.pagetitle).Descendants().ToArray();
		Assert.Equal(new[] { "Quick Vape Calculator", AboutPage.info, AboutPage.disclaimer }, about.OfType<Label>().Select(l => l.Text));
		Assert.Equal(new[] { AboutPage.likeus, AboutPage.followus, AboutPage.shareme },
			about.OfType<Button>().Where(b => b.IsVisible).Select(b => b.Text));
		Assert.Single(about.OfType<AdBanner>());
	}

	[Fact]
	public void AboutLayoutFollowsSize()
	{
		var about = Tab(AboutPage.pagetitle);
		var main = about.Descendants().OfType<StackLayout>().ElementAt(1);
		Assert.Equal(StackOrientation.Horizontal, main.Orientation);
		// Laying out only the tab leaves MainPage at 360 x 640, so DeviceInfo still sees a
		// portrait screen.
		about.Layout(640, 360);
		Assert.Equal(StackOrientation.Vertical, main.Orientation);
		// Now MainPage and the tab are both 640 x 360, and the tabbed page passes that size on to
		// each tab.
		Application.Current.MainPage.Layout(640, 360);
		Assert.Equal(StackOrientation.Horizontal, main.Orientation);
	}

	[Fact]
	public void LikeUs() => Assert.Equal("Store review page opens market://details?id=" + AppInfo.PackageName, Click(AboutPage.likeus));

	[Fact]
	public void FollowUs() => Assert.Equal("Browser opens https://vapecalc-author.example/", Click(AboutPage.followus));

	[Fact]
	public void Share() => Assert.Equal(
		"Share \"Share Web Link\": https://play.google.com/store/apps/details?id=com.velritia.quickvapecalc", Click(AboutPage.shareme));

	[Fact]
	public void DogeSettings()
	{
		// On Linux, .NET takes LocalApplicationData from XDG_DATA_HOME, so the stub's preferences
		// file starts out missing in this new folder.
		Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
		Assert.Equal("", new Settings().DogeAddress);
		Preferences.Set("DOGEAddress1", "DAbc123");
		Assert.Equal("https://unmineable.com/coins/DOGE/address/DAbc123", new Settings().DogeURL);
		Assert.Equal("https://unmineable.com/coins/DOGE/address/DAbc123", Settings.DogeURLFTS);
	}

	[Fact]
	public void MarketURL() => Assert.Equal("https://www.google.com/search?q=dogecoin+price", new Settings().MarketURL);
}
