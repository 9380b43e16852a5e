// Stand-in for Xamarin.Essentials, which is not served here: the members the project calls. Preferences are kept
// in a small file in the user's local application data folder; Browser and Share print what a phone would open or share.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public static class AppInfo
	{
		public static string PackageName => Assembly.GetEntryAssembly().GetName().Name;
	}

	public static class Preferences
	{
		static string Store => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
			Environment.SpecialFolderOption.Create), AppInfo.PackageName + ".preferences");

		static Dictionary<string, string> Load() => !File.Exists(Store) ? new Dictionary<string, string>()
			: File.ReadAllLines(Store).Select(l => l.Split(new[] { '\t' }, 2)).ToDictionary(p => p[0], p => p[1]);

		public static string Get(string key, string defaultValue) => Load().TryGetValue(key, out var value) ? value : defaultValue;

		public static void Set(string key, string value)
		{
			var values = Load();
			values[key] = value;
			File.WriteAllLines(Store, values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public enum BrowserLaunchMode { SystemPreferred, External }

	public static class Browser
	{
		/// <summary>
		/// Only prints the URI, unlike Xamarin.Essentials, which opens a browser.
		/// </summary>
		public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
		{
			Console.WriteLine("Browser opens " + uri);
			return Task.CompletedTask;
		}
	}

	public class ShareTextRequest
	{
		public string Uri { get; set; }
		public string Title { get; set; }
	}

	public static class Share
	{
		public static Task RequestAsync(ShareTextRequest request)
		{
			Console.WriteLine("Share \"" + request.Title + "\": " + request.Uri);
			return Task.CompletedTask;
		}
	}
}
