/*
 * Splits a target amount of finished liquid into its juice and base parts for a chosen juice
 * percentage. Changing either input raises change notices for both results, and each result getter
 * reruns Calculate before formatting, so the two outputs always come from the same current inputs.
 */
using System.ComponentModel;

namespace QuickVapeCalc.ViewModels
{
    class MixViewModel : INotifyPropertyChanged
    {
        decimal _LiquideQty = 200;

        public decimal LiquideQty
        {
            get { return _LiquideQty; }

            set
            {
                if (_LiquideQty == value) return;

                _LiquideQty = value;
                OnPropertyChanged(nameof(BaseQtyRequired));
                OnPropertyChanged(nameof(JuiceQtyRequired));
            }
        }

        decimal _BaseQtyRequired = 180;
        decimal _JuiceConcentration = 10;
        decimal _JuiceQtyRequired = 20;

        public decimal JuiceConcentration
        {
            get { return _JuiceConcentration; }

            set
            {
                if (_JuiceConcentration == value) return;

                _JuiceConcentration = value;
                OnPropertyChanged(nameof(BaseQtyRequired));
                OnPropertyChanged(nameof(JuiceQtyRequired));
            }
        }

        public string BaseQtyRequired
        {
            get
            {
                Calculate();
                // Whole numbers print with no decimals and fractions print with two, the same as
                // JuiceQtyRequired.
                return _BaseQtyRequired % 1 == 0 ? _BaseQtyRequired.ToString("N0") : _BaseQtyRequired.ToString("N2");
            }
        }

        public string JuiceQtyRequired
        {
            get
            {
                Calculate();
                return _JuiceQtyRequired % 1 == 0 ? _JuiceQtyRequired.ToString("N0") : _JuiceQtyRequired.ToString("N2");
            }
        }

        /// <summary>
        /// The juice must be computed first because the base is derived from it. With 200 and 10,
        /// juice = 200 × 10 / 100 = 20 and base = 200 − 20 = 180, which match the field defaults.
        /// </summary>
        public void Calculate()
        {
            _JuiceQtyRequired = _LiquideQty * _JuiceConcentration / 100;
            _BaseQtyRequired = _LiquideQty - _JuiceQtyRequired;
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate being invoked.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed == null) return;

            changed(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
