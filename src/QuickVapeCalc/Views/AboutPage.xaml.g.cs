using Xamarin.Forms;

namespace QuickVapeCalc.Views
{
	// The x:Name field that XAML's generated code would declare; the XAML loader assigns it.
	public partial class AboutPage
	{
		private StackLayout StackLayoutMain;
	}
}
