/*
 * Sets the main page to a TabbedPage holding the mix, juice, base and about pages, in that order.
 */
using QuickVapeCalc.Views;
using Xamarin.Forms;

namespace QuickVapeCalc
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new TabbedPage { Children = { new MixPage(), new JuicePage(), new BasePage(), new AboutPage() } };
        }
    }
}
