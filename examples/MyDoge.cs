#:project ../src/MyDOGE/MyDoge/MyDoge.csproj
#:property PublishAot=false
#:property AssemblyName=MyDogeExample
// Saves the DOGE address given as the argument, as MyDOGE's settings page would, then prints what Settings reads.
using MyDOGE.AppSettings;
using Xamarin.Essentials;

// With no argument, the address stored by an earlier run is the one printed.
if (args.Length > 0) Preferences.Set("DOGEAddress1", args[0]);
var settings = new Settings();
Console.WriteLine(settings.DogeAddress);
Console.WriteLine(settings.DogeURL);
Console.WriteLine(settings.MarketURL);
Console.WriteLine(Settings.DogeAddress1);
Console.WriteLine(Settings.DogeURLFTS);
