/*
 * Portrait means the current app's main page is taller than wide, so a square page reads as not
 * portrait.
 */
using Xamarin.Forms;

namespace QuickVapeCalc
{
    public static class DeviceInfo
    {
        public static bool IsOrientationPortrait()
        {
            var screen = Application.Current.MainPage;
            return screen.Height > screen.Width;
        }
    }
}
