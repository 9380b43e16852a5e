/*
 * A Xamarin.Forms view with no drawing of its own: it carries a selectable banner size, defaulting
 * to Standardbanner (0), and an accent-coloured background.
 */
using Xamarin.Forms;

namespace QuickVapeCalc.CustomRenders
{
    public class AdBanner : View
    {
        public Sizes Size { get; set; }

        public enum Sizes
        {
            Standardbanner = 0,
            LargeBanner = 1,
            MediumRectangle = 2,
            FullBanner = 3,
            Leaderboard = 4,
            SmartBannerPortrait = 5,
        };

        public AdBanner() { BackgroundColor = Color.Accent; }
    }
}
