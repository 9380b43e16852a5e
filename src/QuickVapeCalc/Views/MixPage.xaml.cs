/*
 * Loads the XAML, then sets a new MixViewModel as binding context.
 */
using QuickVapeCalc.ViewModels;
using Xamarin.Forms;

namespace QuickVapeCalc.Views
{
    public partial class MixPage : ContentPage
    {
        public MixPage()
        {
            InitializeComponent();
            BindingContext = new MixViewModel();
        }
    }
}
