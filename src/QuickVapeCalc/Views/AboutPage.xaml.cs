/*
 * Code-behind for an about page that switches its main stack between vertical and horizontal on
 * resize, and offers buttons to share the store link, open this app's store review page and open
 * the app website, logging review and browser errors to debug output.
 */
using QuickVapeCalc.CustomRenders;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Essentials.Share;

namespace QuickVapeCalc.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AboutPage : ContentPage
	{
		private readonly string PlayStoreLink = "https://play.google.com/store/apps/details?id=com.velritia.quickvapecalc";
		private readonly string AppWebSite = "https://vapecalc-author.example/";
		/// <summary>
		/// Package name of the running app, read once when the page is built and used as the store
		/// review page id.
		/// </summary>
		private readonly string Appid = AppInfo.PackageName;

		public AboutPage()
		{
			InitializeComponent();
		}
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);

			// Stacks vertically when the reported orientation disagrees with the measured size;
			// for example, a portrait report with width 800 and height 400 gives Vertical.
			if ((DeviceInfo.IsOrientationPortrait() && width > height) || (!DeviceInfo.IsOrientationPortrait() && width < height))
			{
				StackLayoutMain.Orientation = StackOrientation.Vertical;
			}
			else
			{
				StackLayoutMain.Orientation = StackOrientation.Horizontal;
			}
		}
		private async void Button_Share_Clicked(object sender, System.EventArgs e)
		{
			await ShareUri(PlayStoreLink);
		}
		private async System.Threading.Tasks.Task ShareUri(string uri)
		{
			await RequestAsync(new ShareTextRequest
			{
				Uri = uri,
				Title = "Share Web Link"
			});
		}

		private void Button_LikeUs_Clicked(object sender, System.EventArgs e)
		{
			LikeUs();
		}
		private void LikeUs()
		{
			try
			{
				// Any exception is caught and written to debug output, so it does not escape the
				// click handler.
				Plugin.StoreReview.CrossStoreReview.Current.OpenStoreReviewPage(Appid);
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Debug.WriteLine("ERROR:" + ex.Message);
			}
		}
		private async void Button_FollowUs_Clicked(object sender, System.EventArgs e)
		{
            try
            {
                await Browser.OpenAsync(AppWebSite, BrowserLaunchMode.SystemPreferred);
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("ERROR:" + ex.Message);
            }
        }
	}
}
