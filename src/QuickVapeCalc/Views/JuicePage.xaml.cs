/*
 * Loads the XAML, then gives its bindings a new JuiceViewModel as binding context.
 */
using QuickVapeCalc.ViewModels;
using Xamarin.Forms;

namespace QuickVapeCalc.Views
{
    public partial class JuicePage : ContentPage
    {
        public JuicePage()
        {
            InitializeComponent();
            BindingContext = new JuiceViewModel();
        }
    }
}
