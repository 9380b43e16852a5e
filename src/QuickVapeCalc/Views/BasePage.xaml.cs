/*
 * Loads the XAML, then gives its bindings a new BaseViewModel to use as binding context.
 */
using QuickVapeCalc.ViewModels;
using Xamarin.Forms;

namespace QuickVapeCalc.Views
{
    public partial class BasePage : ContentPage
    {
        public BasePage()
        {
            InitializeComponent();
            BindingContext = new BaseViewModel();
        }
    }
}
