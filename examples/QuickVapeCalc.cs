#:project ../src/QuickVapeCalc/QuickVapeCalc.csproj
#:property PublishAot=false
#:property AssemblyName=com.velritia.quickvapecalc
// The phone's part: creates App, lays MainPage out at 360 x 640, picks the tab titled by the first argument, then
// for each further argument clicks the Button with that Text or else types it into the page's next Entry, and
// prints the page's Label texts.
using Xamarin.Forms;

var tabs = (TabbedPage)new QuickVapeCalc.App().MainPage;
// Size first: the About page arranges itself from it.
tabs.Layout(360, 640);
var page = tabs.Children.First(p => p.Title == args[0]);
// Shared across arguments, so each one that names no Button fills the next Entry; surplus ones are
// dropped.
var entries = page.Descendants().OfType<Entry>().GetEnumerator();
foreach (var arg in args.Skip(1))
{
	var button = page.Descendants().OfType<Button>().FirstOrDefault(b => b.Text == arg);
	if (button != null) button.SendClicked();
	else if (entries.MoveNext()) entries.Current.Text = arg;
}
foreach (var label in page.Descendants().OfType<Label>()) Console.WriteLine(label.Text);
