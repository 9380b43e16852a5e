/*
 * Reads the saved wallet address from device Preferences under one key and builds web page URLs
 * from it. The instance and static members read that key on each access, so both see the currently
 * stored value.
 */
using Xamarin.Essentials;

namespace MyDOGE.AppSettings
{
    public class Settings
    {
        private string _dogeaddress = "";
        private string _defaultmarketaddress = "https://www.google.com/search?q=dogecoin+price";

        public string DogeAddress
        {
            get
            {
                // The address is read again on every get, so the field only holds the last value
                // read. It is empty when nothing has been saved.
                _dogeaddress = Preferences.Get("DOGEAddress1", "");

                return _dogeaddress;
            }
        }

        public string DogeURL
        {
            get
            {
                // If no address has been saved, this returns the bare prefix.
                return "https://unmineable.com/coins/DOGE/address/" + DogeAddress;
            }
        }

        public string MarketURL
        {
            get
            {
                
                return _defaultmarketaddress;
            }
        }

        public static string DogeAddress1
        {
            get
            {
                return Preferences.Get("DOGEAddress1", "");
            }
        }

        public static string DogeURLFTS
        {
            get
            {
                return "https://unmineable.com/coins/DOGE/address/" + Preferences.Get("DOGEAddress1", "");
            }
        }
    }
}
